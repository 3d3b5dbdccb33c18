/*
 * Shows the current account as a single grid row and saves each change to it. Loading binds
 * BAccount.CurrentAccount, and CellFormatting turns the raw region codes and excluded IPs into
 * AccountValue's texts. The budget is edited in its cell, while regions and excluded IPs are
 * changed through dialogs. Every change goes to Save, which compares each field with its backup to
 * set the field tags and the account's upload tag, then writes the account and repaints.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.ModelService;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 账户标签页: the current account's settings and report figures.
    /// </summary>
    public class MyTabAccount : UserControl
    {
        /// <summary>
        /// With AutoGenerateColumns off, only the columns added in the constructor appear, each
        /// bound by DataPropertyName to an MAccount property. There is no new-row line, since
        /// Loading binds at most the one account.
        /// </summary>
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AutoGenerateColumns = false
        };

        public MyTabAccount()
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "账户", DataPropertyName = "AccountName", Width = 160, ReadOnly = true });
            // Budget is the one column without ReadOnly, so it is the only cell the user can edit
            // in place.
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "预算", DataPropertyName = "Budget" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "推广地区", DataPropertyName = "Regions", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "IP排除", DataPropertyName = "ExcludeIps", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "余额", DataPropertyName = "Balance", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "点击", DataPropertyName = "RClick", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "消费", DataPropertyName = "RCost", ReadOnly = true });
            grid.CellFormatting += grid_CellFormatting;
            grid.CellDoubleClick += grid_CellDoubleClick;
            // Each end of an edit, which can only happen in the budget column, saves the account.
            grid.CellEndEdit += (s, e) => Save();
            Controls.Add(grid);
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string column = grid.Columns[e.ColumnIndex].DataPropertyName;
            // The cell shows AccountValue's text for the array instead of the array itself, and
            // FormattingApplied keeps the grid from formatting the value again. If the value is
            // not of the cast's type, the as-cast passes null.
            if (column == "Regions") { e.Value = AccountValue.RegionsStates(e.Value as int[]); e.FormattingApplied = true; }
            if (column == "ExcludeIps") { e.Value = AccountValue.ExcludeIpsStates(e.Value as string[]); e.FormattingApplied = true; }
        }

        /// <summary>Double-click edits the budget in its cell, or opens the regions or excluded IPs dialog.</summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            MAccount account = BAccount.CurrentAccount;
            // Clicks on the header row (index -1) do nothing, and so does any click when no
            // account is open.
            if (e.RowIndex < 0 || account == null) return;
            switch (grid.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "Budget":
                    // Starts the budget edit with the text selected; Save runs when the edit ends.
                    grid.BeginEdit(true);
                    break;
                case "Regions":
                    // A null Regions opens the dialog with an empty set.
                    ShowRegions regions = new ShowRegions() { Values = account.Regions ?? new int[0] };
                    // Cancelling either dialog leaves the account unchanged and saves nothing.
                    if (regions.ShowDialog(ParentForm) != DialogResult.OK) return;
                    account.Regions = regions.Values;
                    Save();
                    break;
                case "ExcludeIps":
                    ShowRemoveIP ips = new ShowRemoveIP() { Ips = account.ExcludeIps };
                    if (ips.ShowDialog(ParentForm) != DialogResult.OK) return;
                    account.ExcludeIps = ips.Ips;
                    Save();
                    break;
            }
        }

        /// <summary>
        /// Marks what differs from the downloaded values, so the upload sends the account, then
        /// saves it and shows it again.
        /// </summary>
        private void Save()
        {
            MAccount account = BAccount.CurrentAccount;
            MelrorixEnum.ColumnState changed = MelrorixEnum.ColumnState.Changed;
            MelrorixEnum.ColumnState same = MelrorixEnum.ColumnState.UnChanged;
            // A tag is Changed only while its value differs from the backup. For example, a budget
            // edited from 100 to 120 and back to 100 is UnChanged again, because it equals
            // BudgetBackup 100.
            account.BudgetTag = account.Budget == account.BudgetBackup ? same : changed;
            account.RegionsTag = MyTools.ArrayCompare(account.Regions, account.RegionsBackup) ? same : changed;
            account.ExcludeIpsTag = MyTools.ArrayCompare(account.ExcludeIps, account.ExcludeIpsBackup) ? same : changed;
            // If all three fields match their backups, the account gets TagBackup back, so an
            // undone edit leaves no pending upload. Any difference sets Update.
            account.Tag = account.BudgetTag == same && account.RegionsTag == same && account.ExcludeIpsTag == same ? account.TagBackup : MelrorixEnum.OnlineType.Update;
            // LocalState is computed from the new values before the write.
            account.LocalState = AccountValue.Validate(account);
            BAccount.Update(BUser.CurrentDBKey, account, null);
            // Repainting runs CellFormatting again, so the new region and IP texts show.
            grid.Invalidate();
        }

        /// <summary>Shows the current account.</summary>
        public void Loading()
        {
            // The grid binds to a list, so the single account is wrapped in one; with no current
            // account, the empty list shows no rows.
            grid.DataSource = BAccount.CurrentAccount == null ? new List<MAccount>() : new List<MAccount> { BAccount.CurrentAccount };
        }

        /// <summary>Forgets the shown account.</summary>
        public void ClearSearchUi()
        {
            grid.DataSource = null;
        }
    }
}
