/*
 * Fetches keyword suggestions from the KR service, either for the whole account or for given seed
 * words, and turns the results into list rows. Both classes send the same device-type filter and
 * share ToModels, which logs a failed call and returns an empty list, applies the query's include
 * and exclude words and buckets page views into levels. SeedWordsKR runs ToModels once per seed so
 * each row keeps its seed.
 */
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.KRService;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Log;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using ModelKRResult = RENNOTIA.Model.Common.KRResultType;

namespace Melrorix.Windows.MyClass.KRWordLogic
{
    /// <summary>
    /// 关键词推荐查询：返回推荐词列表，失败时为空列表
    /// </summary>
    public interface IServiceKR
    {
        List<ModelKRResult> GetKRWordsModel();
    }

    /// <summary>
    /// 按账户推荐关键词
    /// </summary>
    public class CustomWordsKR : IServiceKR
    {
        protected MyAuthHeader authHeader;
        protected MyKRQueryModel query;

        public CustomWordsKR(MyAuthHeader aMyAuthHeader, MyKRQueryModel qmodel)
        {
            authHeader = aMyAuthHeader;
            query = qmodel;
        }

        public virtual List<ModelKRResult> GetKRWordsModel()
        {
            RENNOTIA.API.Melrorix.KRService.KRResultType[] results = null;
            // Account-wide suggestions have no seed word, so SeedWord stays null on each row.
            MyResHeader header = new ServiceKR().GetKRCustomByAccount(authHeader, Filter(), ref results);
            return ToModels(header, results, null);
        }

        protected FilterType Filter()
        {
            return new FilterType { deviceType = query.DeviceType };
        }

        /// <summary>
        /// 接口结果转为列表行，按包含/排除关键词筛选；展现量分为低(1)、中(2)、高(3)
        /// </summary>
        protected List<ModelKRResult> ToModels(MyResHeader header, IEnumerable<RENNOTIA.API.Melrorix.KRService.KRResultType> results, string seedWord)
        {
            List<ModelKRResult> list = new List<ModelKRResult>();
            // A failed header or null results give an empty list after logging, never null.
            if (header.IsFail || results == null)
            {
                MyLog.APIMelrorix.Print.Error("关键词推荐失败：" + header);
                return list;
            }
            foreach (var r in results)
            {
                if (string.IsNullOrEmpty(r.word)) continue;
                // An include list with entries keeps only words containing at least one of them; a
                // null or empty list keeps all. Example: include {"flower"} keeps "flower shop"
                // and drops "cake".
                if (query.IncludeKeywords != null && query.IncludeKeywords.Count > 0 && !query.IncludeKeywords.Any(k => r.word.Contains(k))) continue;
                // Empty exclude entries are skipped, since every word contains the empty string
                // and all would be dropped.
                if (query.ExcludeKeywords != null && query.ExcludeKeywords.Any(k => k.Length > 0 && r.word.Contains(k))) continue;
                // pv 1500 gives 3, pv 100 gives 2, pv 5 gives 1, and pv 0 or below gives 0.
                list.Add(new ModelKRResult { Word = r.word, SeedWord = seedWord, BroadPV = r.pv >= 1000 ? 3 : r.pv >= 100 ? 2 : r.pv > 0 ? 1 : 0 });
            }
            return list;
        }
    }

    /// <summary>
    /// 按种子词推荐关键词
    /// </summary>
    public class SeedWordsKR : CustomWordsKR
    {
        private List<string> seedWords;

        public SeedWordsKR(MyAuthHeader aMyAuthHeader, MyKRQueryModel qmodel, List<string> seeds)
            : base(aMyAuthHeader, qmodel)
        {
            seedWords = seeds;
        }

        public override List<ModelKRResult> GetKRWordsModel()
        {
            SeedWordKRResultType[] results = null;
            MyResHeader header = new ServiceKR().GetKRBySeedWord(authHeader, seedWords.ToArray(), Filter(), ref results);
            List<ModelKRResult> list = new List<ModelKRResult>();
            // Handing null results to ToModels reuses its logging and empty-list return for the
            // failure case.
            if (results == null || header.IsFail) return ToModels(header, null, null);
            foreach (SeedWordKRResultType seed in results)
                list.AddRange(ToModels(header, seed.krResults ?? new RENNOTIA.API.Melrorix.KRService.KRResultType[0], seed.seedWord));
            return list;
        }
    }
}
