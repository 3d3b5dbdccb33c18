/*
 * Writes checked keyword-research results as tab-separated lines under a header, with the found
 * word, the seed word it came from, search volume and competition level. Export walks the list
 * given to the constructor at the time it is called.
 */
using System.Collections.Generic;
using System.IO;
using RENNOTIA.Model.Common;

namespace Melrorix.Windows.MyClass.KRWordLogic
{
    class SeedKRExport : IExport
    {
        /// <summary>
        /// 结果集合
        /// </summary>
        private List<KRResultType> _KrModel;

        /// <summary> 关键词 </summary>
        private string Word = "关键词";

        /// <summary> 查询关键词 </summary>
        private string SeedWord = "查询关键词";

        /// <summary>搜索量</summary>
        private string BroadPV = "搜索量（高、中、低）";
        /// <summary>竞争激烈程度</summary>
        private string Competition = "竞争激烈程度（高、中、低）";

        public SeedKRExport(List<KRResultType> resultModel)
        {
            _KrModel = resultModel;
        }

        public void Export(StreamWriter sw)
        {
            sw.WriteLine(GetTitle());
            foreach (KRResultType krResult in _KrModel)
            {
                // Only results marked Checked are written, and the header is written even when
                // none are.
                if (krResult.Checked)
                {
                    sw.WriteLine(GetRowData(krResult));
                }
            }
        }

        private string GetTitle()
        {
            return this.Word + "\t" + this.SeedWord + "\t" + this.BroadPV + "\t" + this.Competition;
        }

        private string GetRowData(KRResultType model)
        {
            // The fields appear in the same order as the header from GetTitle.
            return model.Word + "\t" + model.SeedWord + "\t" + model.BroadPVExplain + "\t" + model.CompetitionExplain;
        }
    }
}
