using System.Collections.Generic;
using System.Windows.Forms;

namespace Melrorix.Present
{
    /// <summary>
    /// Writes the upload screen's progress and failures into its one-column message grid.
    /// </summary>
    public class UploadPresenter
    {
        private readonly UploadView _uploadView = new UploadView();

        public UploadView ShowUploadView()
        {
            return _uploadView;
        }
    }

    /// <summary>
    /// Layout of the message grid: row 0 is the state line (the screen itself writes the finish
    /// text there), rows 1 to 5 hold the counts of plans, groups, keywords, ideas and extra ideas,
    /// and each failure is appended below them.
    /// </summary>
    public class UploadView
    {
        private const int StateRow = 0;

        private const int CountRows = 5;

        private static readonly string[] ItemTypes = { "推广计划", "推广组", "关键词", "创意", "附加创意" };

        /// <summary>
        /// Clears the grid and writes the state line for the account and zero counts.
        /// </summary>
        public void ShowInitItem(ref DataGridView dataGridView, string accountName)
        {
            dataGridView.Rows.Clear();
            SetRow(dataGridView, StateRow, string.Format("正在发布账户“{0}”的更改...", accountName));
            for (int i = 0; i < CountRows; i++)
            {
                SetRow(dataGridView, StateRow + 1 + i, CountText(ItemTypes[i], 0, 0));
            }
        }

        /// <summary>
        /// Rewrites the five count rows.
        /// </summary>
        public void ShowListItemCount(ref DataGridView dataGridView,
            int planFailCount, int groupFailCount, int keywordFailCount, int ideaFailCount,
            int planSuccessCount, int groupSuccessCount, int keywordSuccessCount, int ideaSuccessCount,
            int extraideaFailCount, int extraideaSuccessCount)
        {
            int[] success = { planSuccessCount, groupSuccessCount, keywordSuccessCount, ideaSuccessCount, extraideaSuccessCount };
            int[] fail = { planFailCount, groupFailCount, keywordFailCount, ideaFailCount, extraideaFailCount };
            for (int i = 0; i < CountRows; i++)
            {
                SetRow(dataGridView, StateRow + 1 + i, CountText(ItemTypes[i], success[i], fail[i]));
            }
        }

        /// <summary>
        /// Appends one failure reported by an uploader.
        /// </summary>
        public void ShowErrorDetail(ref DataGridView dataGridView, string itemType, string itemName, string errMessage)
        {
            EnsureRows(dataGridView, StateRow + 1 + CountRows);
            dataGridView.Rows.Add(string.Format("{0}“{1}”：{2}", itemType, itemName, errMessage));
        }

        /// <summary>
        /// Appends one failed row of the batch upload's result file. The letter ending objId gives
        /// the type (P plan, G group, K keyword, I idea); the keyword row names the keyword, the
        /// idea row its group.
        /// </summary>
        public void ShowErrorDetailByRow(ref DataGridView dataGridView, Dictionary<string, string> resultRow)
        {
            string objId = Value(resultRow, "objId");
            string itemType = string.Empty;
            string itemName = string.Empty;
            switch (objId.Length > 0 ? objId[objId.Length - 1] : ' ')
            {
                case 'P':
                    itemType = ItemTypes[0];
                    itemName = Value(resultRow, "cpcPlanName");
                    break;
                case 'G':
                    itemType = ItemTypes[1];
                    itemName = Value(resultRow, "cpcGrpName");
                    break;
                case 'K':
                    itemType = ItemTypes[2];
                    itemName = Value(resultRow, "cpc");
                    break;
                case 'I':
                    itemType = ItemTypes[3];
                    itemName = Value(resultRow, "cpcGrpName");
                    break;
            }
            ShowErrorDetail(ref dataGridView, itemType, itemName, "错误码 " + Value(resultRow, "errorCode"));
        }

        private static string CountText(string itemType, int successCount, int failCount)
        {
            return string.Format("{0}：成功 {1} 个，失败 {2} 个", itemType, successCount, failCount);
        }

        private static string Value(Dictionary<string, string> row, string column)
        {
            string value;
            return row.TryGetValue(column, out value) && value != null ? value : string.Empty;
        }

        private static void EnsureRows(DataGridView dataGridView, int count)
        {
            while (dataGridView.Rows.Count < count)
            {
                dataGridView.Rows.Add(string.Empty);
            }
        }

        private static void SetRow(DataGridView dataGridView, int index, string text)
        {
            EnsureRows(dataGridView, index + 1);
            dataGridView.Rows[index].Cells[0].Value = text;
        }
    }
}
