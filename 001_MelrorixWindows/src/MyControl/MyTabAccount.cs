using System.Collections.Generic;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 账户标签页: the current account's settings and report figures.
    /// </summary>
    public class MyTabAccount : UserControl
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AutoGenerateColumns = false
        };

        public MyTabAccount()
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "账户", DataPropertyName = "AccountName", Width = 160 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "预算", DataPropertyName = "Budget" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "余额", DataPropertyName = "Balance" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "点击", DataPropertyName = "RClick" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "消费", DataPropertyName = "RCost" });
            Controls.Add(grid);
        }

        /// <summary>Shows the current account.</summary>
        public void Loading()
        {
            grid.DataSource = BAccount.CurrentAccount == null ? new List<MAccount>() : new List<MAccount> { BAccount.CurrentAccount };
        }

        /// <summary>Forgets the shown account.</summary>
        public void ClearSearchUi()
        {
            grid.DataSource = null;
        }
    }
}
