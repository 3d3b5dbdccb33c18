/*
 * Writes keyword-research results as tab-separated text: one header row, then one row per result
 * whose Checked flag is set, with columns for the word, suggested plan, suggested group, search
 * volume and competition. The constructor keeps a reference to the list and Export reads it only
 * when called, so changes made to the list in between show up in the output.
 */
using System.Collections.Generic;
using System.IO;
using RENNOTIA.Model.Common;

namespace Melrorix.Windows.MyClass.KRWordLogic
{
    /// <summary>
    /// 个性化词导出
    /// </summary>
    class CustomKRExport:IExport
    {
        /// <summary>
        /// 结果集合
        /// </summary>
        private List<KRResultType> _KrModel;

        /// <summary> 关键词 </summary>
        private string Word = "关键词";
        /// <summary>推荐添加计划</summary>
        private string PlanName = "推荐添加计划";
        /// <summary>推荐添加组</summary>
        private string GroupName = "推荐添加组";
        /// <summary>搜索量</summary>
        private string BroadPV = "搜索量（高、中、低）";
        /// <summary>竞争激烈程度</summary>
        private string Competition = "竞争激烈程度（高、中、低）";

        public CustomKRExport(List<KRResultType> resultModel) 
        {
            _KrModel = resultModel;
        }

        public void Export(StreamWriter sw) 
        {
            sw.WriteLine(GetTitle());
            // Unchecked results are skipped, and an empty list yields only the header.
            foreach (KRResultType krResult in _KrModel)
            {
                if (krResult.Checked)
                {
                    sw.WriteLine(GetRowData(krResult));
                }
            }        
        }
       
        private string GetTitle()
        {
            return this.Word + "\t" + this.PlanName + "\t" + this.GroupName + "\t" + this.BroadPV + "\t" + this.Competition;
        }

        private string GetRowData(KRResultType model)
        {
            // The column order must match GetTitle.
            return model.Word + "\t" + model.CpcPlanName + "\t" + model.CpcGrpName + "\t" + model.BroadPVExplain + "\t" + model.CompetitionExplain;
        }
    }
}
