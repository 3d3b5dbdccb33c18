/*
 * Runs a modal dialog that collects a new plan's name, daily budget, regions, schedule, negative
 * words, union choice and mobile price ratio, and saves it for the current account. Load builds
 * the database key, attaches a presenter and reads the account's existing plans, which drive the
 * 300-plan cap and the duplicate-name check. The three link labels open sub-dialogs that write
 * straight into modelPlan. Add validates the inputs in a fixed order, fills in the rest of
 * modelPlan, queues it in PlansToAdd and asks the presenter to save; on success it updates the
 * shared plan index and the plan grid's count. The presenter's OnPlanAdded event then feeds the
 * new uuid to the plan view and the account tree.
 */
using RENNOTIA.Common;
using Melrorix.Present;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Melrorix.Windows
{
	public class MyPlanAdd : Melrorix.MyControl.MyDialogForm, Melrorix.Present.ViewInterface.IPlanAddView
	{
		/// <summary>
		/// Built in Load from the current account's id, then handed to the presenter, to BPlan for
		/// reads and new uuids, and to the account tree in the plan-added handler.
		/// </summary>
		private RENNOTIA.Model.DBKey aDbkey;

		private Melrorix.Present.PlanPresenter _planPresenter;

		/// <summary>
		/// The plan being built. Load creates it, the regions, schedule and negative-word dialogs
		/// edit it in place, and Add fills in the remaining fields just before saving.
		/// </summary>
		public RENNOTIA.Model.MPlan modelPlan;

		/// <summary>
		/// The account's existing plans, read once in Load and used for both the 300-plan cap and
		/// the duplicate-name check. It stays null when there is no current user or account, and
		/// the name check is then skipped.
		/// </summary>
		private List<RENNOTIA.Model.MPlan> list;

		/// <summary>
		/// Read by the caller after the dialog closes; only myButton_save_Click sets it to true.
		/// </summary>
		public bool Continue;

		private bool oneSuccess;

		private IContainer components;

		private Melrorix.MyControl.MyButton mybutton_add;

		private Melrorix.MyControl.MyTextBox textBox_budget;

		private LinkLabel button_negativeWords;

		private LinkLabel button_schedule;

		private LinkLabel button_regions;

		private Melrorix.MyControl.MyTextBox textBox_cpcPlanName;

		private Label Lbl_Area_List;

		private Label Lbl_Negative_Keyword;

		private Label Lbl_Period_List;

		private Label Lbl_PerDayBudget;

		private Label Lbl_PlanName;

		private Label label_IsJoinUnion;

		private Label label_name_lenght;

		private FlowLayoutPanel flowLayoutPanel1;

		private RadioButton radioButton_Yes;

		private RadioButton radioButton_No;

		private Melrorix.MyControl.MyButton myButton_save;

		private Melrorix.MyControl.MyButton myButton_cantel;

		private Label label2;

		private CheckBox checkBox_NoLimited;

		private Label Lbl_Period_List2;

		private Label Lbl_Area_List2;

		private Label Lbl_Negative_Keyword2;

		private Label label1;

		private Label label_Warning;

		private Label label3;

		private Label label4;

		private NumericUpDown numericUpDown4Portion;

		private static MyDelegate xi;

		/// <summary>
		/// Localized placeholder text put into the budget box while the no-limit box is checked.
		/// </summary>
		private string notlimitmoney = Melrorix.Language.AppErrors.MyPlanAdd_notlimitmoney_Ver;

		/// <summary>
		/// Template for the remaining-bytes label, captured once in the constructor.
		/// </summary>
		private string nameLabel = "";

		/// <summary>
		/// Accepts 50 to 99, any three to six digit string, or exactly 1000000. For example "49"
		/// fails, "50" and "999999" pass, and "50.5" fails because of the dot.
		/// </summary>
		private System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[5-9][0-9]$|^\\d{3,6}$|^10{6}$");

		/// <summary>
		/// Starts empty in the constructor, and Add appends to it at most once per modelPlan
		/// object. Nothing in this class removes entries.
		/// </summary>
		public List<RENNOTIA.Model.MPlan> PlansToAdd
		{
			get;
			set;
		}

		public MyPlanAdd()
		{
			// InitializeComponent has to run first because LanguageUpdate, the nameLabel capture
			// and the checkbox change below all use controls that it creates.
			this.InitializeComponent();
			this.LanguageUpdate();
			// The label is copied before any typing, so TextChanged always replaces "36" in the
			// untouched template and never in text that already shows a count. LanguageUpdate does
			// not set this label, so its designer text survives.
			this.nameLabel = this.label_name_lenght.Text;
			// The designer default is unchecked, so this fires checkBox1_CheckedChanged and the
			// dialog opens in the no-limit state.
			this.checkBox_NoLimited.Checked = true;
			// Set after the checkbox change, but neither that handler nor anything else before
			// this line reads PlansToAdd.
			this.PlansToAdd = new List<RENNOTIA.Model.MPlan>();
			// These override the designer's range and step, so the ratio is held to 0.1 to 100 in
			// steps of 0.01.
			this.numericUpDown4Portion.Maximum = Convert.ToDecimal(100);
			this.numericUpDown4Portion.Minimum = Convert.ToDecimal(0.1);
			this.numericUpDown4Portion.Increment = Convert.ToDecimal(0.01);
		}

		/// <summary>
		/// The chain to this() runs all of the base setup first, so the button exists when its
		/// visibility is set here.
		/// </summary>
		public MyPlanAdd(bool continueVisible) : this()
		{
			// Hides the save-and-continue button when the caller passes false.
			this.myButton_save.Visible = continueVisible;
		}

		/// <summary>
		/// Load calls this with a new presenter, so a presenter attached before Load is replaced
		/// whenever Load finds both a user and an account.
		/// </summary>
		public void AttachPresenter(Melrorix.Present.PlanPresenter planPresenter)
		{
			this._planPresenter = planPresenter;
		}

		/// <summary>
		/// Does the real setup only when both a current user and a current account exist. Otherwise
		/// aDbkey, the presenter and list stay unset, although modelPlan is still created.
		/// </summary>
		private void MyPlanAdd_Load(object sender, System.EventArgs e)
		{
			this.modelPlan = new RENNOTIA.Model.MPlan();
			if (RENNOTIA.Bll.BUser.CurrentUser != null && RENNOTIA.Bll.BAccount.CurrentAccount != null)
			{
				RENNOTIA.Model.MAccount currentAccount = RENNOTIA.Bll.BAccount.CurrentAccount;
				this.aDbkey = new RENNOTIA.Model.DBKey
				{
					Type = RENNOTIA.Model.DBType.Melrorix,
					Key = currentAccount.AccountID.ToString()
				};
				this.AttachPresenter(new Melrorix.Present.PlanPresenter(this, this.aDbkey));
				// Subscribed right after the presenter is created, so each plan it reports as
				// added updates the plan list and the account tree.
				this._planPresenter.OnPlanAdded += new System.EventHandler<RENNOTIA.Model.Common.MyPlanAddArgs>(this._planPresenter_OnPlanAdded);
				this.list = RENNOTIA.Bll.BPlan.GetPlanByAccountuuid(this.aDbkey, currentAccount.Accountuuid);
				// Once the account holds 300 plans, both save buttons are disabled and the warning
				// stays up.
				if (this.list.Count >= 300)
				{
					this.label_Warning.Text = Melrorix.Language.AppErrors.MyPlanAdd_NotAddPlan_Ver;
					this.myButton_save.Enabled = false;
					this.mybutton_add.Enabled = false;
				}
				if (RENNOTIA.Bll.BUser.CurrentUser != null)
				{
					if (currentAccount != null)
					{
						// A new plan starts on all regions and follows the account's own region
						// setting.
						this.modelPlan.Regions = new int[]
						{
							RENNOTIA.Model.RegionService.ALL_REG
						};
						this.modelPlan.IsAccountRegions = 1;
						// Passing true shows the label in its account-regions form, which matches
						// IsAccountRegions = 1 set just above.
						this.Lbl_Area_List2.Text = RENNOTIA.Bll.ModelService.PlanValue.RegionsState(true, this.modelPlan.Regions);
						// A null schedule is shown as an empty one.
						RENNOTIA.Model.MPlan.MSchedule[] schedules = new RENNOTIA.Model.MPlan.MSchedule[0];
						if (this.modelPlan.Schedule != null)
						{
							schedules = this.modelPlan.Schedule.ToArray();
						}
						this.Lbl_Period_List2.Text = RENNOTIA.Bll.ModelService.PlanValue.ScheduleStates(schedules);
					}
				}
			}
		}

		/// <summary>
		/// Runs when the presenter raises OnPlanAdded, using the uuid and account uuid carried in
		/// the event args.
		/// </summary>
		private void _planPresenter_OnPlanAdded(object sender, RENNOTIA.Model.Common.MyPlanAddArgs e)
		{
			if (MyApplication.C_Plan.Planuuids != null)
			{
				// The plan uuid list is appended only if it already exists, while the account tree
				// always gets the new uuid.
				MyApplication.C_Plan.Planuuids.Add(e.Planuuid);
			}
			MyApplication.C_Account.NodesPlanAppend(this.aDbkey, e.Accountuuid, new List<string>
			{
				e.Planuuid
			});
			// Called after the node append, so it sees the tree with the new plan already in it.
			MyApplication.C_Account.ExpendLeftPlan();
		}

		/// <summary>
		/// Replaces the designer's default captions with localized resource strings. The
		/// remaining-bytes label is not touched, so its template text stays as designed.
		/// </summary>
		private void LanguageUpdate()
		{
			this.HeaderText = Melrorix.Language.AppLanguage.MyPlan_Add;
			this.Lbl_PlanName.Text = Melrorix.Language.AppLanguage.MyPlan_PlanName;
			this.Lbl_Period_List.Text = Melrorix.Language.AppLanguage.MyPlan_PromotionPeriod;
			this.Lbl_Area_List.Text = Melrorix.Language.AppLanguage.MyPlan_PromotionArea;
			this.Lbl_Negative_Keyword.Text = Melrorix.Language.AppLanguage.MyGroupAdd_Negative_KeyWorld;
			this.label_IsJoinUnion.Text = Melrorix.Language.AppLanguage.P_PlanIsInnerJoin;
			this.Lbl_PerDayBudget.Text = Melrorix.Language.AppLanguage.MyPlanAdd_Label_PerDayBudget;
			this.radioButton_Yes.Text = Melrorix.Language.AppLanguage.MyPlanAdd_RadioButton_Yes;
			this.radioButton_No.Text = Melrorix.Language.AppLanguage.MyPlanAdd_RadioButton_No;
			this.myButton_save.Text = Melrorix.Language.AppLanguage.MyPlanAdd_Button_Save;
			this.mybutton_add.Text = Melrorix.Language.AppLanguage.MyPlanAdd_Button_Add;
			this.myButton_cantel.Text = Melrorix.Language.AppLanguage.System_Button_Cancel;
		}

		/// <summary>
		/// Pushes modelPlan's fields into the controls through MyControlDelegate.Control_Text. It
		/// expects Schedule to be non-null. Convert.ToInt64 rounds the budget to the nearest whole
		/// number, with halves going to the even number, so 80.6 is shown as 81.
		/// </summary>
		private void GetPlanInfo()
		{
			MyControlDelegate.Control_Text(this.textBox_cpcPlanName, this.modelPlan.CpcPlanName);
			MyControlDelegate.Control_Text(this.textBox_budget, RENNOTIA.Bll.ModelService.PlanValue.BudgetValue(Convert.ToInt64(this.modelPlan.Budget)));
			MyControlDelegate.Control_Text(this.button_schedule, RENNOTIA.Bll.ModelService.PlanValue.ScheduleStates(this.modelPlan.Schedule.ToArray()));
			MyControlDelegate.Control_Text(this.button_regions, RENNOTIA.Bll.ModelService.PlanValue.RegionsState(Convert.ToBoolean(this.modelPlan.IsAccountRegions), this.modelPlan.Regions));
			MyControlDelegate.Control_Text(this.button_negativeWords, RENNOTIA.Bll.ModelService.PlanValue.NegativeWordsStates(this.modelPlan.NegativeWords, this.modelPlan.ExactNegativeWords));
		}

		/// <summary>
		/// An existing schedule is passed into the dialog for editing, and a null schedule opens it
		/// through the bool constructor instead. The plan keeps its old schedule unless the dialog
		/// returns OK, but the label is refreshed in both cases.
		/// </summary>
		private void button_schedule_Click(object sender, System.EventArgs e)
		{
			ShowSetTime showSetTime;
			if (this.modelPlan.Schedule != null)
			{
				showSetTime = new ShowSetTime();
				showSetTime.ListPlanScheduleType = this.modelPlan.Schedule;
			}
			else
			{
				showSetTime = new ShowSetTime(true);
			}
			if (DialogResult.OK == showSetTime.ShowDialog(this))
			{
				this.modelPlan.Schedule = showSetTime.ListPlanScheduleType;
			}
			this.Lbl_Period_List2.Text = RENNOTIA.Bll.ModelService.PlanValue.ScheduleStates((this.modelPlan.Schedule != null) ? this.modelPlan.Schedule.ToArray() : new RENNOTIA.Model.MPlan.MSchedule[0]);
		}

		private void button_budgetOfflineTime_Click(object sender, System.EventArgs e)
		{
		}

		private void button_regions_Click(object sender, System.EventArgs e)
		{
			// The dialog takes the inverse of IsAccountRegions, and the plan and label change only
			// when it returns OK.
			ShowRegions showRegions = new ShowRegions(!Convert.ToBoolean(this.modelPlan.IsAccountRegions));
			showRegions.Values = this.modelPlan.Regions;
			if (showRegions.ShowDialog(this) == DialogResult.OK)
			{
				// Convert.ToInt16 maps the dialog's bool to 1 or 0, the same encoding Load uses
				// when it sets 1.
				this.modelPlan.IsAccountRegions = Convert.ToInt16(showRegions.IsAccountRegions);
				this.modelPlan.Regions = showRegions.Values;
				this.Lbl_Area_List2.Text = RENNOTIA.Bll.ModelService.PlanValue.RegionsState(Convert.ToBoolean(this.modelPlan.IsAccountRegions), this.modelPlan.Regions);
			}
		}

		private void button_negativeWords_Click(object sender, System.EventArgs e)
		{
			MyNegativeWordsDlg myNegativeWordsDlg = new MyNegativeWordsDlg();
			// The dialog is given the plan object itself and the two word lists as text lines,
			// with a null list shown as an empty box.
			myNegativeWordsDlg.CurrentPlans.Add(this.modelPlan);
			myNegativeWordsDlg.textBox_negativeWords.Lines = this.modelPlan.NegativeWords ?? new string[0];
			myNegativeWordsDlg.textBox_exactNegativeWords.Lines = this.modelPlan.ExactNegativeWords ?? new string[0];
			if (myNegativeWordsDlg.ShowDialog(this) == DialogResult.OK)
			{
				// Both lists are replaced with whatever the dialog returns, which may be null; the
				// counts below treat null as 0.
				this.modelPlan.NegativeWords = myNegativeWordsDlg.NegativeWords;
				this.modelPlan.ExactNegativeWords = myNegativeWordsDlg.ExactNegativeWords;
				int broadCount = 0;
				int exactCount = 0;
				if (this.modelPlan.NegativeWords != null)
				{
					broadCount = this.modelPlan.NegativeWords.Length;
				}
				if (this.modelPlan.ExactNegativeWords != null)
				{
					exactCount = this.modelPlan.ExactNegativeWords.Length;
				}
				// Shows the two counts as broad plus exact, with a null list counted as 0. Three
				// broad and two exact words show as "3+2".
				this.Lbl_Negative_Keyword2.Text = broadCount.ToString() + "+" + exactCount.ToString();
			}
		}

		/// <summary>
		/// The dialog closes only when Add succeeds. On failure it stays open with the warning Add
		/// wrote.
		/// </summary>
		private void button_add_Click(object sender, System.EventArgs e)
		{
			if (this.Add())
			{
				this.DialogResult = DialogResult.OK;
				MyTools.FormClose(this);
			}
		}

		/// <summary>
		/// Checks run in this order: a current user, a non-blank name, the budget (only when a
		/// limit is set), then the mobile ratio. The first check that fails writes its warning and
		/// returns false without changing modelPlan. Only when every check passes are the fields
		/// filled in and the save attempted, and the result of the presenter's AddPlans becomes the
		/// return value.
		/// </summary>
		private bool Add()
		{
			bool added = false;
			bool result;
			if (RENNOTIA.Bll.BUser.CurrentUser == null)
			{
				this.label_Warning.Text = "请先获取账户信息";
				result = false;
			}
			else
			{
				// Trimming first means a name made only of spaces is rejected here.
				if (string.IsNullOrEmpty(this.textBox_cpcPlanName.Text.Trim()))
				{
					this.label_Warning.Text = Melrorix.Language.AppErrors.MyPlanAdd_WritePlanName_Ver;
					result = false;
				}
				else
				{
					if (!this.checkBox_NoLimited.Checked)
					{
						// The text is parsed and printed back before matching, so leading zeros
						// are dropped first: "0080" becomes "80" and passes.
						double budgetValue;
						if (string.IsNullOrEmpty(this.textBox_budget.Text.Trim()) || !double.TryParse(this.textBox_budget.Text.Trim(), out budgetValue) || !this.reg.IsMatch(budgetValue.ToString()))
						{
							this.label_Warning.Text = Melrorix.Language.AppErrors.MyPlanAdd_MoneyRange_Ver;
							return false;
						}
					}
					double priceRate;
					// The lower bound sits just under 0.1 so that an entered 0.1 still passes
					// after parsing; anything from about 0.0999 up to 100 is accepted.
					if (!double.TryParse(this.numericUpDown4Portion.Text, out priceRate) || priceRate > 100.0 || priceRate < 0.099899999797344208)
					{
						this.label_Warning.Text = Melrorix.Language.AppErrors.MyPlanAdd_MobilePriceRateRange_Ver;
						result = false;
					}
					else
					{
						// The account id comes from the current user and the account uuid from the
						// current account.
						this.modelPlan.AccountID = RENNOTIA.Bll.BUser.CurrentUser.AccountID;
						this.modelPlan.Accountuuid = RENNOTIA.Bll.BAccount.CurrentAccount.Accountuuid;
						this.modelPlan.CpcPlanId = 0L;
						this.modelPlan.CpcPlanName = MyTools.ReplaceSpace(this.textBox_cpcPlanName.Text.Trim());
						if (this.checkBox_NoLimited.Checked)
						{
							// A budget of 0 stands for no daily limit.
							this.modelPlan.Budget = 0.0;
						}
						else
						{
							// Reached only after the budget text has already parsed as a double
							// and matched the range, so this conversion has valid input.
							this.modelPlan.Budget = Convert.ToDouble(this.textBox_budget.Text.Trim());
						}
						// Union joining follows the Yes radio button, which the designer checks by
						// default.
						this.modelPlan.JoinUnion = (this.radioButton_Yes.Checked ? true : false);
						this.modelPlan.UntionPrice = 0.0;
						this.modelPlan.Tag = RENNOTIA.Model.MelrorixEnum.OnlineType.Add;
						this.modelPlan.Status = RENNOTIA.Model.MelrorixEnum.StatusAll.None;
						this.modelPlan.CreateTime = DateTime.Now;
						this.modelPlan.UpdateTime = DateTime.Now;
						// A new uuid is drawn on every call, so each retry after a failed save
						// gives the same plan object a different uuid.
						this.modelPlan.Planuuid = RENNOTIA.Bll.BPlan.NewUUID(this.aDbkey);
						// Stored from Value, which is a decimal, while the check above parsed
						// Text.
						this.modelPlan.MobilePriceRate = (double)this.numericUpDown4Portion.Value;
						// The queued entry is this same modelPlan object, so a retry after a
						// failed save still finds it even though Planuuid was just regenerated,
						// and the plan is queued only once.
						if (!this.PlansToAdd.Exists((RENNOTIA.Model.MPlan p) => p.Planuuid == this.modelPlan.Planuuid))
						{
							this.PlansToAdd.Add(this.modelPlan);
						}
						// PlansToAdd is filled before this call, and planIndexList is touched only
						// when the call reports success.
						added = this._planPresenter.AddPlans();
						if (added && RENNOTIA.Bll.BPlan.planIndexList != null)
						{
							// Locks the shared list object itself, so the insert cannot interleave
							// with other code that locks the same list.
							lock (RENNOTIA.Bll.BPlan.planIndexList)
							{
								// Inserting at index 0 puts the new plan first in the index list.
								RENNOTIA.Bll.BPlan.planIndexList.Insert(0, this.modelPlan.Planuuid);
							}
							// BeginInvoke needs a created window handle, and it runs the count
							// refresh on the grid's own UI thread.
							if (MyApplication.C_Plan.myDGV_plans.IsHandleCreated)
							{
								MyApplication.C_Plan.myDGV_plans.BeginInvoke(new MyDelegate(delegate
								{
									MyApplication.C_Plan.SetDisplayDataCount();
								}));
							}
						}
						// When AddPlans fails, the queued plan stays in PlansToAdd and the dialog
						// stays open for another try.
						result = added;
					}
				}
			}
			return result;
		}

		private void myButton_save_Click(object sender, System.EventArgs e)
		{
			if (this.Add())
			{
				// Continue is set only by this button, so the caller can tell it apart from the
				// plain save.
				this.Continue = true;
				this.DialogResult = DialogResult.OK;
				MyTools.FormClose(this);
			}
		}

		/// <summary>
		/// Closes without saving. Any plan queued in PlansToAdd by an earlier failed Add stays
		/// there.
		/// </summary>
		private void myButton_cantel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			MyTools.FormClose(this);
		}

		private void textBox_cpcPlanName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The limit is counted in bytes of Encoding.Default, not in characters. On a
			// double-byte code page, 18 CJK characters already fill the 36 bytes.
			int byteCount = Encoding.Default.GetBytes(this.textBox_cpcPlanName.Text).Length;
			// The key's own bytes are added, so the check is on the length the name would have
			// once the key is accepted.
			byteCount += Encoding.Default.GetBytes(e.KeyChar.ToString()).Length;
			// Backspace and delete must still get through at the limit, or a full name could not
			// be shortened.
			if (byteCount > 36 && e.KeyChar != '\b' && e.KeyChar != '\u007f')
			{
				// Marking the key handled stops it from being inserted.
				e.Handled = true;
			}
		}

		private void textBox_cpcPlanName_TextChanged(object sender, System.EventArgs e)
		{
			byte[] bytes = Encoding.Default.GetBytes(this.textBox_cpcPlanName.Text);
			int byteCount = bytes.Length;
			if (byteCount <= 36)
			{
				// The label text is used as a template, so it has to contain the literal "36".
				// With 10 bytes typed, it shows 26.
				this.label_name_lenght.Text = this.nameLabel.Replace("36", (36 - byteCount).ToString());
			}
			else
			{
				// Pasted text skips KeyPress, so an over-long name is cut back to its first 36
				// bytes here.
				this.textBox_cpcPlanName.Text = Encoding.Default.GetString(bytes, 0, 36);
			}
		}

		private void textBox_budget_Leave(object sender, System.EventArgs e)
		{
			// Leaving the budget empty or at 0 switches back to no limit instead of showing a
			// range error.
			double budgetValue;
			if (this.textBox_budget.Text.Trim().Equals(string.Empty) || (double.TryParse(this.textBox_budget.Text.Trim(), out budgetValue) && budgetValue.Equals(0.0)))
			{
				this.checkBox_NoLimited.Checked = true;
			}
			else
			{
				// While the box is disabled it holds the no-limit placeholder, so the range check
				// is skipped and the warning is cleared.
				if (this.textBox_budget.Enabled)
				{
					// The raw text is matched here without parsing first, unlike Add. So "80.0" is
					// rejected on leaving the box, while Add would turn it into "80" and accept
					// it.
					if (!this.reg.IsMatch(this.textBox_budget.Text))
					{
						this.label_Warning.Text = Melrorix.Language.AppErrors.MyPlanAdd_MoneyRange_Ver;
						this.textBox_budget.Focus();
						return;
					}
				}
				// Clears whatever warning is on screen, including a name warning.
				this.label_Warning.Text = "";
			}
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkBox_NoLimited.Checked)
			{
				// The box shows the no-limit text while disabled, and unchecking clears it for a
				// fresh number.
				this.textBox_budget.Text = this.notlimitmoney;
				this.textBox_budget.Enabled = false;
				this.textBox_budget.Font = new Font(this.textBox_budget.Font.FontFamily.Name, this.textBox_budget.Font.Size, FontStyle.Italic);
				this.textBox_budget.ForeColor = Color.Gray;
				// Only the budget range warning is cleared, so a name warning on screen stays.
				if (this.label_Warning.Text == Melrorix.Language.AppErrors.MyPlanAdd_MoneyRange_Ver)
				{
					this.label_Warning.Text = "";
				}
			}
			else
			{
				this.textBox_budget.Text = "";
				this.textBox_budget.Enabled = true;
				this.textBox_budget.Font = new Font(this.textBox_budget.Font.FontFamily.Name, this.textBox_budget.Font.Size, FontStyle.Regular);
				this.textBox_budget.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Runs only once Load has read the account's plans. An empty name gets a warning and the
		/// focus goes back to the name box.
		/// </summary>
		private void textBox_cpcPlanName_Leave(object sender, System.EventArgs e)
		{
			if (this.list != null)
			{
				bool nameIsNew = true;
				if (string.IsNullOrEmpty(this.textBox_cpcPlanName.Text))
				{
					this.label_Warning.Text = Melrorix.Language.AppErrors.MyPlanAdd_WritePlanName_Ver;
					this.textBox_cpcPlanName.Focus();
				}
				else
				{
					// Names are compared after the same Trim and ReplaceSpace that Add applies
					// before storing, so stored and typed forms match.
					if (this.list.Exists((RENNOTIA.Model.MPlan p) => p.CpcPlanName == MyTools.ReplaceSpace(this.textBox_cpcPlanName.Text.Trim())))
					{
						this.label_Warning.Text = Melrorix.Language.AppErrors.MyPlanAdd_PleaseChangePlanName_Ver;
						this.textBox_cpcPlanName.Focus();
						nameIsNew = false;
					}
					// The warning is cleared only when the name is not already in use, so the
					// duplicate-name warning stays until the name changes.
					if (nameIsNew)
					{
						this.label_Warning.Text = "";
					}
				}
			}
		}

		private void textBox_budget_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits, one dot and backspace are accepted.
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
			else
			{
				// A second dot is blocked by checking the current text, but pasted text does not
				// go through this handler.
				if (e.KeyChar == '.' && this.textBox_budget.Text.Contains("."))
				{
					e.Handled = true;
				}
			}
		}

		private void Mouse_Down(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void Mouse_Up(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (Convert.ToDouble(this.numericUpDown4Portion.Value) > 100.0 && Convert.ToDouble(this.numericUpDown4Portion.Value) < 0.1)
			{
				this.numericUpDown4Portion.Value = 1m;
			}
		}

		/// <summary>
		/// Disposes the designer's component container, which owns the two MyTextBox instances
		/// created with it, and then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout and event wiring. The NumericUpDown decimals use scale 2
		/// (131072 is 2 shifted left by 16), which gives an increment of 0.01, a maximum of 999.99
		/// and a start value of 1.00; the constructor then narrows the maximum to 100.
		/// CheckedChanged is wired here while the box is still unchecked, so the constructor's
		/// later Checked = true goes through checkBox1_CheckedChanged. The two mouse handlers are
		/// attached to both the ratio control and the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mybutton_add = new Melrorix.MyControl.MyButton();
			this.textBox_budget = new Melrorix.MyControl.MyTextBox(this.components);
			this.button_negativeWords = new System.Windows.Forms.LinkLabel();
			this.button_schedule = new System.Windows.Forms.LinkLabel();
			this.button_regions = new System.Windows.Forms.LinkLabel();
			this.textBox_cpcPlanName = new Melrorix.MyControl.MyTextBox(this.components);
			this.Lbl_Area_List = new System.Windows.Forms.Label();
			this.Lbl_Negative_Keyword = new System.Windows.Forms.Label();
			this.Lbl_Period_List = new System.Windows.Forms.Label();
			this.Lbl_PerDayBudget = new System.Windows.Forms.Label();
			this.Lbl_PlanName = new System.Windows.Forms.Label();
			this.label_IsJoinUnion = new System.Windows.Forms.Label();
			this.label_name_lenght = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.radioButton_Yes = new System.Windows.Forms.RadioButton();
			this.radioButton_No = new System.Windows.Forms.RadioButton();
			this.myButton_save = new Melrorix.MyControl.MyButton();
			this.myButton_cantel = new Melrorix.MyControl.MyButton();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBox_NoLimited = new System.Windows.Forms.CheckBox();
			this.Lbl_Period_List2 = new System.Windows.Forms.Label();
			this.Lbl_Area_List2 = new System.Windows.Forms.Label();
			this.Lbl_Negative_Keyword2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label_Warning = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDown4Portion = new System.Windows.Forms.NumericUpDown();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDown4Portion).BeginInit();
			base.SuspendLayout();
			this.mybutton_add.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
			this.mybutton_add.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
			this.mybutton_add.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mybutton_add.Location = new System.Drawing.Point(179, 354);
			this.mybutton_add.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
			this.mybutton_add.Name = "mybutton_add";
			this.mybutton_add.Size = new System.Drawing.Size(86, 30);
			this.mybutton_add.State = Melrorix.MyControl.MyButtonState.Default;
			this.mybutton_add.TabIndex = 31;
			this.mybutton_add.Text = "保存推广计划";
			this.mybutton_add.UseVisualStyleBackColor = true;
			this.mybutton_add.Click += new System.EventHandler(this.button_add_Click);
			this.textBox_budget.BackColorEnter = System.Drawing.Color.FromArgb(180, 220, 255);
			this.textBox_budget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_budget.DefaultValue = null;
			this.textBox_budget.Font = new System.Drawing.Font("SimSun", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.textBox_budget.Format = "^(?:(?:\\d{0,6})|(?:1000000))$";
			this.textBox_budget.FormatOut = null;
			this.textBox_budget.Location = new System.Drawing.Point(21, 120);
			this.textBox_budget.Name = "textBox_budget";
			this.textBox_budget.Size = new System.Drawing.Size(101, 21);
			this.textBox_budget.TabIndex = 46;
			this.textBox_budget.ValidataFormat = Melrorix.MyControl.MyTextBox.ValidataType.数字型;
			this.textBox_budget.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_budget_KeyPress);
			this.textBox_budget.Leave += new System.EventHandler(this.textBox_budget_Leave);
			this.button_negativeWords.BackColor = System.Drawing.Color.Transparent;
			this.button_negativeWords.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_negativeWords.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button_negativeWords.ForeColor = System.Drawing.Color.FromArgb(30, 106, 174);
			this.button_negativeWords.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_negativeWords.Location = new System.Drawing.Point(231, 212);
			this.button_negativeWords.Margin = new System.Windows.Forms.Padding(0);
			this.button_negativeWords.Name = "button_negativeWords";
			this.button_negativeWords.Size = new System.Drawing.Size(29, 18);
			this.button_negativeWords.TabIndex = 44;
			this.button_negativeWords.TabStop = true;
			this.button_negativeWords.Text = "修改";
			this.button_negativeWords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_negativeWords.VisitedLinkColor = System.Drawing.Color.Blue;
			this.button_negativeWords.Click += new System.EventHandler(this.button_negativeWords_Click);
			this.button_schedule.BackColor = System.Drawing.Color.Transparent;
			this.button_schedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_schedule.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button_schedule.ForeColor = System.Drawing.Color.FromArgb(30, 106, 174);
			this.button_schedule.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_schedule.Location = new System.Drawing.Point(231, 184);
			this.button_schedule.Margin = new System.Windows.Forms.Padding(0);
			this.button_schedule.Name = "button_schedule";
			this.button_schedule.Size = new System.Drawing.Size(29, 18);
			this.button_schedule.TabIndex = 41;
			this.button_schedule.TabStop = true;
			this.button_schedule.Text = "修改";
			this.button_schedule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_schedule.VisitedLinkColor = System.Drawing.Color.Blue;
			this.button_schedule.Click += new System.EventHandler(this.button_schedule_Click);
			this.button_regions.BackColor = System.Drawing.Color.Transparent;
			this.button_regions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_regions.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button_regions.ForeColor = System.Drawing.Color.FromArgb(30, 106, 174);
			this.button_regions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_regions.Location = new System.Drawing.Point(231, 156);
			this.button_regions.Margin = new System.Windows.Forms.Padding(0);
			this.button_regions.Name = "button_regions";
			this.button_regions.Size = new System.Drawing.Size(29, 18);
			this.button_regions.TabIndex = 40;
			this.button_regions.TabStop = true;
			this.button_regions.Text = "修改";
			this.button_regions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_regions.VisitedLinkColor = System.Drawing.Color.Blue;
			this.button_regions.Click += new System.EventHandler(this.button_regions_Click);
			this.textBox_cpcPlanName.BackColorEnter = System.Drawing.Color.FromArgb(180, 220, 255);
			this.textBox_cpcPlanName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_cpcPlanName.DefaultValue = null;
			this.textBox_cpcPlanName.Font = new System.Drawing.Font("SimSun", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.textBox_cpcPlanName.Format = "";
			this.textBox_cpcPlanName.FormatOut = null;
			this.textBox_cpcPlanName.Location = new System.Drawing.Point(22, 71);
			this.textBox_cpcPlanName.MaxLength = 36;
			this.textBox_cpcPlanName.Name = "textBox_cpcPlanName";
			this.textBox_cpcPlanName.Size = new System.Drawing.Size(237, 21);
			this.textBox_cpcPlanName.TabIndex = 26;
			this.textBox_cpcPlanName.TextChanged += new System.EventHandler(this.textBox_cpcPlanName_TextChanged);
			this.textBox_cpcPlanName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cpcPlanName_KeyPress);
			this.textBox_cpcPlanName.Leave += new System.EventHandler(this.textBox_cpcPlanName_Leave);
			this.Lbl_Area_List.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Area_List.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Lbl_Area_List.Location = new System.Drawing.Point(3, 156);
			this.Lbl_Area_List.Name = "Lbl_Area_List";
			this.Lbl_Area_List.Size = new System.Drawing.Size(103, 18);
			this.Lbl_Area_List.TabIndex = 24;
			this.Lbl_Area_List.Text = "投放地区列表:";
			this.Lbl_Area_List.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Lbl_Negative_Keyword.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Negative_Keyword.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Lbl_Negative_Keyword.Location = new System.Drawing.Point(3, 212);
			this.Lbl_Negative_Keyword.Name = "Lbl_Negative_Keyword";
			this.Lbl_Negative_Keyword.Size = new System.Drawing.Size(103, 18);
			this.Lbl_Negative_Keyword.TabIndex = 23;
			this.Lbl_Negative_Keyword.Text = "否定关键词数量:";
			this.Lbl_Negative_Keyword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Lbl_Period_List.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Period_List.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Lbl_Period_List.Location = new System.Drawing.Point(3, 184);
			this.Lbl_Period_List.Name = "Lbl_Period_List";
			this.Lbl_Period_List.Size = new System.Drawing.Size(103, 18);
			this.Lbl_Period_List.TabIndex = 19;
			this.Lbl_Period_List.Text = "投放时段列表:";
			this.Lbl_Period_List.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Lbl_PerDayBudget.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_PerDayBudget.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Lbl_PerDayBudget.Location = new System.Drawing.Point(22, 103);
			this.Lbl_PerDayBudget.Name = "Lbl_PerDayBudget";
			this.Lbl_PerDayBudget.Size = new System.Drawing.Size(335, 12);
			this.Lbl_PerDayBudget.TabIndex = 18;
			this.Lbl_PerDayBudget.Text = "每日预算设置（*）：";
			this.Lbl_PlanName.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_PlanName.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Lbl_PlanName.Location = new System.Drawing.Point(21, 53);
			this.Lbl_PlanName.Name = "Lbl_PlanName";
			this.Lbl_PlanName.Size = new System.Drawing.Size(336, 12);
			this.Lbl_PlanName.TabIndex = 0;
			this.Lbl_PlanName.Text = "新建推广计划名称（*）：";
			this.label_IsJoinUnion.BackColor = System.Drawing.Color.Transparent;
			this.label_IsJoinUnion.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label_IsJoinUnion.Location = new System.Drawing.Point(3, 251);
			this.label_IsJoinUnion.Name = "label_IsJoinUnion";
			this.label_IsJoinUnion.Size = new System.Drawing.Size(103, 12);
			this.label_IsJoinUnion.TabIndex = 23;
			this.label_IsJoinUnion.Text = "是否内容关联:";
			this.label_IsJoinUnion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label_name_lenght.BackColor = System.Drawing.Color.Transparent;
			this.label_name_lenght.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label_name_lenght.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
			this.label_name_lenght.Location = new System.Drawing.Point(264, 75);
			this.label_name_lenght.Name = "label_name_lenght";
			this.label_name_lenght.Size = new System.Drawing.Size(116, 12);
			this.label_name_lenght.TabIndex = 47;
			this.label_name_lenght.Text = "还可以输入36字节";
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this.radioButton_Yes);
			this.flowLayoutPanel1.Controls.Add(this.radioButton_No);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(114, 246);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(135, 29);
			this.flowLayoutPanel1.TabIndex = 48;
			this.radioButton_Yes.AutoSize = true;
			this.radioButton_Yes.Checked = true;
			this.radioButton_Yes.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.radioButton_Yes.Location = new System.Drawing.Point(3, 3);
			this.radioButton_Yes.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.radioButton_Yes.Name = "radioButton_Yes";
			this.radioButton_Yes.Size = new System.Drawing.Size(35, 16);
			this.radioButton_Yes.TabIndex = 0;
			this.radioButton_Yes.TabStop = true;
			this.radioButton_Yes.Text = "是";
			this.radioButton_Yes.UseVisualStyleBackColor = true;
			this.radioButton_No.AutoSize = true;
			this.radioButton_No.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.radioButton_No.Location = new System.Drawing.Point(50, 3);
			this.radioButton_No.Name = "radioButton_No";
			this.radioButton_No.Size = new System.Drawing.Size(35, 16);
			this.radioButton_No.TabIndex = 1;
			this.radioButton_No.Text = "否";
			this.radioButton_No.UseVisualStyleBackColor = true;
			this.myButton_save.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
			this.myButton_save.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
			this.myButton_save.Cursor = System.Windows.Forms.Cursors.Hand;
			this.myButton_save.Location = new System.Drawing.Point(34, 354);
			this.myButton_save.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
			this.myButton_save.Name = "myButton_save";
			this.myButton_save.Size = new System.Drawing.Size(133, 30);
			this.myButton_save.State = Melrorix.MyControl.MyButtonState.Default;
			this.myButton_save.TabIndex = 31;
			this.myButton_save.Text = "保存并继续添加推广组";
			this.myButton_save.UseVisualStyleBackColor = true;
			this.myButton_save.Click += new System.EventHandler(this.myButton_save_Click);
			this.myButton_cantel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
			this.myButton_cantel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
			this.myButton_cantel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.myButton_cantel.Location = new System.Drawing.Point(278, 354);
			this.myButton_cantel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
			this.myButton_cantel.Name = "myButton_cantel";
			this.myButton_cantel.Size = new System.Drawing.Size(73, 30);
			this.myButton_cantel.State = Melrorix.MyControl.MyButtonState.Default;
			this.myButton_cantel.TabIndex = 31;
			this.myButton_cantel.Text = "取消";
			this.myButton_cantel.UseVisualStyleBackColor = true;
			this.myButton_cantel.Click += new System.EventHandler(this.myButton_cantel_Click);
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label2.Location = new System.Drawing.Point(127, 124);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 49;
			this.label2.Text = "元";
			this.checkBox_NoLimited.BackColor = System.Drawing.Color.Transparent;
			this.checkBox_NoLimited.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.checkBox_NoLimited.Location = new System.Drawing.Point(183, 123);
			this.checkBox_NoLimited.Name = "checkBox_NoLimited";
			this.checkBox_NoLimited.Size = new System.Drawing.Size(84, 16);
			this.checkBox_NoLimited.TabIndex = 50;
			this.checkBox_NoLimited.Text = "不限定额度";
			this.checkBox_NoLimited.UseVisualStyleBackColor = false;
			this.checkBox_NoLimited.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.Lbl_Period_List2.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Period_List2.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Lbl_Period_List2.Location = new System.Drawing.Point(106, 184);
			this.Lbl_Period_List2.Name = "Lbl_Period_List2";
			this.Lbl_Period_List2.Size = new System.Drawing.Size(112, 18);
			this.Lbl_Period_List2.TabIndex = 51;
			this.Lbl_Period_List2.Text = "未设置";
			this.Lbl_Period_List2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Lbl_Area_List2.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Area_List2.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Lbl_Area_List2.Location = new System.Drawing.Point(106, 156);
			this.Lbl_Area_List2.Name = "Lbl_Area_List2";
			this.Lbl_Area_List2.Size = new System.Drawing.Size(112, 18);
			this.Lbl_Area_List2.TabIndex = 51;
			this.Lbl_Area_List2.Text = "使用账户投放地区";
			this.Lbl_Area_List2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Lbl_Negative_Keyword2.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Negative_Keyword2.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Lbl_Negative_Keyword2.Location = new System.Drawing.Point(106, 212);
			this.Lbl_Negative_Keyword2.Name = "Lbl_Negative_Keyword2";
			this.Lbl_Negative_Keyword2.Size = new System.Drawing.Size(112, 18);
			this.Lbl_Negative_Keyword2.TabIndex = 51;
			this.Lbl_Negative_Keyword2.Text = "未设置";
			this.Lbl_Negative_Keyword2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.BackColor = System.Drawing.Color.FromArgb(208, 219, 225);
			this.label1.Location = new System.Drawing.Point(3, 337);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(366, 1);
			this.label1.TabIndex = 52;
			this.label1.Text = "label1";
			this.label_Warning.AutoSize = true;
			this.label_Warning.BackColor = System.Drawing.Color.White;
			this.label_Warning.ForeColor = System.Drawing.Color.Red;
			this.label_Warning.Location = new System.Drawing.Point(22, 325);
			this.label_Warning.Name = "label_Warning";
			this.label_Warning.Size = new System.Drawing.Size(0, 12);
			this.label_Warning.TabIndex = 53;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label3.Location = new System.Drawing.Point(12, 278);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(132, 19);
			this.label3.TabIndex = 54;
			this.label3.Text = "设置移动设备出价:";
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label4.Location = new System.Drawing.Point(22, 305);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 20);
			this.label4.TabIndex = 55;
			this.label4.Text = "移动设备出价=计算机出价*";
			this.numericUpDown4Portion.DecimalPlaces = 2;
			this.numericUpDown4Portion.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.numericUpDown4Portion.Location = new System.Drawing.Point(183, 303);
			this.numericUpDown4Portion.Maximum = new decimal(new int[]
			{
				99999,
				0,
				0,
				131072
			});
			this.numericUpDown4Portion.Name = "numericUpDown4Portion";
			this.numericUpDown4Portion.Size = new System.Drawing.Size(120, 21);
			this.numericUpDown4Portion.TabIndex = 56;
			this.numericUpDown4Portion.Value = new decimal(new int[]
			{
				100,
				0,
				0,
				131072
			});
			this.numericUpDown4Portion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Mouse_Down);
			this.numericUpDown4Portion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Mouse_Up);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			base.ClientSize = new System.Drawing.Size(386, 406);
			base.CloseButton = true;
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.numericUpDown4Portion);
			base.Controls.Add(this.label_Warning);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.Lbl_Negative_Keyword2);
			base.Controls.Add(this.Lbl_Area_List2);
			base.Controls.Add(this.Lbl_Period_List2);
			base.Controls.Add(this.checkBox_NoLimited);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.flowLayoutPanel1);
			base.Controls.Add(this.label_name_lenght);
			base.Controls.Add(this.textBox_budget);
			base.Controls.Add(this.button_negativeWords);
			base.Controls.Add(this.myButton_save);
			base.Controls.Add(this.myButton_cantel);
			base.Controls.Add(this.mybutton_add);
			base.Controls.Add(this.button_schedule);
			base.Controls.Add(this.button_regions);
			base.Controls.Add(this.textBox_cpcPlanName);
			base.Controls.Add(this.Lbl_PlanName);
			base.Controls.Add(this.Lbl_Area_List);
			base.Controls.Add(this.Lbl_PerDayBudget);
			base.Controls.Add(this.Lbl_Period_List);
			base.Controls.Add(this.label_IsJoinUnion);
			base.Controls.Add(this.Lbl_Negative_Keyword);
			base.HeaderText = "添加推广计划";
			base.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
			base.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(386, 406);
			base.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(386, 356);
			base.Name = "MyPlanAdd";
			base.ShowInTaskbar = false;
			this.Text = "添加推广计划";
			this.Load += new System.EventHandler(this.MyPlanAdd_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Mouse_Down);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Mouse_Up);
			base.Controls.SetChildIndex(this.Lbl_Negative_Keyword, 0);
			base.Controls.SetChildIndex(this.label_IsJoinUnion, 0);
			base.Controls.SetChildIndex(this.Lbl_Period_List, 0);
			base.Controls.SetChildIndex(this.Lbl_PerDayBudget, 0);
			base.Controls.SetChildIndex(this.Lbl_Area_List, 0);
			base.Controls.SetChildIndex(this.Lbl_PlanName, 0);
			base.Controls.SetChildIndex(this.textBox_cpcPlanName, 0);
			base.Controls.SetChildIndex(this.button_regions, 0);
			base.Controls.SetChildIndex(this.button_schedule, 0);
			base.Controls.SetChildIndex(this.mybutton_add, 0);
			base.Controls.SetChildIndex(this.myButton_cantel, 0);
			base.Controls.SetChildIndex(this.myButton_save, 0);
			base.Controls.SetChildIndex(this.button_negativeWords, 0);
			base.Controls.SetChildIndex(this.textBox_budget, 0);
			base.Controls.SetChildIndex(this.label_name_lenght, 0);
			base.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
			base.Controls.SetChildIndex(this.label2, 0);
			base.Controls.SetChildIndex(this.checkBox_NoLimited, 0);
			base.Controls.SetChildIndex(this.Lbl_Period_List2, 0);
			base.Controls.SetChildIndex(this.Lbl_Area_List2, 0);
			base.Controls.SetChildIndex(this.Lbl_Negative_Keyword2, 0);
			base.Controls.SetChildIndex(this.label1, 0);
			base.Controls.SetChildIndex(this.label_Warning, 0);
			base.Controls.SetChildIndex(this.numericUpDown4Portion, 0);
			base.Controls.SetChildIndex(this.label3, 0);
			base.Controls.SetChildIndex(this.label4, 0);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDown4Portion).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
