/*
 * Lets the user edit negative keywords already selected across one or more plans, either by
 * setting one new word and type for the whole selection or by find-and-replace inside the selected
 * words. Both constructor tables are turned into dictionaries keyed by plan uuid that map each
 * word to a bool; the code treats true as a plain negative word and false as an exact one, as
 * ReplaceOperation's IsNegative shows. The OK button sends control to UpdateOperation or
 * ReplaceOperation, depending on the top radio buttons. Each of these asks the plan and keyword
 * business classes for the changed plans and stores them in resUpdates, which callers read through
 * ResUpdatesPlan after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.DalSqlite;
using RENNOTIA.Model;
using Melrorix.MyControl;
using Melrorix.MyControl.MyControl;
using System.Text.RegularExpressions;
using RENNOTIA.Model.Common;
using System.Linq;
using Melrorix.Language;

namespace Melrorix.Windows
{
    public partial class UpdateNegativeWords : MyDialogForm
    {
        /// <summary>
        /// Holds one PlanUpdateValue per changed plan. It is filled only by a successful OK path,
        /// and the list is cleared at the start of each operation, so read it only after
        /// DialogResult is OK.
        /// </summary>
        public List<PlanUpdateValue> ResUpdatesPlan
        {
            get
            {
                return resUpdates; 
            }
        }

        /// <summary>
        /// Database key built from the account that is current when the dialog is created. Every
        /// BPlan and BKeyWord call in this class uses it.
        /// </summary>
        DBKey key = new DBKey() { Key = BAccount.CurrentAccount.AccountID.ToString(), Type = DBType.Melrorix };
        private DataTable selectedDatable = new DataTable();
        private DataTable sourceDatable = new DataTable();
        /// <summary>
        /// Selected words per plan uuid. UpdateOperation removes plans from this field, so after
        /// one run it may no longer match the table passed in.
        /// </summary>
        private Dictionary<string, Dictionary<string, bool>> selectedNegsDic = new Dictionary<string, Dictionary<string, bool>>();
        /// <summary>
        /// Every word of each affected plan, not just the selected ones. Conflict checks look up
        /// selected uuids here, so it must contain every uuid that is in selectedNegsDic.
        /// </summary>
        private Dictionary<string, Dictionary<string, bool>> sourceNegsDic = new Dictionary<string, Dictionary<string, bool>>();

        private List<PlanUpdateValue> resUpdates = new List<PlanUpdateValue>();

        /// <summary>
        /// Last text each box accepted. A change that is too long or invalid rolls back to this
        /// value instead of being trimmed.
        /// </summary>
        private string restoreInputText = string.Empty;
        private string restoreSearchText = string.Empty;
        private string restoreReplaceText = string.Empty;

        /// <summary>
        /// This constructor leaves both dictionaries empty. Both operations then find nothing to
        /// change.
        /// </summary>
        public UpdateNegativeWords()
        {
            InitializeComponent();
            this.plUpdate.Visible = true;
            this.plReplace.Visible = false;
        }

        /// <summary>
        /// Converts both tables through MyNegativeWordAdvanceEdit.Dt2Dic once, at construction.
        /// Later edits to the tables are not seen by the dialog.
        /// </summary>
        public UpdateNegativeWords(DataTable slctdt, DataTable source)
        {
            InitializeComponent();
            this.selectedDatable.Clear();
            this.selectedDatable = slctdt;
            this.sourceDatable = source;
            this.selectedNegsDic = MyNegativeWordAdvanceEdit.Dt2Dic(selectedDatable);
            this.sourceNegsDic = MyNegativeWordAdvanceEdit.Dt2Dic(sourceDatable);
        }

        // 输入框文本变化事件
        private void InPutTextBox_TextChanged(object sender, EventArgs e)
        {
            // Normalises the text first (traditional to simplified, full-width to half-width, then
            // ReplaceChar). The byte limit and validation below see only the normalised form.
            this.InputTextbox.Text = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyConvert.ConvertCHTToCHS(InputTextbox.Text)));
            // The 40 limit counts bytes under Encoding.Default, not characters. For example, under
            // a code page with two bytes per Chinese character, 20 such characters already use all
            // 40 bytes, and the counter shows 40/40.
            int bytelen = Encoding.Default.GetBytes(InputTextbox.Text).Length;

            if (bytelen <= 40)
            {
                this.labelDescription.Text = "还可以输入" + Convert.ToString(40 - bytelen) + "字节";
                this.labelCount.Text = bytelen.ToString() + "/40";
            }
            else
            {
                // Going over the limit restores the last accepted text. The counter labels stay as
                // they were, which still matches the restored text.
                this.InputTextbox.Text = this.restoreInputText;
                return;
            }
            
            InputTextbox.Select(bytelen, 0);

            // A true result from NegativewordValidate marks the text as not allowed, so the change
            // is undone.
            if (MyTools.NegativewordValidate(InputTextbox.Text))
            {
                this.InputTextbox.Text = this.restoreInputText;
                return;
            }

            this.restoreInputText = this.InputTextbox.Text;
        }

        // 更新否定关键词
        private void UpdateOperation()
        {
            // Takes the typed word and type from plUpdate and applies them to every selected plan.
            // The steps run in order: reject type conflicts, drop plans where the word is a bought
            // keyword, ask BPlan for the updated plans, report the result, then close. An empty
            // input box means keep the words and change only their type.
            labelError.Visible = false;
            List<string> uuidOk = new List<string>();

            // Pairs each selected plan with its full word set, so the conflict check covers every
            // word the plan has, not only the selected ones.
            Dictionary<string, Dictionary<string, bool>>  existPlanDic = new Dictionary<string, Dictionary<string, bool>>();
            foreach (string uuid in selectedNegsDic.Keys)
            {
                if (!existPlanDic.ContainsKey(uuid))
                {
                    existPlanDic.Add(uuid, sourceNegsDic[uuid]);
                }
            }

            foreach (KeyValuePair<string, Dictionary<string, bool>> kvp in existPlanDic)
            {
                bool isExist = kvp.Value.ContainsKey(InputTextbox.Text);
                // Finds a conflict when the word already exists in the plan as the other type.
                // Example: with exact chosen, Checked is true, and a stored "abc"→true (plain)
                // matches, so the plan is listed.
                if(isExist == true && kvp.Value[InputTextbox.Text] == radioButton_ExactNegative.Checked){
                    uuidOk.Add(kvp.Key);
                }
            }
            // Any conflict stops the whole update. Nothing is written, and the plan names are
            // shown in the red error box.
            if (uuidOk.Count > 0)
            {
                this.labelError.Visible = true;
                List<MPlan> fdplans = BPlan.GetPlanByUuids(key, uuidOk);
                if (radioButton_ExactNegative.Checked)
                {
                    labelError.Text = "以下推广计划已存在该否定关键词，不能设置为精确否定关键词，请修改:"+"\r\n";
                }
                else if (radioButton_Negative.Checked)
                {
                    labelError.Text = "以下推广计划已存在该精确否定关键词，不能设置为否定关键词，请修改:"+"\r\n";
                }
                foreach (MPlan plan in fdplans)
                {
                    labelError.Text += plan.CpcPlanName + "\r\n";
                }

                return;

            }

            Dictionary<string, string> changedUuidPlanName = new Dictionary<string, string>();
            List<string> plannameNegKCWords = new List<string>();
            if (selectedNegsDic.Count > 0)
            {
                // Plans returned here are removed from the selection, so they are not updated.
                // Their names are collected for the closing notice, which says the word is bought
                // as a keyword in those plans.
                changedUuidPlanName = BKeyWord.GetNegKeywordsAllPlanName(key, InputTextbox.Text, selectedNegsDic.Keys.ToList<string>());
                foreach (KeyValuePair<string, string> kvp in changedUuidPlanName)
                {
                    string uuid = kvp.Key;
                    if (selectedNegsDic.ContainsKey(uuid))
                    {
                        selectedNegsDic.Remove(uuid);
                        plannameNegKCWords.Add(kvp.Value.ToString());
                    }
                }
                // An empty input means a type-only change through UpdateNegsType. Otherwise
                // GetUpdateNegativesPlans rewrites the selected words to the new text. Both
                // receive radioButton_Negative.Checked as the target type.
                bool right = string.IsNullOrEmpty(InputTextbox.Text);
                List<MPlan> res = new List<MPlan>();
                if (right)
                {
                    res = BPlan.UpdateNegsType(key, selectedNegsDic, radioButton_Negative.Checked);
                }
                else
                {
                    res = BPlan.GetUpdateNegativesPlans(key, selectedNegsDic, InputTextbox.Text, radioButton_Negative.Checked);
                }
                resUpdates.Clear();
                foreach (MPlan plan in res)
                {
                    // Each returned plan becomes its own NegativeWords update, carrying the plan's
                    // full plain and exact word arrays.
                    PlanUpdateValue update = new PlanUpdateValue() { Type = PlanUpdateValue.EType.NegativeWords, SelectedPlans = new List<MPlan> { plan }, NegativeWords = plan.NegativeWords, ExactNegativeWords = plan.ExactNegativeWords };
                    resUpdates.Add(update);
                }
            }
            // A success message is shown either way. If some plans were skipped, the message also
            // names them.
            if (plannameNegKCWords.Count > 0)
            {
                string notice = "修改成功\n\n关键词'" + InputTextbox.Text + "'在以下计划中已经购买，不能同时设置为否定/精确否定关键词，请修改:\n" + string.Join("\n", plannameNegKCWords.ToArray());
                MyMessageDialog msg = new MyMessageDialog("提示", notice, DialogType.MESSAGE, MessageBoxButtons.OK);
                msg.ShowDialog();
            }
            else
            {
                MyMessageDialog msg = new MyMessageDialog("提示", "修改成功!", DialogType.MESSAGE, MessageBoxButtons.OK);
                msg.ShowDialog();
            }

            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        // 替换否定关键词
        private void ReplaceOperation()
        {
            // An empty search string does nothing. Without this check, an empty pattern would
            // match every word.
            if (string.IsNullOrEmpty(tbSearch.Text))
            {
                return;
            }

            resUpdates.Clear();

            // The search text is escaped, so it is matched literally. With match-all it is
            // anchored: "ab" then matches only the whole word "ab", not "abc".
            string searchStr = Regex.Escape(tbSearch.Text);
            if (cbMatchAll.Checked)
            {
                searchStr = "^" + searchStr + "$";
            }

            Regex currentRegex = null;
            // The match ignores case unless match-case is ticked. The same options are passed to
            // Regex.Replace below, so matching and replacing always agree.
            RegexOptions regexOptions = RegexOptions.IgnoreCase;

            if (cbMatchCase.Checked) // 是否匹配大小写
            {
                regexOptions = RegexOptions.None;
            }
            currentRegex = new Regex(searchStr, regexOptions);

            // Each matched word goes into the first bucket whose test it meets: too long, already
            // in the plan, clashes with a keyword, or movable (move_dic). Only move_dic entries
            // are applied to the plans.
            Dictionary<string, List<MNegativeWord>> move_dic = new Dictionary<string, List<MNegativeWord>>();

            Dictionary<string, List<MNegativeWord>> errNegs_Dic = new Dictionary<string, List<MNegativeWord>>();
            Dictionary<string, List<MNegativeWord>> existsNegs_Dic = new Dictionary<string, List<MNegativeWord>>();
            Dictionary<string, List<MNegativeWord>> existsKeyWords_Dic = new Dictionary<string, List<MNegativeWord>>();

            if (this.selectedNegsDic.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, bool>> item in selectedNegsDic)
                {
                    string uuid = item.Key;

                    foreach (KeyValuePair<string, bool> kvp in item.Value)
                    {
                        if (currentRegex.IsMatch(kvp.Key))
                        {
                            // Replace changes every occurrence in the word. For example, "a-b-a"
                            // with search "a" and replacement "c" gives "c-b-c". SrcWord keeps the
                            // original text so the word can be found in the plan later.
                            MNegativeWord negative = new MNegativeWord()
                            {
                                Planuuid = uuid,
                                IsNegative = kvp.Value,
                                SrcWord = kvp.Key,
                                DstWord = Regex.Replace(kvp.Key, searchStr, tbReplace.Text, regexOptions)
                            };

                            // Uses the same 40-byte measure as the text boxes. An empty result
                            // skips this test and goes on to the checks below.
                            if (!string.IsNullOrEmpty(negative.DstWord) && Encoding.Default.GetBytes(negative.DstWord).Length > 40)
                            {
                                if (errNegs_Dic.ContainsKey(negative.Planuuid))
                                {
                                    errNegs_Dic[negative.Planuuid].Add(negative);
                                }
                                else
                                {
                                    errNegs_Dic.Add(negative.Planuuid, new List<MNegativeWord>() { negative });
                                }
                            }
                            else if (sourceNegsDic[negative.Planuuid].ContainsKey(negative.DstWord))
                            {
                                if (existsNegs_Dic.ContainsKey(negative.Planuuid))
                                {
                                    existsNegs_Dic[negative.Planuuid].Add(negative);
                                }
                                else
                                {
                                    existsNegs_Dic.Add(negative.Planuuid, new List<MNegativeWord>() { negative });
                                }
                            }
                            else if (BKeyWord.IsNegwordRepeatKwd(key, negative.DstWord, negative.Planuuid))
                            {
                                if (existsKeyWords_Dic.ContainsKey(negative.Planuuid))
                                {
                                    existsKeyWords_Dic[negative.Planuuid].Add(negative);
                                }
                                else
                                {
                                    existsKeyWords_Dic.Add(negative.Planuuid, new List<MNegativeWord>() { negative });
                                }
                            }
                            else
                            {
                                if (move_dic.ContainsKey(negative.Planuuid))
                                {
                                    move_dic[negative.Planuuid].Add(negative);
                                }
                                else
                                {
                                    move_dic.Add(negative.Planuuid, new List<MNegativeWord>() { negative });
                                }
                            }
                        }
                    }
                }

            }
            else // 没有选择否定关键词
            {
                return;
            }

            //------------------------------------------------
            // 找出操作影响的推广计划，构造键SelectedPlans
            //------------------------------------------------
            List<MPlan> plans2 = BPlan.GetPlanByUuids(key, this.selectedNegsDic.Keys.ToList<string>());
            // The plan lookup gives names for the error lines. With a null result, the method
            // stops before building messages or updates.
            if (plans2 == null) // 防止获取不到plan
            {
                return;
            }
            //获取计划名
            Dictionary<string, string> allPlanNames = plans2.ToDictionary(r => r.Planuuid, r => r.CpcPlanName);
            // Error text is built as one line per failed word, grouped in this order: length,
            // duplicate negative word, duplicate keyword.
            string lengthErrors = string.Empty;
            string existsNegsErrors = string.Empty;
            string existsKeyWordsErrors = string.Empty;
            foreach (KeyValuePair<string, List<MNegativeWord>> kvp in errNegs_Dic)
            {
                string typeName;
                foreach (MNegativeWord negative in kvp.Value)
                {
                    typeName = negative.IsNegative == true ? "否词" : "精确否词";

                    lengthErrors += typeName + "'" + negative.SrcWord + "'无法替换:替换词长度超过40字节" + "\r\n";
                }
            }

            foreach (KeyValuePair<string, List<MNegativeWord>> kvp in existsNegs_Dic)
            {
                string typeName1, typeName2;

                foreach (MNegativeWord negative in kvp.Value)
                {
                    typeName1 = negative.IsNegative == true ? "否词" : "精确否词";
                    // Names the opposite type in the duplicate message, so a plain word is
                    // reported as clashing with an exact word, and the reverse.
                    typeName2 = negative.IsNegative == true ? "精确否词" : "否词";

                    existsNegsErrors += typeName1 + "'" + negative.SrcWord + "'无法替换:替换词与同计划'" + allPlanNames[negative.Planuuid] + "'" + typeName2 + "重复" + "\r\n";
                }
            }

            foreach (KeyValuePair<string, List<MNegativeWord>> kvp in existsKeyWords_Dic)
            {
                string typeName;

                foreach (MNegativeWord negative in kvp.Value)
                {
                    typeName = negative.IsNegative == true ? "否词" : "精确否词";

                    existsKeyWordsErrors += typeName + "'" + negative.SrcWord + "'无法替换:替换词与同计划'" + allPlanNames[negative.Planuuid] + "'关键词重复" + "\r\n";
                }
            }

            labelError.Text = lengthErrors + existsNegsErrors + existsKeyWordsErrors;

            if (move_dic.Count > 0)
            {
                // Loads only the plans that have movable words. Their current arrays are then
                // edited in place.
                List<MPlan> SelectedPlans = BPlan.GetPlanByUuids(key, move_dic.Keys.ToList<string>());
                foreach (MPlan item in SelectedPlans)
                {
                    List<string> econgs, congs;

                    // A null word array is treated as empty, so IndexOf below just finds nothing.
                    if (item.ExactNegativeWords == null)
                        econgs = new List<string>();
                    else
                        econgs = item.ExactNegativeWords.ToList();

                    if (item.NegativeWords == null)
                        congs = new List<string>();
                    else
                        congs = item.NegativeWords.ToList();

                    if (move_dic.ContainsKey(item.Planuuid))
                    {
                        foreach (MNegativeWord kvp in move_dic[item.Planuuid])
                        {
                            // IsNegative chooses which array to edit. Only the first occurrence of
                            // SrcWord is replaced, and a word no longer in the plan is skipped
                            // quietly.
                            if (kvp.IsNegative)
                            {
                                int index = congs.IndexOf(kvp.SrcWord);
                                if (index > -1)
                                {
                                    congs[index] = kvp.DstWord;
                                }
                            }
                            else
                            {
                                int index = econgs.IndexOf(kvp.SrcWord);
                                if (index > -1)
                                {
                                    econgs[index] = kvp.DstWord;
                                }
                            }
                        }
                        // The edited lists are written back to the plan, and one update per plan
                        // is queued in resUpdates.
                        item.NegativeWords = congs.ToArray();
                        item.ExactNegativeWords = econgs.ToArray();
                        PlanUpdateValue update = new PlanUpdateValue() { Type = PlanUpdateValue.EType.NegativeWords, SelectedPlans = new List<MPlan> { item }, NegativeWords = item.NegativeWords, ExactNegativeWords = item.ExactNegativeWords };
                        resUpdates.Add(update);
                    }
                }

                // When some words moved and some failed, the counts are shown in
                // ReplaceNegsErrorDlg so the user can accept the partial replace. OK there closes
                // this dialog with OK.
                if (!string.IsNullOrEmpty(labelError.Text))
                {
                    int success_count = 0;
                    int fail_count = 0;
                    foreach (KeyValuePair<string, List<MNegativeWord>> kvp in move_dic)
                    {
                        success_count += kvp.Value.Count;
                    }

                    foreach (KeyValuePair<string, List<MNegativeWord>> kvp in existsKeyWords_Dic)
                    {
                        fail_count += kvp.Value.Count;
                    }
                    foreach (KeyValuePair<string, List<MNegativeWord>> kvp in errNegs_Dic)
                    {
                        fail_count += kvp.Value.Count;
                    }
                    foreach (KeyValuePair<string, List<MNegativeWord>> kvp in existsNegs_Dic)
                    {
                        fail_count += kvp.Value.Count;
                    }

                    string all = string.Format("本次可以替换的否词有{0}个，不可以替换的否词有{1}个,\r\n是否继续进行替换？", success_count, fail_count);
                    ReplaceNegsErrorDlg errdlg = new ReplaceNegsErrorDlg(all, labelError.Text);
                    if (errdlg.ShowDialog() == DialogResult.OK)
                    {
                        this.Close();
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
                
            // Any error text keeps the dialog open with the reasons shown. A clean run closes it
            // with OK.
            if (!string.IsNullOrEmpty(labelError.Text))
            {
                this.labelError.Visible = true;
                return;
            }
            else
            {
                this.labelError.Visible = false;
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
        }

        // 确定
        private void btOK_Click(object sender, EventArgs e)
        {
            // The choice between the two modes rests only on which top radio button is checked.
            if (this.rbUpdate.Checked) // 更新
            {
                this.UpdateOperation();
            }
            else if (this.rbReplace.Checked) // 替换
            {
                this.ReplaceOperation();
            }
        }

        // 取消
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting OK, so a caller that checks for OK sees no change.
            this.Close();
        }

        // 选择单选按钮
        private void rb_Select_CheckChanged(object sender, EventArgs e)
        {
            // Only rbReplace is wired to this handler. That is enough because both radio buttons
            // share plTop, so checking one unchecks the other and either change raises rbReplace's
            // event.
            if (this.rbUpdate.Checked) // 修改
            {
                this.plUpdate.Visible = true;
                this.plReplace.Visible = false;
            }
            else // 替换
            {
                this.plReplace.Visible = true;
                this.plUpdate.Visible = false;
            }
        }

        // 文本变化事件
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            //去掉全角 繁体转简体 去掉转义符
            this.tbSearch.Text = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyConvert.ConvertCHTToCHS(tbSearch.Text)));
            // Applies the same 40-byte limit as the update box, so a search word can never be
            // longer than a stored word.
            int bytelen = Encoding.Default.GetBytes(tbSearch.Text).Length;

            if (bytelen > 40)
            {
                this.tbSearch.Text = this.restoreSearchText;
                return;
            }

            tbSearch.Select(bytelen, 0);

            if (MyTools.NegativewordValidate(tbSearch.Text))
            {
                this.tbSearch.Text = this.restoreSearchText;
                return;
            }

            this.restoreSearchText = this.tbSearch.Text;
        }

        // 文本变化事件
        private void tbReplace_TextChanged(object sender, EventArgs e)
        {
            //去掉全角 繁体转简体 去掉转义符
            this.tbReplace.Text = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyConvert.ConvertCHTToCHS(tbReplace.Text)));
            // The replacement box has the same limit. A search can still grow a word past 40 bytes
            // when there are several matches, which is why ReplaceOperation checks each result
            // again.
            int bytelen = Encoding.Default.GetBytes(tbReplace.Text).Length;

            if (bytelen > 40)
            {
                this.tbReplace.Text = this.restoreReplaceText;
                return;
            }

            tbReplace.Select(bytelen, 0);

            // A replacement the validator rejects is rolled back like the other boxes, so
            // ReplaceOperation only ever sees accepted text.
            if (MyTools.NegativewordValidate(tbReplace.Text))
            {
                this.tbReplace.Text = this.restoreReplaceText;
                return;
            }

            this.restoreReplaceText = this.tbReplace.Text;
        }
    }
}
