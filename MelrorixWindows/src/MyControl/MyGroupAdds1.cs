/*
 * Builds the first page of a wizard that adds or updates ad groups. The user types one group per
 * line, or uses the hidden file-import controls to load a tab-separated file. GetModels turns
 * those lines into MyModel rows and checks each one with Viladate. It then looks each valid row up
 * by group name within its plan and files it into AddList, UpdateList or Errors. The host learns
 * through the NextOnCilck callback whether the page has usable input. The Load handler must run
 * first, because it builds aDbkey from the current user and fills the plan combo that the parsing
 * reads.
 */
using System;
using Melrorix.MyControl;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Model;
using Melrorix.Language;
using Melrorix.Windows.Properties;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 导入数据页面
    /// </summary>
    public class MyGroupAdds1 : UserControl
    {
        /// <summary>
        /// 导出文件的 名称 
        /// </summary>
        string SaveFileName = string.Empty;

        /// <summary>
        /// 左右切换事件
        /// </summary>
        public EventNextOnCilck NextOnCilck;

        #region Event 文本修改事件
        /// <summary>
        /// Backing delegate for the TextChanged event declared below, which hides
        /// Control.TextChanged. Subscribers that go through this type are called after edits to
        /// textBox_content, not after changes to the control's own Text. Subscribers that hold the
        /// control as a plain Control still reach the base event.
        /// </summary>
        event EventHandler pm;

        /// <summary>
        ///  添加推广组的文本更改
        /// </summary>
        public new event System.EventHandler TextChanged
        {
            add { pm += value; }
            remove { pm -= value; }
        }
        #endregion

        /// <summary>
        /// Set only in the Load handler when a current user exists; otherwise it stays null. It is
        /// passed to every BPlan and BGroup call in this class, so it must be set before GetModels
        /// or the import runs.
        /// </summary>
        private DBKey aDbkey;

        /// <summary>
        /// 帐户整体实体类
        /// </summary>
        MyGroupAdds.MyModels _iModels = null;

        /// <summary>
        /// Limit shown in the counter label: 1000 in plan mode and 10000 in name-first mode. It
        /// only changes the counter's colour; nothing here refuses lines beyond it.
        /// </summary>
        private int maxGroupsCount = 1000;

        public int MaxGroupCount
        {
            set { maxGroupsCount = value; }
            get { return maxGroupsCount; }
        }

        /// <summary>
        /// Counts raw lines, blank ones included, so it can be larger than the number of models
        /// GetModels returns. For example, "a\r\n\r\nb" gives 3 here but at most 2 models.
        /// </summary>
        public int AddGroupOut
        {
            get { return textBox_content.Lines.Length; }
        }

        /// <summary>
        /// InitializeComponent must run before LanguageUpdate, because LanguageUpdate writes to the
        /// labels that InitializeComponent creates.
        /// </summary>
        public MyGroupAdds1()
        {
            InitializeComponent();
            LanguageUpdate();
        }

        /// <summary>
        /// 语言元素
        /// </summary>
        void LanguageUpdate()
        {
            // These localized texts replace the designer's default texts.
            label_first.Text = AppLanguage.MyGroupAdds_Label_First;
            label_second.Text = AppLanguage.MyGroupAdds_Label_Second;
            Lbl_PromotionGroupTarget.Text = AppLanguage.MyGroupAdds1_Label_PromotionGroupTarget;
            Lbl_GroupTraget.Text = AppLanguage.MyGroupAdds1_Label_GroupTraget;
            Lbl_Format.Text = AppLanguage.MyGroupAdds1_Label_Format;
            Lbl_Example.Text = AppLanguage.MyGroupAdds1_Label_Example;

            RB_PromotionPlan.Text = AppLanguage.MyGroupAdds1_RadioButton_PromotionPlan;
            RB_ContainGroupName.Text = AppLanguage.MyGroupAdds1_RadioButton_ContainGroupName;

            // The template-save handler reads this name straight from AppLanguage rather than from
            // this field.
            SaveFileName = AppLanguage.MyGroupAdds1_Private_SaveFilename;
        }

        /// <summary>
        /// Builds a new group entity from a parsed model. It needs aDbkey for BGroup.NewUUID, so
        /// Load must have run. The entity starts with Status None, LocalState Succeed and Tag Add,
        /// with both timestamps set to now.
        /// </summary>
        private MGroup addModeToMGroup(MyGroupAdds.MyModel mode)
        {
            MGroup MyModelGroup = new MGroup();
            MyModelGroup.Groupuuid = BGroup.NewUUID(aDbkey);
            MyModelGroup.Planuuid = mode.Planuuid;
            MyModelGroup.CpcPlanId = mode.PlanId;
            MyModelGroup.GroupName = mode.GroupName;
            MyModelGroup.MaxPrice = mode.Price;
            MyModelGroup.Pause = mode.Pause;
            MyModelGroup.CpcPlanId = mode.PlanId;

            MyModelGroup.Status = MelrorixEnum.StatusAll.None;
            MyModelGroup.LocalState = MelrorixEnum.ErrorCode.Succeed;
            MyModelGroup.Tag = MelrorixEnum.OnlineType.Add;
            MyModelGroup.CreateTime = DateTime.Now;
            MyModelGroup.UpdateTime = DateTime.Now;

            // Derived from the plan uuid and the group name through GroupValue.
            MyModelGroup.RepeatTag = GroupValue.GetGroupRepeatTag(mode.Planuuid, mode.GroupName);

            return MyModelGroup;
        }

        /// <summary>
        /// Copies the edited fields onto an existing entity. It marks each column Changed or
        /// UnChanged by comparing the new value with its backup value. For example, a
        /// MaxPriceBackup of 1.2 with a new price of 1.5 gives Changed, and an equal price gives
        /// UnChanged. Double.Equals is exact, so any difference, even a tiny one, counts as a
        /// change.
        /// </summary>
        private MGroup updateModeToGroup(MGroup MyModelGroup, MyGroupAdds.MyModel mode)
        {
            MyModelGroup.GroupName = mode.GroupName;
            MyModelGroup.MaxPrice = mode.Price;
            MyModelGroup.Pause = mode.Pause;
            MyModelGroup.Groupuuid = mode.Groupuuid;

            if (MyModelGroup.MaxPriceBackup.Equals(MyModelGroup.MaxPrice))
            {
                MyModelGroup.MaxPriceTag = MelrorixEnum.ColumnState.UnChanged;
            }
            else
            {
                MyModelGroup.MaxPriceTag = MelrorixEnum.ColumnState.Changed;
            }

            if (MyModelGroup.PauseBackup.Equals(MyModelGroup.Pause))
            {
                MyModelGroup.PauseTag = MelrorixEnum.ColumnState.UnChanged;
            }
            else
            {
                MyModelGroup.PauseTag = MelrorixEnum.ColumnState.Changed;
            }

            // An entity already tagged Add keeps that tag, so an addition that has not been sent
            // yet is not relabelled as an update.
            if (MyModelGroup.Tag != MelrorixEnum.OnlineType.Add)
            {
                MyModelGroup.Tag = MelrorixEnum.OnlineType.Update; // 更新
            }

            // Only a failed validation writes LocalState. A success leaves whatever state the
            // entity already had.
            var _state = GroupValue.Validate(MyModelGroup);
            if (_state != MelrorixEnum.ErrorCode.Succeed)
            {
                MyModelGroup.LocalState = _state;
            }

            return MyModelGroup;
        }

        /// <summary>
        /// 获得要新增推广组的实体类
        /// </summary>
        /// <returns></returns>
        public MyGroupAdds.MyModels GetModels()
        {
            // In file-import mode it returns whatever the import button last built, which is null
            // if no import has run.
            if (radioButton_importinfo.Checked)
            {
                return _iModels;
            }
            else
            {
                MyGroupAdds.MyModels _models = new MyGroupAdds.MyModels();

                string[] tmpCon = textBox_content.Lines;
                foreach (string _aLine in tmpCon)
                {
                    // Skips empty lines and lines made only of tabs. A line of spaces is not
                    // skipped here; Viladate decides its fate.
                    if (string.IsNullOrEmpty(_aLine) || string.IsNullOrEmpty(_aLine.Replace("\t", "")))
                    {
                        continue;
                    }

                    // Fields may be separated by an ASCII comma, a full-width comma or a tab. For
                    // example, in plan mode "Flowers,x,1.234" gives group "Flowers", pause field
                    // "x" and price field "1.234".
                    string[] tmpArray = _aLine.Split(new[] { ',', '，', '\t' });

                    // getGroupMyModel reads fixed positions (plan, group, pause, price) without
                    // trimming. The trimmed fields set below overwrite its GroupName, Pause and
                    // Price whenever it set them. What survives from it in plan mode is the PlanId
                    // taken from the combo.
                    MyGroupAdds.MyModel _Model = getGroupMyModel(tmpArray);

                    // 计划名称，推广组名称
                    int index = 0;
                    if (RB_PromotionPlan.Checked)
                    {
                        MyItem _tmpMyItem =
                            comboBox_plan.SelectedItem as MyItem;
                        // With no plans loaded, SelectedItem is null and the plan fields stay
                        // empty.
                        if (_tmpMyItem != null)
                        {
                            _Model.PlanName = _tmpMyItem.Text;
                            _Model.Planuuid = _tmpMyItem.Uuid;
                        }
                    }
                    else
                    {
                        if (tmpArray.Length > 0)
                        {
                            _Model.PlanName = MyTools.ReplaceSpace(tmpArray[0].Trim());
                        }
                        index = 1;
                    }

                    if (tmpArray.Length > index)
                    {
                        _Model.GroupName = MyTools.ReplaceSpace(tmpArray[index].Trim());
                    }

                    if (tmpArray.Length > index + 1)
                    {
                        string tmpPause = tmpArray[index + 1].Trim();
                        // A row is paused only if its trimmed field equals
                        // AppSetting.GroupPauseTrueString exactly. Any other text means enabled.
                        if (AppSetting.GroupPauseTrueString == tmpPause)
                        {
                            _Model.Pause = true; // 暂停
                        }
                        else
                        {
                            _Model.Pause = false;// 启用
                        }
                    }

                    if (tmpArray.Length > index + 2)
                    {
                        string tmpPrice = tmpArray[index + 2].Trim();
                        // The price is rounded to two decimals, so "1.234" becomes 1.23.
                        _Model.Price = Math.Round(MyTools.MyToDouble(tmpPrice, 0), 2);
                    }

                    // Viladate sets IsTrue. Rows that fail go to Errors without any database
                    // lookup.
                    _Model.Viladate();

                    if (_Model.IsTrue)
                    {
                        // In name-first mode Planuuid is still empty, so the plan is found by name
                        // and the first match is used. If no plan matches, Planuuid stays empty
                        // and the group lookup below runs with it.
                        if (string.IsNullOrEmpty(_Model.Planuuid))
                        {
                            List<MPlan> tmpPlans = BPlan.GetPlansByName(aDbkey, new string[] { _Model.PlanName });
                            if (tmpPlans != null && tmpPlans.Count > 0)
                            {
                                _Model.Planuuid = tmpPlans[0].Planuuid;
                                _Model.PlanId = tmpPlans[0].CpcPlanId;
                            }
                        }

                        // Collects the distinct plan names of valid rows, in the order they first
                        // appear.
                        if (!_models.PlanNames.Contains(_Model.PlanName))
                        {
                            _models.PlanNames.Add(_Model.PlanName);
                        }


                        // Only stored groups are searched, not earlier lines. Two lines naming the
                        // same new group therefore both go to AddList. For an existing group, the
                        // first match's uuid is kept for the update.
                        List<MGroup> tmpGroups = BGroup.GetGroupsByName(aDbkey, new string[] { _Model.GroupName }, _Model.Planuuid);
                        if (tmpGroups != null && tmpGroups.Count > 0)
                        // 有更新列表
                        {
                            _Model.IsUpdate = true;
                            _Model.Groupuuid = tmpGroups[0].Groupuuid;
                            _models.UpdateList.Add(_Model);
                        }
                        else // 新增
                        {
                            _Model.IsUpdate = false;
                            _models.AddList.Add(_Model);
                        }
                    }
                    else
                    {
                        _models.Errors.Add(_Model);
                    }
                }

                return _models;
            }
        }

        /// <summary>
        /// Returns early when no user is logged in. aDbkey then stays null and the combo stays
        /// empty.
        /// </summary>
        private void MyGroupAdds_Load(object sender, EventArgs e)
        {
            if (BUser.CurrentUser == null)
            {
                return;
            }
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };

            // 获得所有计划
            List<MPlan> tmpPlans = BPlan.GetPlanByAccountuuid(aDbkey, BUser.CurrentUser.Useruuid);
            string currentID;
            // currentID only serves as the comparison key in the loop below. If it matches no
            // loaded plan, the fallback after the loop selects a plan instead.
            if (BPlan.CurrentPlan != null)
            {
                currentID = BPlan.CurrentPlan.Planuuid;
            }
            else
            {
                currentID = BPlan.NewUUID(aDbkey);
            }
            foreach (var item in tmpPlans)
            {
                // Value holds CpcPlanId; getGroupMyModel later converts it to Int64 as the model's
                // PlanId.
                MyItem tmpMIplan = new MyItem { Uuid = item.Planuuid, Value = item.CpcPlanId, Text = item.CpcPlanName };
                comboBox_plan.Items.Add(tmpMIplan);
                if (item.Planuuid == currentID)
                {
                    comboBox_plan.SelectedItem = tmpMIplan;
                }
            }

            // On a DropDownList combo, setting Text selects the item whose display text matches.
            // The first plan is selected only if MyItem's ToString gives that text.
            if (comboBox_plan.SelectedItem == null && comboBox_plan.Items.Count > 0)
            {
                comboBox_plan.Text = comboBox_plan.Items[0].ToString();
            }

            UpdateGroupsCount();
        }

        /// <summary>
        /// Plan mode: the plan comes from the combo, and the format hint shows group, pause and
        /// price fields.
        /// </summary>
        private void RB_PromotionPlan_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_PromotionPlan.Checked)
            {
                comboBox_plan.Enabled = true;

                Lbl_Format.Text = AppLanguage.MyGroupAdds1_Label_Format;
                Lbl_Example.Text = AppLanguage.MyGroupAdds1_Label_Example;
                MaxGroupCount = 1000;
                UpdateGroupsCount();
            }
        }

        /// <summary>
        /// Name-first mode: the combo is disabled because each line carries its own plan name in
        /// the first field.
        /// </summary>
        private void RB_ContainGroupName_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_ContainGroupName.Checked)
            {
                comboBox_plan.Enabled = false;

                Lbl_Format.Text = AppLanguage.MyGroupAdds1_Label_Format1;
                Lbl_Example.Text = AppLanguage.MyGroupAdds1_Label_Example1;
                MaxGroupCount = 10000;
                UpdateGroupsCount();
            }
        }

        /// <summary>
        /// Switches to typed input: the text box is enabled and both file buttons are disabled.
        /// </summary>
        private void radioButton_inputinfo_CheckedChanged(object sender, EventArgs e)
        {
            textBox_content.Enabled = true;
            myButton_file.Enabled = false;
            myButton_file.Cursor = Cursors.Default;
            myButton_import.Enabled = false;
            myButton_import.Cursor = Cursors.Default;
        }

        /// <summary>
        /// CheckedChanged fires when the button is checked and when it is unchecked, and this
        /// handler applies the import layout without testing Checked. NextOnCilck is called without
        /// a null check, so the host must assign it first.
        /// </summary>
        private void radioButton_importinfo_CheckedChanged(object sender, EventArgs e)
        {
            textBox_content.Enabled = false;
            myButton_file.Enabled = true;
            myButton_file.Cursor = Cursors.Hand;
            myButton_import.Enabled = true;
            myButton_import.Cursor = Cursors.Hand;

            NextOnCilck(false);
        }

        /// <summary>
        /// No file filter is set, so any file can be chosen; the import reads it as UTF-16 text.
        /// </summary>
        private void myButton_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDlg = new OpenFileDialog();

            if (DialogResult.OK == FileDlg.ShowDialog(this))
            {
                textBox_file.Text = FileDlg.FileName;
            }
        }

        /// <summary>
        /// Writes a one-line header of four tab-separated column titles in UTF-16
        /// (Encoding.Unicode). The import reads files with the same encoding and skips the first
        /// line. Dots in the suggested name become full-width dots, so the dialog does not treat
        /// part of the localized name as an extension.
        /// </summary>
        private void linkLabel_down_template_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = @"csv file(*.csv)|*.csv";
            saveFileDialog.Title = @"Save a csv file";
            saveFileDialog.FileName = AppLanguage.MyGroupAdds1_Private_SaveFilename;
            saveFileDialog.FileName = saveFileDialog.FileName.Replace(".", "．");
            saveFileDialog.AddExtension = true;
            if (DialogResult.OK == saveFileDialog.ShowDialog(this))
            {
                string newFilePath = saveFileDialog.FileName;

                using (
                    StreamWriter sw = new StreamWriter(newFilePath, false, Encoding.Unicode))
                {
                    StringBuilder sbline = new StringBuilder();
                    sbline.Append(AppLanguage.MyGroupAdds2_DGV_C_PlanName + "\t");
                    sbline.Append(AppLanguage.MyGroupAdds2_DGV_C_GroupName + "\t");
                    sbline.Append(AppLanguage.MyGroupAdds2_DGV_C_pause + "\t");
                    sbline.Append(AppLanguage.MyGroupAdds2_DGV_C_Price + "\t");
                    sw.Write(sbline.ToString());
                    // This dialog is shown inside the using block, so the writer is flushed and
                    // closed only after the user dismisses it.
                    MyMessageDialog aDlg = new MyMessageDialog(AppErrors.System_Title_Pompt, AppErrors.MyGroupAdds1_TemplateSave, DialogType.WARNING);
                    aDlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The file path is imported as UTF-16 lines. Each line is split on tabs only and read by
        /// getGroupMyModel's fixed positions, with no trimming and no price rounding. In plan mode
        /// the first column is ignored in favour of the combo's plan.
        /// </summary>
        private void myButton_import_Click(object sender, EventArgs e)
        {
            try
            {
                // The next step is disabled first and enabled again only when at least one row has
                // been read.
                NextOnCilck(false);
                var filePath = textBox_file.Text.Trim();

                if (string.IsNullOrEmpty(filePath))
                {
                    MyMessageDialog aDlg = new MyMessageDialog(AppErrors.System_Title_Pompt, AppErrors.MyGroupAdds1_SelectTemplateFile, DialogType.WARNING);
                    aDlg.ShowDialog();
                    return;
                }

                int rows = 0;

                // A new result set is built for each import. If an exception interrupts the loop,
                // _iModels keeps the rows read so far.
                _iModels = new MyGroupAdds.MyModels();
                _iModels.AddList = new List<MyGroupAdds.MyModel>();
                _iModels.UpdateList = new List<MyGroupAdds.MyModel>();
                _iModels.Errors = new List<MyGroupAdds.MyModel>();

                var strline = File.ReadAllLines(filePath, Encoding.Unicode);

                foreach (var strLine in strline)
                {
                    rows++;
                    // rows counts from 1, so the first line, the template header, is always
                    // skipped.
                    if (rows == 1 || string.IsNullOrEmpty(strLine)) // 第一行不认读
                    {
                        continue;
                    }

                    var tmpArr = strLine.Split(new[] { '\t' });

                    MyGroupAdds.MyModel _Model = getGroupMyModel(tmpArr);

                    _Model.Viladate();

                    if (_Model.IsTrue)
                    {
                        // Unlike the typed path, this path looks up no plan by name and fills no
                        // PlanNames. In name-first mode the group lookup therefore runs with
                        // whatever Planuuid getGroupMyModel left, which it never sets in that
                        // mode.
                        List<MGroup> tmpGroups = BGroup.GetGroupsByName(aDbkey, new[] { _Model.GroupName }, _Model.Planuuid);
                        if (tmpGroups != null && tmpGroups.Count > 0)
                        // 有更新列表
                        {
                            _Model.IsUpdate = true;
                            _Model.Groupuuid = tmpGroups[0].Groupuuid;
                            _iModels.UpdateList.Add(_Model);
                        }
                        else // 新增
                        {
                            _Model.IsUpdate = false;
                            _iModels.AddList.Add(_Model);
                        }
                    }
                    else
                    {
                        _iModels.Errors.Add(_Model);
                    }
                }

                // A file whose rows are all invalid still enables the next step, so those errors
                // can be shown.
                if (_iModels.AddList.Count > 0 || _iModels.Errors.Count > 0 || _iModels.UpdateList.Count > 0)
                {
                    NextOnCilck(true);
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing file, a read error or a failed lookup, ends in
                // this single fixed message.
                MyMessageDialog aDlg = new MyMessageDialog("提示", "导入失败", DialogType.WARNING, MessageBoxButtons.OK);
                aDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Maps split fields by fixed position: plan name, group name, pause flag, price. Missing
        /// positions keep the MyModel defaults.
        /// </summary>
        private MyGroupAdds.MyModel getGroupMyModel(string[] values)
        {
            MyGroupAdds.MyModel model = new MyGroupAdds.MyModel();

            if (RB_PromotionPlan.Checked)
            {
                MyItem _tmpMyItem = comboBox_plan.SelectedItem as MyItem;
                if (_tmpMyItem != null)
                {
                    model.PlanName = _tmpMyItem.Text;
                    model.Planuuid = _tmpMyItem.Uuid;
                    // PlanId is the combo item's CpcPlanId converted with MyTools.MyToInt64.
                    model.PlanId = MyTools.MyToInt64(_tmpMyItem.Value);
                }
            }
            else if (values.Length > 0)
            {
                model.PlanName = values[0];
            }

            if (values.Length > 1)
            {
                model.GroupName = values[1];
            }

            if (values.Length > 2)
            {
                var tmpPause = values[2];
                if (AppSetting.GroupPauseTrueString == tmpPause)
                {
                    model.Pause = true; // 暂停
                }
                else
                {
                    model.Pause = false;// 启用
                }
            }

            if (values.Length > 3)
            {
                var tmpPrice = values[3];
                model.Price = MyTools.MyToDouble(tmpPrice, 0);
            }
            return model;
        }

        private void textBox_content_TextChanged(object sender, EventArgs e)
        {
            // The next step is allowed only when the box holds something other than whitespace.
            // This does not check that the lines are valid.
            if (string.IsNullOrEmpty(textBox_content.Text.Trim()))
            {
                NextOnCilck(false);
            }
            else
            {
                NextOnCilck(true);
            }
            UpdateGroupsCount();

            // Outside subscribers are called last, after the callback and the counter update, with
            // the text box's own EventArgs.
            if (pm != null)
                pm(this, e);
        }

        private void textBox_content_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all the text. The cast expects sender to be a TextBox; the handler is
            // wired only to textBox_content.
            if (e.Control && e.KeyCode == Keys.A)
            {
                TextBox tb = sender as TextBox;
                tb.SelectAll();
            }
        }

        /// <summary>
        /// 更新推广组数量
        /// </summary>
        private void UpdateGroupsCount()
        {
            // Shows "lines/max". For example, 1001 lines against a limit of 1000 gives "1001/1000"
            // in red, and 1000 lines gives dark green.
            lbMaxCount.Text = string.Format("{0}/{1}", textBox_content.Lines.Length, maxGroupsCount);
            lbMaxCount.ForeColor = (textBox_content.Lines.Length <= maxGroupsCount) ? Color.DarkGreen : Color.Red;

            // The tip repeats the current limit and is rebuilt whenever the mode or the text
            // changes.
            lbMaxCountTip.Text = string.Format("（每次最多添加{0}条）", maxGroupsCount);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose; base.Dispose then handles the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbMaxCount = new System.Windows.Forms.Label();
            this.lbMaxCountTip = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboBox_plan = new Melrorix.MyControl.MyComboBox();
            this.RB_PromotionPlan = new System.Windows.Forms.RadioButton();
            this.RB_ContainGroupName = new System.Windows.Forms.RadioButton();
            this.panel_content = new System.Windows.Forms.Panel();
            this.groupBox_content = new System.Windows.Forms.GroupBox();
            this.textBox_content = new Melrorix.MyControl.MyBaseTextBox();
            this.Lbl_Example = new System.Windows.Forms.Label();
            this.Lbl_Format = new System.Windows.Forms.Label();
            this.label_message1 = new System.Windows.Forms.Label();
            this.myButton_import = new Melrorix.MyControl.MyButton();
            this.myButton_file = new Melrorix.MyControl.MyButton();
            this.textBox_file = new Melrorix.MyControl.MyBaseTextBox();
            this.linkLabel_down_template = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton_importinfo = new System.Windows.Forms.RadioButton();
            this.Lbl_GroupTraget = new System.Windows.Forms.Label();
            this.Lbl_PromotionGroupTarget = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.label_second = new System.Windows.Forms.Label();
            this.label_first = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_content.SuspendLayout();
            this.groupBox_content.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel_content);
            this.panel2.Controls.Add(this.Lbl_GroupTraget);
            this.panel2.Controls.Add(this.Lbl_PromotionGroupTarget);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(428, 411);
            this.panel2.TabIndex = 12;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.lbMaxCount);
            this.flowLayoutPanel1.Controls.Add(this.lbMaxCountTip);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(267, 390);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 17);
            this.flowLayoutPanel1.TabIndex = 35;
            // 
            // lbMaxCount
            // 
            this.lbMaxCount.AutoSize = true;
            this.lbMaxCount.ForeColor = System.Drawing.Color.Green;
            this.lbMaxCount.Location = new System.Drawing.Point(3, 0);
            this.lbMaxCount.Name = "lbMaxCount";
            this.lbMaxCount.Size = new System.Drawing.Size(23, 12);
            this.lbMaxCount.TabIndex = 31;
            this.lbMaxCount.Text = "0/0";
            // 
            // lbMaxCountTip
            // 
            this.lbMaxCountTip.AutoSize = true;
            this.lbMaxCountTip.Location = new System.Drawing.Point(32, 0);
            this.lbMaxCountTip.Name = "lbMaxCountTip";
            this.lbMaxCountTip.Size = new System.Drawing.Size(125, 12);
            this.lbMaxCountTip.TabIndex = 34;
            this.lbMaxCountTip.Text = "（每次最多添加{}条）";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.comboBox_plan);
            this.panel3.Controls.Add(this.RB_PromotionPlan);
            this.panel3.Controls.Add(this.RB_ContainGroupName);
            this.panel3.Location = new System.Drawing.Point(15, 38);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(398, 60);
            this.panel3.TabIndex = 17;
            // 
            // comboBox_plan
            // 
            this.comboBox_plan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBox_plan.DropDownHeight = 20;
            this.comboBox_plan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_plan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_plan.ForeColor = System.Drawing.Color.Black;
            this.comboBox_plan.FormattingEnabled = true;
            this.comboBox_plan.IntegralHeight = false;
            this.comboBox_plan.ItemHeight = 16;
            this.comboBox_plan.Location = new System.Drawing.Point(89, 5);
            this.comboBox_plan.Name = "comboBox_plan";
            this.comboBox_plan.Size = new System.Drawing.Size(145, 22);
            this.comboBox_plan.TabIndex = 11;
            // 
            // RB_PromotionPlan
            // 
            this.RB_PromotionPlan.Checked = true;
            this.RB_PromotionPlan.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RB_PromotionPlan.Location = new System.Drawing.Point(0, 7);
            this.RB_PromotionPlan.Name = "RB_PromotionPlan";
            this.RB_PromotionPlan.Size = new System.Drawing.Size(90, 17);
            this.RB_PromotionPlan.TabIndex = 13;
            this.RB_PromotionPlan.TabStop = true;
            this.RB_PromotionPlan.Text = "推广计划：";
            this.RB_PromotionPlan.UseVisualStyleBackColor = true;
            this.RB_PromotionPlan.CheckedChanged += new System.EventHandler(this.RB_PromotionPlan_CheckedChanged);
            // 
            // RB_ContainGroupName
            // 
            this.RB_ContainGroupName.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RB_ContainGroupName.Location = new System.Drawing.Point(0, 30);
            this.RB_ContainGroupName.Name = "RB_ContainGroupName";
            this.RB_ContainGroupName.Size = new System.Drawing.Size(260, 18);
            this.RB_ContainGroupName.TabIndex = 13;
            this.RB_ContainGroupName.Text = "输入信息包含推广组名称（第一项）";
            this.RB_ContainGroupName.UseVisualStyleBackColor = true;
            this.RB_ContainGroupName.CheckedChanged += new System.EventHandler(this.RB_ContainGroupName_CheckedChanged);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.groupBox_content);
            this.panel_content.Controls.Add(this.myButton_import);
            this.panel_content.Controls.Add(this.myButton_file);
            this.panel_content.Controls.Add(this.textBox_file);
            this.panel_content.Controls.Add(this.linkLabel_down_template);
            this.panel_content.Controls.Add(this.label2);
            this.panel_content.Controls.Add(this.radioButton_importinfo);
            this.panel_content.Location = new System.Drawing.Point(15, 121);
            this.panel_content.Margin = new System.Windows.Forms.Padding(0);
            this.panel_content.Name = "panel_content";
            this.panel_content.Size = new System.Drawing.Size(398, 266);
            this.panel_content.TabIndex = 16;
            // 
            // groupBox_content
            // 
            this.groupBox_content.Controls.Add(this.textBox_content);
            this.groupBox_content.Controls.Add(this.Lbl_Example);
            this.groupBox_content.Controls.Add(this.Lbl_Format);
            this.groupBox_content.Controls.Add(this.label_message1);
            this.groupBox_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_content.Location = new System.Drawing.Point(0, 0);
            this.groupBox_content.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_content.Name = "groupBox_content";
            this.groupBox_content.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox_content.Size = new System.Drawing.Size(398, 266);
            this.groupBox_content.TabIndex = 17;
            this.groupBox_content.TabStop = false;
            // 
            // textBox_content
            // 
            this.textBox_content.AcceptsTab = true;
            this.textBox_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_content.Location = new System.Drawing.Point(0, 84);
            this.textBox_content.MaxLength = 0;
            this.textBox_content.Multiline = true;
            this.textBox_content.Name = "textBox_content";
            this.textBox_content.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_content.Size = new System.Drawing.Size(398, 182);
            this.textBox_content.TabIndex = 16;
            this.textBox_content.TextChanged += new System.EventHandler(this.textBox_content_TextChanged);
            this.textBox_content.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_content_KeyDown);
            // 
            // Lbl_Example
            // 
            this.Lbl_Example.AutoSize = true;
            this.Lbl_Example.Dock = System.Windows.Forms.DockStyle.Top;
            this.Lbl_Example.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Lbl_Example.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            this.Lbl_Example.Location = new System.Drawing.Point(0, 64);
            this.Lbl_Example.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.Lbl_Example.Name = "Lbl_Example";
            this.Lbl_Example.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Lbl_Example.Size = new System.Drawing.Size(119, 20);
            this.Lbl_Example.TabIndex = 1;
            this.Lbl_Example.Text = "例如：鲜花,启用,1.2";
            this.Lbl_Example.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_Format
            // 
            this.Lbl_Format.AutoSize = true;
            this.Lbl_Format.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Format.Dock = System.Windows.Forms.DockStyle.Top;
            this.Lbl_Format.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Lbl_Format.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            this.Lbl_Format.Location = new System.Drawing.Point(0, 44);
            this.Lbl_Format.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_Format.Name = "Lbl_Format";
            this.Lbl_Format.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Lbl_Format.Size = new System.Drawing.Size(413, 20);
            this.Lbl_Format.TabIndex = 0;
            this.Lbl_Format.Text = "格式：推广计划名称（必填）,推广组名称（必填）,启用/暂停,出价（必填）";
            this.Lbl_Format.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_message1
            // 
            this.label_message1.AutoSize = true;
            this.label_message1.BackColor = System.Drawing.Color.Transparent;
            this.label_message1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_message1.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_message1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label_message1.Location = new System.Drawing.Point(0, 14);
            this.label_message1.Name = "label_message1";
            this.label_message1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.label_message1.Size = new System.Drawing.Size(379, 30);
            this.label_message1.TabIndex = 17;
            this.label_message1.Text = "请按照以下格式每行输入一个推广组信息，各字段用Tab键或英文\r\n逗号隔开，也可从Excel复制并粘贴。";
            this.label_message1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myButton_import
            // 
            this.myButton_import.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton_import.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton_import.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_import.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myButton_import.Image = global::Melrorix.Windows.Properties.Resources.import;
            this.myButton_import.Location = new System.Drawing.Point(324, 233);
            this.myButton_import.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton_import.Name = "myButton_import";
            this.myButton_import.Size = new System.Drawing.Size(62, 22);
            this.myButton_import.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_import.TabIndex = 22;
            this.myButton_import.Text = "导入";
            this.myButton_import.UseVisualStyleBackColor = true;
            this.myButton_import.Visible = false;
            this.myButton_import.Click += new System.EventHandler(this.myButton_import_Click);
            // 
            // myButton_file
            // 
            this.myButton_file.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton_file.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton_file.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_file.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myButton_file.Image = global::Melrorix.Windows.Properties.Resources.file;
            this.myButton_file.Location = new System.Drawing.Point(254, 233);
            this.myButton_file.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton_file.Name = "myButton_file";
            this.myButton_file.Size = new System.Drawing.Size(62, 22);
            this.myButton_file.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_file.TabIndex = 22;
            this.myButton_file.Text = "浏览";
            this.myButton_file.UseVisualStyleBackColor = true;
            this.myButton_file.Visible = false;
            this.myButton_file.Click += new System.EventHandler(this.myButton_file_Click);
            // 
            // textBox_file
            // 
            this.textBox_file.BackColor = System.Drawing.Color.White;
            this.textBox_file.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox_file.Location = new System.Drawing.Point(21, 234);
            this.textBox_file.Name = "textBox_file";
            this.textBox_file.ReadOnly = true;
            this.textBox_file.Size = new System.Drawing.Size(228, 21);
            this.textBox_file.TabIndex = 21;
            this.textBox_file.Visible = false;
            // 
            // linkLabel_down_template
            // 
            this.linkLabel_down_template.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel_down_template.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(108)))), ((int)(((byte)(174)))));
            this.linkLabel_down_template.Location = new System.Drawing.Point(86, 212);
            this.linkLabel_down_template.Name = "linkLabel_down_template";
            this.linkLabel_down_template.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_down_template.TabIndex = 20;
            this.linkLabel_down_template.TabStop = true;
            this.linkLabel_down_template.Text = "下载模板";
            this.linkLabel_down_template.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(108)))), ((int)(((byte)(174)))));
            this.linkLabel_down_template.Visible = false;
            this.linkLabel_down_template.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_down_template_LinkClicked);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "导入文件";
            this.label2.Visible = false;
            // 
            // radioButton_importinfo
            // 
            this.radioButton_importinfo.Location = new System.Drawing.Point(7, 188);
            this.radioButton_importinfo.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton_importinfo.Name = "radioButton_importinfo";
            this.radioButton_importinfo.Size = new System.Drawing.Size(245, 16);
            this.radioButton_importinfo.TabIndex = 18;
            this.radioButton_importinfo.TabStop = true;
            this.radioButton_importinfo.Text = "导入推广组信息（超过1万条选择此方式）";
            this.radioButton_importinfo.UseVisualStyleBackColor = true;
            this.radioButton_importinfo.Visible = false;
            this.radioButton_importinfo.CheckedChanged += new System.EventHandler(this.radioButton_importinfo_CheckedChanged);
            // 
            // Lbl_GroupTraget
            // 
            this.Lbl_GroupTraget.AutoSize = true;
            this.Lbl_GroupTraget.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Lbl_GroupTraget.Location = new System.Drawing.Point(12, 108);
            this.Lbl_GroupTraget.Name = "Lbl_GroupTraget";
            this.Lbl_GroupTraget.Size = new System.Drawing.Size(77, 13);
            this.Lbl_GroupTraget.TabIndex = 9;
            this.Lbl_GroupTraget.Text = "推广组信息";
            this.Lbl_GroupTraget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_PromotionGroupTarget
            // 
            this.Lbl_PromotionGroupTarget.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Lbl_PromotionGroupTarget.Location = new System.Drawing.Point(13, 17);
            this.Lbl_PromotionGroupTarget.Name = "Lbl_PromotionGroupTarget";
            this.Lbl_PromotionGroupTarget.Size = new System.Drawing.Size(77, 13);
            this.Lbl_PromotionGroupTarget.TabIndex = 9;
            this.Lbl_PromotionGroupTarget.Text = "推广组目标";
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.label_second);
            this.panel_top.Controls.Add(this.label_first);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(428, 47);
            this.panel_top.TabIndex = 11;
            // 
            // label_second
            // 
            this.label_second.BackColor = System.Drawing.SystemColors.Control;
            this.label_second.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_second.ForeColor = System.Drawing.Color.White;
            this.label_second.Image = global::Melrorix.Windows.Properties.Resources.Second_page2;
            this.label_second.Location = new System.Drawing.Point(132, 14);
            this.label_second.Name = "label_second";
            this.label_second.Size = new System.Drawing.Size(112, 29);
            this.label_second.TabIndex = 2;
            this.label_second.Text = "2.验证数据";
            this.label_second.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_first
            // 
            this.label_first.BackColor = System.Drawing.Color.Transparent;
            this.label_first.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_first.ForeColor = System.Drawing.Color.White;
            this.label_first.Image = global::Melrorix.Windows.Properties.Resources.first_page;
            this.label_first.Location = new System.Drawing.Point(10, 14);
            this.label_first.Name = "label_first";
            this.label_first.Size = new System.Drawing.Size(112, 29);
            this.label_first.TabIndex = 1;
            this.label_first.Text = "1.输入内容";
            this.label_first.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MyGroupAdds1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_top);
            this.Name = "MyGroupAdds1";
            this.Size = new System.Drawing.Size(428, 458);
            this.Load += new System.EventHandler(this.MyGroupAdds_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel_content.ResumeLayout(false);
            this.panel_content.PerformLayout();
            this.groupBox_content.ResumeLayout(false);
            this.groupBox_content.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton RB_ContainGroupName;
        private System.Windows.Forms.RadioButton RB_PromotionPlan;
        private Melrorix.MyControl.MyComboBox comboBox_plan;
        private System.Windows.Forms.Label Lbl_GroupTraget;
        private System.Windows.Forms.Label Lbl_PromotionGroupTarget;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label label_first;
        private System.Windows.Forms.Label label_second;
        private System.Windows.Forms.Panel panel_content;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// This radio button and the file controls are created with Visible false. GetModels
        /// returns _iModels only while this button is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_importinfo;
        private System.Windows.Forms.LinkLabel linkLabel_down_template;
        private System.Windows.Forms.Label label2;
        private Melrorix.MyControl.MyBaseTextBox textBox_file;
        private Melrorix.MyControl.MyButton myButton_import;
        private Melrorix.MyControl.MyButton myButton_file;
        private System.Windows.Forms.GroupBox groupBox_content;
        /// <summary>
        /// Public, so code outside this class can read or replace the entered lines. AddGroupOut,
        /// the counter and GetModels all read its Lines.
        /// </summary>
        public Melrorix.MyControl.MyBaseTextBox textBox_content;
        private System.Windows.Forms.Label Lbl_Example;
        private System.Windows.Forms.Label Lbl_Format;
        private System.Windows.Forms.Label label_message1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbMaxCount;
        private System.Windows.Forms.Label lbMaxCountTip;
        #endregion

        /// <summary>
        /// The flag tells the host whether the wizard may move on. It is true after an edit that
        /// leaves non-whitespace text, or after an import that produced rows. It is false when
        /// importing starts or when the text is cleared.
        /// </summary>
        public delegate void EventNextOnCilck(bool next);
    }
}
