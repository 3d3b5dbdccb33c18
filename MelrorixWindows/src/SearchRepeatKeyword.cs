/*
 * Edits the duplicate-keyword search settings held in MyApplication.SearchModel: the match method,
 * the scope in which repeats are sought, and whether keywords under deleted or paused plans and
 * groups are hidden. On Load the stored settings are copied onto the radio buttons and check
 * boxes. On OK the selections are written back, the dialog result becomes OK and the form closes.
 * Cancel closes without writing anything, so the result stays at the Cancel value set in the
 * constructor.
 */
using System;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Language;
using RENNOTIA.Common;

namespace Melrorix.Windows
{
    public partial class SearchRepeatKeyword : MyDialogForm
    {
        /// <summary>
        /// Static, so the value is shared by every instance of the dialog; the constructor fills it
        /// from the SameMatch radio button's Tag, "SameMatch".
        /// </summary>
        private static string matchMethod = string.Empty;
        private static string matchPosition = string.Empty;
        public SearchRepeatKeyword()
        {
            InitializeComponent();
            matchMethod = radioButton_SameMatch.Tag.ToString();
            matchPosition = radioButton_SamePlan.Tag.ToString();
            // Must run after InitializeComponent because it sets the Text of controls that method
            // creates; the localized strings replace the designer's Chinese defaults.
            LanguageUpdate();
            // Preset to Cancel so that only the OK handler, which sets OK before closing, reports
            // that the settings were applied.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 语言更新
        /// </summary>
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.SearchRepeatKeyword_Head;
            label_Desc.Text = AppLanguage.SearchRepeatKeyword_Label_Desc;
            label_MatchMethod.Text = AppLanguage.SearchRepeatKeyword_Label_MatchMethod;
            label_RepeatPosition.Text = AppLanguage.SearchRepeatKeyword_Label_RepeatPosition;
            label_NotDisplayKeyword.Text = AppLanguage.SearchRepeatKeyword_Label_NotDisplayKeyword;
            radioButton_SameMatch.Text = AppLanguage.SearchRepeatKeyword_RadioButton_SameMatch;
            radioButton_DifferentMatch.Text = AppLanguage.SearchRepeatKeyword_RadioButton_DifferentMatch;
            radioButton_SameGroup.Text = AppLanguage.SearchRepeatKeyword_RadioButton_SameGroup;
            radioButton_SamePlan.Text = AppLanguage.SearchRepeatKeyword_RadioButton_SamePlan;
            radioButton_TotalAccount.Text = AppLanguage.SearchRepeatKeyword_RadioButton_TotalAccount;
            checkBox_Deleted.Text = AppLanguage.SearchRepeatKeyword_CheckBox_Deleted;
            checkBox_Paused.Text = AppLanguage.SearchRepeatKeyword_CheckBox_Paused;
            btn_Ok.Text = AppLanguage.System_Button_Ok;
            btn_Cancel.Text = AppLanguage.System_Button_Cancel;
        }

        private void SearchRepeatKeyword_Load(object sender, EventArgs e)
        {
            // An unlisted Matching value leaves the designer default, SameMatch, checked; checking
            // one radio button clears the other in the same panel.
            switch (MyApplication.SearchModel.Matching)
            {
                case RENNOTIA.Model.MelrorixEnum.SearchMatching.Equal:
                    radioButton_SameMatch.Checked = true;
                    break;
                case RENNOTIA.Model.MelrorixEnum.SearchMatching.Disaffinity:
                    radioButton_DifferentMatch.Checked = true;
                    break;
            }
            // An unlisted Repeat value likewise leaves the designer default, SamePlan, checked.
            switch (MyApplication.SearchModel.Repeat)
            {
                case RENNOTIA.Model.MelrorixEnum.SearchRepeat.Account:
                    radioButton_TotalAccount.Checked = true;
                    break;
                case RENNOTIA.Model.MelrorixEnum.SearchRepeat.Plan:
                    radioButton_SamePlan.Checked = true;
                    break;
                case RENNOTIA.Model.MelrorixEnum.SearchRepeat.Group:
                    radioButton_SameGroup.Checked = true;
                    break;
            }
            checkBox_Deleted.Checked = MyApplication.SearchModel.Delete;
            checkBox_Paused.Checked = MyApplication.SearchModel.Pause;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            RENNOTIA.Common.MyTools.FormClose(this);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // isChange turns true at the first setting whose new value differs from the stored
            // one; after that, later comparisons are skipped but every value is still written.
            // Each comparison must read SearchModel before the next assignment overwrites it, or
            // it would always find the two equal. Example: stored Equal and Plan, with SameMatch
            // and SameGroup chosen, gives false after the match check and true at the Group check.
            bool isChange = false;
            if (radioButton_SameMatch.Checked)
            {
                isChange = !(MyApplication.SearchModel.Matching == RENNOTIA.Model.MelrorixEnum.SearchMatching.Equal);
                MyApplication.SearchModel.Matching = RENNOTIA.Model.MelrorixEnum.SearchMatching.Equal;
            }
            else
            {
                // Any state other than SameMatch checked is taken as DifferentMatch.
                isChange = !(MyApplication.SearchModel.Matching == RENNOTIA.Model.MelrorixEnum.SearchMatching.Disaffinity);
                MyApplication.SearchModel.Matching = RENNOTIA.Model.MelrorixEnum.SearchMatching.Disaffinity;
            }
            if (radioButton_SameGroup.Checked)
            {
                if (!isChange)
                {
                    isChange = !(MyApplication.SearchModel.Repeat == RENNOTIA.Model.MelrorixEnum.SearchRepeat.Group);
                }
                MyApplication.SearchModel.Repeat = RENNOTIA.Model.MelrorixEnum.SearchRepeat.Group;
            }
            else if (radioButton_SamePlan.Checked)
            {
                if (!isChange)
                {
                    isChange = !(MyApplication.SearchModel.Repeat == RENNOTIA.Model.MelrorixEnum.SearchRepeat.Plan);
                }
                MyApplication.SearchModel.Repeat = RENNOTIA.Model.MelrorixEnum.SearchRepeat.Plan;
            }
            else
            {
                // Reached when neither Group nor Plan is checked, which maps to the whole-account
                // scope.
                if (!isChange)
                {
                    isChange = !(MyApplication.SearchModel.Repeat == RENNOTIA.Model.MelrorixEnum.SearchRepeat.Account);
                }
                MyApplication.SearchModel.Repeat = RENNOTIA.Model.MelrorixEnum.SearchRepeat.Account;
            }
            if (!isChange)
            {
                isChange = !(MyApplication.SearchModel.Delete == checkBox_Deleted.Checked);
            }
            MyApplication.SearchModel.Delete = checkBox_Deleted.Checked;
            if (!isChange)
            {
                isChange = !(MyApplication.SearchModel.Pause == checkBox_Paused.Checked);
            }
            MyApplication.SearchModel.Pause = checkBox_Paused.Checked;
            // Set only after all four settings have been saved back, just before the form closes.
            this.DialogResult = DialogResult.OK;
            RENNOTIA.Common.MyTools.FormClose(this);
        }
    }
}
