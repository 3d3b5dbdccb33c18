/*
 * Collects a save target for recommended keywords: OnLoad binds the user's plans to cbPlan, whose
 * selection change rebinds cbGroup to that plan's groups. ok_Click checks that a plan and a group
 * are chosen and, unless group price is ticked, that the price lies in the CpcConstants range.
 * Only after both checks pass does it write plan, group, match type and price into every keyword
 * of the list passed in, set the output properties and close with OK. A failed check shows a red
 * message and changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;

namespace Melrorix.Windows
{
    /// <summary>
    /// Where and how the recommended keywords are saved: the user picks a plan and a group of the
    /// current account, the match type and the price (the group's or one keyword price). OK
    /// writes the choice into every keyword; KeywordsToSetPlanGroup then holds them, and
    /// AccountUuid, PlanUuid and GroupUuid name the target.
    /// </summary>
    public class RecommendSave : MyDialogForm
    {
        /// <summary>
        /// This is the caller's list itself; ok_Click changes its objects in place and hands the
        /// same list back in KeywordsToSetPlanGroup.
        /// </summary>
        private readonly List<KRResultType> keywords;
        private readonly ComboBox cbPlan = new ComboBox();
        private readonly ComboBox cbGroup = new ComboBox();
        private readonly ComboBox cbMatchType = new ComboBox();
        private readonly CheckBox ckGroupPrice = new CheckBox();
        private readonly TextBox tbPrice = new TextBox();
        private readonly Label lbError = new Label();
        /// <summary>
        /// The order matches the items added to cbMatchType, so ok_Click maps SelectedIndex back
        /// here: index 1 gives MatchType.Group.
        /// </summary>
        private static readonly MelrorixEnum.MatchType[] MatchTypes =
            { MelrorixEnum.MatchType.Exacet, MelrorixEnum.MatchType.Group, MelrorixEnum.MatchType.Widely };

        public RecommendSave(List<KRResultType> keywords)
        {
            this.keywords = keywords;
            HeaderText = "保存关键词";
            CloseButton = true;
            ClientSize = new Size(360, 230);
            string[] labels = { "推广计划：", "推广组：", "匹配方式：", "出价：" };
            for (int i = 0; i < labels.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.TextAlign = ContentAlignment.MiddleRight;
                label.Bounds = new Rectangle(12, HeaderHeight + 14 + i * 32, 80, 21);
                Controls.Add(label);
            }
            // DropDownList allows no typed text, so SelectedItem is always a bound object or null.
            cbPlan.DropDownStyle = cbGroup.DropDownStyle = cbMatchType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPlan.Bounds = new Rectangle(100, HeaderHeight + 14, 240, 21);
            cbGroup.Bounds = new Rectangle(100, HeaderHeight + 46, 240, 21);
            cbMatchType.Bounds = new Rectangle(100, HeaderHeight + 78, 120, 21);
            cbPlan.DisplayMember = "CpcPlanName";
            cbGroup.DisplayMember = "GroupName";
            foreach (MelrorixEnum.MatchType type in MatchTypes)
                cbMatchType.Items.Add(KeywordValue.MatchTypeValue((int)type));
            cbMatchType.SelectedIndex = 0;
            ckGroupPrice.Text = "使用组出价";
            ckGroupPrice.AutoSize = true;
            ckGroupPrice.Location = new Point(100, HeaderHeight + 112);
            tbPrice.Bounds = new Rectangle(200, HeaderHeight + 110, 80, 21);
            ckGroupPrice.CheckedChanged += (s, e) => tbPrice.Enabled = !ckGroupPrice.Checked;
            lbError.ForeColor = Color.Red;
            lbError.Bounds = new Rectangle(12, HeaderHeight + 140, 336, 20);
            // Rebinds the groups whenever the plan changes, including when OnLoad's binding or
            // preselection changes the selected plan.
            cbPlan.SelectedIndexChanged += (s, e) => LoadGroups();
            MyButton ok = new MyButton();
            ok.Text = "确定";
            ok.Bounds = new Rectangle(188, ClientSize.Height - 34, 72, 24);
            ok.Click += ok_Click;
            MyButton cancel = new MyButton();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Bounds = new Rectangle(276, ClientSize.Height - 34, 72, 24);
            Controls.AddRange(new Control[] { cbPlan, cbGroup, cbMatchType, ckGroupPrice, tbPrice, lbError, ok, cancel });
            CancelButton = cancel;
        }

        public List<KRResultType> KeywordsToSetPlanGroup { get; private set; }

        public string AccountUuid { get; private set; }

        public string PlanUuid { get; private set; }

        public string GroupUuid { get; private set; }

        /// <summary>
        /// A new key is built on every read from BUser.CurrentUser.AccountID; it is read only from
        /// OnLoad after its null check and from LoadGroups, which the plan binding drives.
        /// </summary>
        private DBKey Key
        {
            get { return new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (BUser.CurrentUser == null)
                return;
            List<MPlan> plans = BPlan.GetPlanByAccountuuid(Key, BUser.CurrentUser.Useruuid);
            cbPlan.DataSource = plans;
            // Preselects the current plan when it is in the list; FindIndex gives -1 otherwise,
            // and the binding's default selection stays.
            if (BPlan.CurrentPlan != null)
            {
                int i = plans.FindIndex(p => p.Planuuid == BPlan.CurrentPlan.Planuuid);
                if (i >= 0) cbPlan.SelectedIndex = i;
            }
        }

        private void LoadGroups()
        {
            MPlan plan = cbPlan.SelectedItem as MPlan;
            // When no plan is selected, for example with an empty plan list, the groups are
            // cleared so ok_Click reports the missing choice.
            cbGroup.DataSource = plan == null ? null : BGroup.GetGroupByPlanuuid(Key, plan.Planuuid);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            MPlan plan = cbPlan.SelectedItem as MPlan;
            MGroup group = cbGroup.SelectedItem as MGroup;
            if (plan == null || group == null)
            {
                lbError.Text = "请选择推广计划和推广组";
                return;
            }
            double price = 0;
            // With group price ticked the text box is ignored; otherwise "0.5" passes only if it
            // lies within the inclusive bounds, and text that fails to parse gives the same
            // message.
            if (!ckGroupPrice.Checked
                && (!double.TryParse(tbPrice.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out price)
                    || price < CpcConstants.MIN_PRICE_YUAN || price > CpcConstants.MAX_PRICE_YUAN))
            {
                lbError.Text = string.Format("出价应在{0}至{1}元之间", CpcConstants.MIN_PRICE_YUAN, CpcConstants.MAX_PRICE_YUAN);
                return;
            }
            foreach (KRResultType keyword in keywords)
            {
                keyword.Planuuid = plan.Planuuid;
                keyword.PlanId = plan.CpcPlanId;
                keyword.CpcPlanName = plan.CpcPlanName;
                keyword.Groupuuid = group.Groupuuid;
                keyword.GroupId = group.GroupID;
                keyword.CpcGrpName = group.GroupName;
                keyword.MatchType = MatchTypes[cbMatchType.SelectedIndex];
                keyword.IsGroupPrice = ckGroupPrice.Checked;
                // Group price copies the group's MaxPrice so that Price still carries a number; a
                // keyword price is rounded to two decimals, so 1.234 becomes 1.23.
                keyword.Price = ckGroupPrice.Checked ? group.MaxPrice : Math.Round(price, 2);
            }
            // These outputs are set only here, so after Cancel they stay null.
            KeywordsToSetPlanGroup = keywords;
            AccountUuid = plan.Accountuuid;
            PlanUuid = plan.Planuuid;
            GroupUuid = group.Groupuuid;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
