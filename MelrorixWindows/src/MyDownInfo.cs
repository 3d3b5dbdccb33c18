/*
 * Lets the user choose which plans and which material types to download for an account, and hands
 * the choice back through the public DownLoadEventArgs field. On Load the account is re-verified
 * through MyUserLogin, then the radio button matching SelectType is checked, which fires
 * RB_Plans_Select. That handler fills _listitem by passing one of the three Select_Plans_* loaders
 * to a modal MyShowInfo, and then binds the sorted list to the grid. OK runs DownInfoStart, which
 * collects the plan ids and, after an optional confirmation, calls DownProgressbarStat to set
 * DialogResult.OK and close. When AutoDown is set, Load goes straight to DownInfoStart without
 * showing the form, as long as loading the plans did not fail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using Melrorix.Windows.MyClass;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;

namespace Melrorix.Windows
{
    //账户下载
    public partial class MyDownInfo : MyDialogForm
    {
        /// <summary>
        /// Set to true when loading plans throws MyException or returns no plans; Load then skips
        /// the automatic download.
        /// </summary>
        private bool PlanIsNull = false;                        //判断查询出的结果集是否为空   

        //返回选择的信息
        public Melrorix.Windows.MyClass.DownLoadInfoEventArgs DownLoadEventArgs;

        /// <summary>
        /// The account being downloaded. Load replaces it with the user returned by the login
        /// dialog.
        /// </summary>
        public MUser CurrentUser
        {
            get;
            set;
        }
        
        /// <summary>
        /// When true, Load starts the download itself and DownInfoStart skips the final Yes/No
        /// confirmation.
        /// </summary>
        public bool AutoDown
        {
            get;//设置是否自动下载
            set;
        }

        /// <summary>
        /// Chooses the header and label text in LanguageUpdate, and is passed unchanged into
        /// DownLoadEventArgs.
        /// </summary>
        public MelrorixEnum.DataDown DownType
        {
            get;set;
        }

        /// <summary>
        /// Defaults to All. Load reads it to pick the starting radio button, and RB_Plans_Select
        /// overwrites it with the mode the user last chose.
        /// </summary>
        private MelrorixEnum.SelectType iSelectType = MelrorixEnum.SelectType.All;
        public MelrorixEnum.SelectType SelectType
        {
            get { return iSelectType; }
            set { iSelectType = value; }
        }

        public MyDownInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The plan rows bound to DGV_plans. It is rebuilt on every radio change and appended to by
        /// the Select_Plans_* loaders.
        /// </summary>
        private List<MyItem> _listitem;
        /// <summary>
        /// Initial Checked value for each loaded row. This class only ever assigns it false, so
        /// every row starts unchecked.
        /// </summary>
        private bool _isChecked = false;
        public MyDownInfo(MUser aUser)
            : this()
        {
            CurrentUser = aUser;
            // Preset so that closing the dialog any way other than DownProgressbarStat reports
            // Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void LanguageUpdate()
        {
            // Any DownType other than All gets the recent-update header and description instead of
            // the full-download ones.
            if (this.DownType == MelrorixEnum.DataDown.All)
            {
                HeaderText = AppLanguage.Account_Download;
                this.Lbl_DownPlan.Text = AppLanguage.MyDownInfo_Label_DownPlan;
            }
            else
            {
                HeaderText = AppLanguage.Account_RecentyUpdate;
                this.Lbl_DownPlan.Text = AppLanguage.Account_UpdateDesc;
            }
            //
            this.RB_plans_all.Text = AppLanguage.Account_All_Plan;
            this.RB_plans_down.Text =AppLanguage.Account_Downloaded_Plan;
            this.RB_plans_update.Text = AppLanguage.Account_FromNew_Select;

            this.Column_Account.HeaderText = AppLanguage.Account_PromotionPlanName;
            //
            Btn_Ok.Text = AppLanguage.System_Button_Ok;
            Btn_Cancel.Text = AppLanguage.System_Button_Cancel;
        }

        //选择推广计划类型
        private void RB_Plans_Select(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // CheckedChanged fires both on the button being cleared and on the one being set. Only
            // the newly checked button reloads the list.
            if (!rb.Checked)
            {
                return;
            }

            DGV_plans.Enabled = true;
            // The grid is enabled first, so with no user it stays enabled but keeps its old
            // contents.
            if (CurrentUser == null)//获取出用户验证信息
            {
                return;
            }
            MyShowInfo myShowInfo = null;
            // A new list is created before the loader runs, so plans from a previous mode never
            // carry over.
            _listitem = new List<MyItem>();
            try
            {
                // The Tag strings set in the designer pick the mode. In ALL mode the check column
                // is read-only, select-all is disabled and the rows are greyed out, because every
                // plan is downloaded anyway.
                switch (rb.Tag.ToString())
                {
                    case "ALL":
                        //所有的推广计划
                        _isChecked = false;
                        myShowInfo = new MyShowInfo(Select_Plans_All);
                        //处理显示逻辑  
                        DGV_plans.Columns["Column_Check"].ReadOnly = true;                 //将checkbox设置为不可编辑
                        checkBox_select.Checked = false;                                   //将全选按钮置为不可编辑
                        checkBox_select.Enabled = false;
                        DGV_plans.ForeColor = System.Drawing.Color.Gray;                   //将计划列表颜色置为灰色

                        this.SelectType = MelrorixEnum.SelectType.All;                        //选择的计划类型
                        break;
                    case "DOWN":
                        //本地已下载的计划
                        _isChecked = false;
                        myShowInfo = new MyShowInfo(Select_Plans_Down);
                        //处理显示逻辑
                        DGV_plans.Columns["Column_Check"].ReadOnly = false;
                        checkBox_select.Checked = false;
                        checkBox_select.Enabled = true;
                        DGV_plans.ForeColor = System.Drawing.Color.Black;
                        // Plans already downloaded locally map to SelectType.Online, which Load
                        // maps back to RB_plans_down.
                        this.SelectType = MelrorixEnum.SelectType.Online;
                        break;
                    case "UPDATE":
                        myShowInfo = new MyShowInfo(Select_Plans_UpdateNew);
                        //处理显示逻辑
                        DGV_plans.Columns["Column_Check"].ReadOnly = false;
                        checkBox_select.Checked = false;
                        checkBox_select.Enabled = true;
                        DGV_plans.ForeColor = System.Drawing.Color.Black;
                        this.SelectType = MelrorixEnum.SelectType.Update;
                        break;
                    default:
                        break;
                }
                // The loader runs under the modal MyShowInfo dialog, so _listitem is only read
                // after that dialog returns.
                myShowInfo.ShowDialog(this);
            }
            catch (RENNOTIA.API.Melrorix.MyException ex)
            {
                // An API exception hides the dialog, shows the message, marks the result empty and
                // closes the form.
                base.Hide();
                int aErrorCode = ex.ErrorCode;
                MyControlDelegate.MyMessageDialogShowDialog(this,AppErrors.System_Title_Pompt,ex.Message,DialogType.WARNING,MessageBoxButtons.OK);
                PlanIsNull = true;
                base.Close();
            }
            // A loader that failed, or returned nothing, leaves the list empty, and the dialog
            // then closes itself the same way.
            if (_listitem == null || _listitem.Count == 0)
            {
                base.Hide();
                PlanIsNull = true;
                base.Close();
            }

            // The arguments are swapped, so the order is descending by the string form of Value.
            // For example, ids 9, 100 and 10 sort as 9, 100, 10, because strings are compared
            // character by character rather than as numbers.
            _listitem.Sort(delegate(MyItem r2, MyItem r1)
            {
                return r1.Value.ToString().CompareTo(r2.Value.ToString());
            });
            DGV_plans.DataSource = _listitem;
        }

        private void Select_Plans_All()
        {
            ServiceCpcPlan apiPlan = new ServiceCpcPlan();
            List<MPlan> data = new List<MPlan>();

            MyLog.APIMelrorix.Print.Info("下载方法:开始获取计划列表");
            // Unlike the other two loaders, this one builds the auth header from
            // BUser.LoginUserDicsGet(CurrentUser) rather than from CurrentUser directly.
            MyResHeader result = apiPlan.GetAllPlan(new MyAuthHeader(RENNOTIA.Bll.BUser.LoginUserDicsGet(CurrentUser)), out data);
            MyLog.APIMelrorix.Print.Info("下载方法:完成获取计划列表");
            if (result.IsFail)
            {
                // The invalid user or password text is the fallback. It is replaced by the message
                // for the first failure code whenever the response lists any failures.
                string resultMessage = AppErrors.MyAccountAdd_UseOrPwdInvalid_Content;
                if (result.failures != null && result.failures.Count > 0)
                {
                    resultMessage = MyExceptionErrorCode.GetErrorMessage(result.failures[0].code);
                }
                MyLog.APIMelrorix.Print.Error("下载全部计划失败："+resultMessage);

                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, resultMessage, DialogType.WARNING, MessageBoxButtons.OK);
                // On failure nothing is added, so RB_Plans_Select sees an empty list and closes
                // the form.
                return;
            }
            if (data != null)
            {
                foreach (MPlan item in data)
                {
                    MyItem _item;
                    _item = new MyItem { Text = item.CpcPlanName, Value = item.CpcPlanId, Checked = _isChecked };
                    _listitem.Add(_item);
                }
            }
        }

        private void Select_Plans_Down()
        {
            ServiceCpcPlan apiPlan = new ServiceCpcPlan();
            List<MPlan> data = new List<MPlan>();

            MyLog.APIMelrorix.Print.Info("选择已经下载的更新:开始获取计划列表");
            MyResHeader result = apiPlan.GetAllPlan(new MyAuthHeader(CurrentUser), out data);
            MyLog.APIMelrorix.Print.Info("选择已经下载的更新:完成获取计划列表");
            if (result.IsFail)
            {
                string resultMessage = AppErrors.MyAccountAdd_UseOrPwdInvalid_Content;
                if (result.failures != null && result.failures.Count > 0)
                {
                    resultMessage = MyExceptionErrorCode.GetErrorMessage(result.failures[0].code);
                }
                MyLog.APIMelrorix.Print.Error("下载本地计划失败："+resultMessage);
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, resultMessage, DialogType.WARNING, MessageBoxButtons.OK);
                return;
            }
            if (data != null)
            {
                foreach (MPlan item in data)
                {
                    // Skips plans whose Tag is OnlineType.Add, so only plans that are not marked
                    // as added are listed.
                    if (MelrorixEnum.OnlineType.Add != item.Tag)
                    {
                        MyItem _item;
                        _item = new MyItem { Text = item.CpcPlanName, Value = item.CpcPlanId, Checked = _isChecked };
                        _listitem.Add(_item);
                    }
                }
            }
        }

        private void Select_Plans_UpdateNew()
        {
            ServiceCpcPlan apiPlan = new ServiceCpcPlan();
            List<MPlan> data = new List<MPlan>();

            MyLog.APIMelrorix.Print.Info("选择最新更新:开始获取计划列表");
            MyResHeader result = apiPlan.GetAllPlan(new MyAuthHeader(CurrentUser), out data);
            MyLog.APIMelrorix.Print.Info("选择最新更新:完成获取计划列表");
            if (result.IsFail)
            {
                string resultMessage = AppErrors.MyAccountAdd_UseOrPwdInvalid_Content;
                if (result.failures != null && result.failures.Count > 0)
                {
                    resultMessage = MyExceptionErrorCode.GetErrorMessage(result.failures[0].code);
                }
                MyLog.APIMelrorix.Print.Error("下载更新计划失败："+resultMessage);
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, resultMessage, DialogType.WARNING, MessageBoxButtons.OK);
                return;
            }
            if (data != null)
            {
                foreach (MPlan item in data)
                {
                    MyItem _item;
                    _item = new MyItem { Text = item.CpcPlanName, Value = item.CpcPlanId, Checked = _isChecked };
                    _listitem.Add(_item);
                }
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        //部分下载，选择信息
        private void button_ok_Click(object sender, EventArgs e)
        {
            this.DownInfoStart(CurrentUser);
        }

        /// <summary>
        /// Checks run in this order: user present, at least one material type, at least one plan.
        /// Only then does the download start, either directly under AutoDown or after a Yes/No
        /// confirmation.
        /// </summary>
        private void DownInfoStart(MUser aModelUser)
        {
            string downMessage = "下载操作将会更新本地数据为线上数据，请确保本地新增或修改的数据已上传，防止新数据丢失。确定要开始下载吗?";
            if (!RB_plans_all.Checked)
            {
                downMessage = "下载操作将会更新本地数据为线上数据，请确保本地新增或修改的数据已上传，防止新数据丢失。确定要开始下载吗?";
            }

            if (CurrentUser == null)//获取出用户验证信息
            {
                return;
            }

            //下载数据类型
            if (!this.cbKwd.Checked && !this.cbIdea.Checked && !this.cbExtraidea.Checked)
            {
                MyMessageDialog aDialog = new MyMessageDialog("提示", "必须选择一种物料类型！", DialogType.WARNING, MessageBoxButtons.OK);
                aDialog.ShowDialog();
                return;
            }

            //需下载的计划
            List<long> list_id = new List<long>();
            foreach (DataGridViewRow item in DGV_plans.Rows)
            {
                // The check cell is cast straight to bool. In ALL mode every row counts whether it
                // is ticked or not, and duplicate ids are added only once.
                bool isCheck = (bool)item.Cells["Column_Check"].Value;
                if (isCheck || RB_plans_all.Checked)
                {
                    long id = (long)item.Cells["Column_value"].Value;
                    if (!list_id.Contains(id))
                    {
                        list_id.Add(id);
                    }
                }
            }

            // With no plans chosen, Yes returns so the user can pick again, and No closes the
            // dialog. The second test stops the No path from going on to start a download.
            if (list_id.Count <= 0)
            {
                MyMessageDialog aDialog1 = new MyMessageDialog(AppErrors.System_Title_Pompt, AppErrors.MyDownInfo_SelDownLoadPlan_Content, DialogType.WARNING, MessageBoxButtons.YesNo);
                if (aDialog1.ShowDialog() == DialogResult.Yes)
                {
                    return;
                }
                MyTools.FormClose(this);
            }
            if (list_id.Count <= 0)
            {
                return;
            }

            //开始下载
            if (this.AutoDown == true)
            {
                DownProgressbarStat(aModelUser, list_id);
                return;
            }

            // Only the local downloaded-plans mode replaces the default warning with the shorter
            // selected-material prompt.
            if (RB_plans_down.Checked)
            {
                downMessage = "下载操作将下载所选物料，确定要下载吗?";
            }

            MyMessageDialog aDialog2 = new MyMessageDialog(AppErrors.System_Title_Ask,downMessage, DialogType.QUESTION, MessageBoxButtons.YesNo);
            // The confirmation is owned by this form's owner, because this form may still be
            // hidden when Load calls this method under AutoDown.
            if (DialogResult.Yes == aDialog2.ShowDialog(base.Owner))
            {
                DownProgressbarStat(aModelUser, list_id);
            }
        }

        private void DownProgressbarStat(MUser aModelUser, List<long> list_id)
        {
            // The dialog is hidden and repainted before its result is set. The three material
            // check boxes are copied into DataDownLoadType.
            base.Hide();
            this.Refresh();

            DataDownLoadType dataType = new DataDownLoadType();
            dataType.IsKwdDown = this.cbKwd.Checked;
            dataType.IsIdeaDown = this.cbIdea.Checked;
            dataType.IsExtraideaDown = this.cbExtraidea.Checked;

            // RB_plans_all.Checked tells the receiver whether every plan was requested or only the
            // listed ids.
            DownLoadEventArgs = new DownLoadInfoEventArgs(aModelUser, list_id, DownType, RB_plans_all.Checked, dataType);

            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void pro_FormClosed(object sender, FormClosedEventArgs e)
        {
            MyTools.FormClose(this);
        }

        //加载用户信息
        private void MyDownInfo_Load(object sender, EventArgs e)
        {
            // With no user the form opens without localized text and with no plans loaded.
            if (CurrentUser == null)
            {
                return;
            }

            this.LanguageUpdate();

            MUser tempUser = CurrentUser;
            // Prefers the session's current user object when it is the same account, then passes
            // it through LoginUserDicsGet before showing the login dialog.
            if (BUser.CurrentUser != null && BUser.CurrentUser.Useruuid == tempUser.Useruuid)
            {
                tempUser = BUser.CurrentUser;
            }

            tempUser = BUser.LoginUserDicsGet(tempUser);

            MyUserLogin myUserLogin = new MyUserLogin(tempUser);//用户验证
            DialogResult result = myUserLogin.ShowDialog(this.Owner);
            if(DialogResult.OK == result)
            {
                CurrentUser = myUserLogin.CurrentUser;
                myUserLogin.Dispose();
            }else{
                // When login is cancelled, the stored password is cleared and the dialog reports
                // Cancel.
                CurrentUser.Password = string.Empty;
                base.DialogResult = DialogResult.Cancel;
                MyTools.FormClose(this);
                return;
            }

            if (CurrentUser == null)
            {
                MyTools.FormClose(this);
                MyAccountSelect aForm = new MyAccountSelect();
                aForm.ShowDialog((MyMainForm)Owner);
            }

            // Setting Checked fires RB_Plans_Select, so the plan list is loaded here. None of the
            // radio buttons start checked, so the event always fires.
            switch (SelectType)
            {
                case MelrorixEnum.SelectType.All:
                    RB_plans_all.Checked = true;
                    break;
                case MelrorixEnum.SelectType.Update:
                    RB_plans_update.Checked = true;
                    break;
                case MelrorixEnum.SelectType.Online:
                    RB_plans_down.Checked = true;
                    break;
                default:
                    break;
            }

            // Under AutoDown the form is never shown unless loading failed or returned no plans.
            // Otherwise it is shown for manual selection.
            if (this.AutoDown && !PlanIsNull)
            {
                DownInfoStart(CurrentUser);                
            }
            else
                base.Show();
        }

        /// <summary>
        /// Writes the select-all state into every row's check cell, including in ALL mode, where
        /// the check column is read-only.
        /// </summary>
        private void checkBox_select_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in DGV_plans.Rows)
            {
                item.Cells["Column_Check"].Value = checkBox_select.Checked;
            }
        }

        private void DGV_plans_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int HeaderWidth = 0;
            if (DGV_plans.RowHeadersVisible)
            {
                HeaderWidth = dgv.RowHeadersWidth;
            }
            int x,y;
            x=dgv.Location.X;
            y=dgv.Location.Y;
            // Keeps the select-all box over the check column header. For example, with the grid at
            // (13,112) and row headers hidden, it lands at (19,117).
            checkBox_select.Location = new System.Drawing.Point(x + HeaderWidth + 6, y + 5);
        }

        private void DGV_plans_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // In ALL mode the ticks are ignored, because DownInfoStart takes every row anyway.
            if (RB_plans_all.Checked)
            {
                return;
            }
            switch (DGV_plans.Columns[e.ColumnIndex].Name)
            {
                case "Column_Check":
                    // When the clicked check cell's Value reads true, select-all is cleared with
                    // its handler detached, so clearing it does not run
                    // checkBox_select_CheckedChanged and untick every row.
                    if (Convert.ToBoolean(DGV_plans.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                    {
                        checkBox_select.CheckedChanged -= checkBox_select_CheckedChanged;
                        checkBox_select.Checked = false;
                        checkBox_select.CheckedChanged += checkBox_select_CheckedChanged;
                    }
                    break;
                default:
                    break;
            }
        }

        private void cb_checkedchanged(object sender, EventArgs e)
        {
            // If this change left all three material types unchecked, the box that was just
            // cleared is re-checked and a warning is shown. That re-check fires this handler
            // again, but at least one box is then checked, so nothing further happens.
            if (!this.cbKwd.Checked && !this.cbIdea.Checked && !this.cbExtraidea.Checked)
            {
                if ((CheckBox)sender == this.cbKwd)
                {
                    this.cbKwd.Checked = true;
                }
                else if ((CheckBox)sender == this.cbIdea)
                {
                    this.cbIdea.Checked = true;
                }
                else
                {
                    this.cbExtraidea.Checked = true;
                }
                MyMessageDialog aDialog = new MyMessageDialog("提示", "请至少选择一种物料下载！", DialogType.WARNING, MessageBoxButtons.OK);
                aDialog.ShowDialog();
            }
        }
    }
}
