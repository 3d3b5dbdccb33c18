/*
 * Builds the tab-separated lines of the batch add and update export files, one line per plan,
 * group, keyword or idea, and reads tab-separated result files back into a DataTable or a list of
 * dictionaries. Each line starts with the object's uuid and a kind letter (P, G, K or I). Every
 * value keeps a fixed column across all overloads: plan id and name in columns 1 and 2, group id
 * and name in 13 and 14. Add lines carry ids or names depending on what the caller has. Update
 * lines carry ids and leave untouched fields blank.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using System.Text;
using System.Text.RegularExpressions;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;
using RENNOTIA.Log;
using System.Data;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyClass.BatchLogic;

namespace Melrorix.Windows.MyClass.BatchLogic
{
    class ComData
    {
        /// <summary>
        /// Static fields initialize in text order, so this folder must stay above the paths that
        /// combine it; placed below them, Path.Combine would receive null and throw when the class
        /// initializes.
        /// </summary>
        public static string _pubPath = System.AppDomain.CurrentDomain.BaseDirectory + "tempDown\\";
        public static string fileAddPath = Path.Combine(_pubPath, "export.csv"); //打包前txt导出文件
        public static string fileUpdatePath = Path.Combine(_pubPath, "update.csv");  //打包前的导出文件
        public static string ZipFilePath = Path.Combine(_pubPath, "addFile.zip");  //整个添加对象的压缩包
        public static string upFilePath = Path.Combine(_pubPath, "upFile.zip");  //整个修改对象的压缩包
        public static string addResultPath = Path.Combine(_pubPath, "addResult.zip"); //上传的文件压缩包
        public static string upResultPath = Path.Combine(_pubPath, "upResult.zip");  //上传的文件的压缩包

        #region GetFunctionName, old:CpcTableColumn


        static int BoolToInt(bool pause)
        {
            if (pause)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Joins each item's ToString text with "|"; a null or empty array gives an empty string,
        /// e.g. {3, 5} gives "3|5" and {1} gives "1", the value GetPlan tests for.
        /// </summary>
        static string GetJoinStr<T>(T[] list)
        {
            string result = string.Empty;
            if (list == null)
                return string.Empty;

            if (list.Length > 0)
            {
                List<string> jlist = new List<string>();
                foreach (T item in list)
                    jlist.Add(item.ToString());

                result = string.Join("|", jlist.ToArray());
            }

            return result;
        }
        //获取小地域账户中地域合法字符串
        private static string GetSmallAccountJoinStr(int[] regions)
        {

            // Each province id is expanded into the list dicPR holds under the value rids gives
            // for that id, other ids are kept as they are, and all are joined with "|". One
            // province id missing from rids makes the whole result empty, even after earlier ids
            // succeeded. Both lookups are fetched before the null check, so they run on every
            // call.
            Hashtable rids = RegionService.GetRegions();
            Dictionary<string, List<string>> dicPR = RegionService.GetProvinceStrCityStrDic();
            List<string> JformatRegions = new List<string>();
            string result = string.Empty;
            if (regions == null)
                return string.Empty;

            if (regions.Length > 0)
            {
                foreach (int item in regions)
                {
                    if (RegionService.IsProvince(item) && rids.ContainsKey(item.ToString()))
                        JformatRegions.AddRange(dicPR[rids[item.ToString()].ToString()]);
                    else if (RegionService.IsProvince(item) && !rids.ContainsKey(item.ToString()))
                        return string.Empty;
                    else
                        JformatRegions.Add(item.ToString());
                }
                result = string.Join("|", JformatRegions.ToArray());
            }
            return result;
        }

        /// <summary>
        /// Each entry becomes the GetWeekString text followed by StartHour-EndHour, e.g. start 8
        /// and end 18 give the week text then "8-18", and entries are joined with "|"; a null or
        /// empty list gives an empty string.
        /// </summary>
        static string ScheduleToString(List<MPlan.MSchedule> schedule)
        {
            if (schedule == null)
                return "";

            List<string> list = new List<string>();
            foreach (var item in schedule)
            {
                list.Add(String.Format("{0}{1}-{2}", RENNOTIA.Common.MyTools.GetWeekString(item.WeekDay), item.StartHour, item.EndHour));
            }
            return string.Join("|", list.ToArray());
        }

        /// <summary>
        /// Maps the three match types to their Chinese labels; any other value gives an empty
        /// string.
        /// </summary>
        static string ConvertMatchType(RENNOTIA.Model.MelrorixEnum.MatchType matchType)
        {
            switch (matchType)
            {
                case RENNOTIA.Model.MelrorixEnum.MatchType.Exacet:
                    return "精确";
                case RENNOTIA.Model.MelrorixEnum.MatchType.Widely:
                    return "广泛";
                case RENNOTIA.Model.MelrorixEnum.MatchType.Group:
                    return "短语";
                default:
                    return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Name form: column 1 stays empty, the plan name goes to column 2, the group name to 14
        /// and the title to 26, followed by both descriptions, the pause flag and the four URLs in
        /// columns 27 to 33.
        /// </summary>
        public static string GetIdea(MPlan _plan,MGroup _group ,MIdea _idea)
        {
            return
                String.Format(
                "{0}I\t\t{1}\t\t\t\t\t\t\t\t\t\t\t\t{2}" + "\t\t\t\t\t\t\t\t\t\t\t\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}",
                    _idea.Ideauuid,
                    _plan.CpcPlanName,
                    _group.GroupName,
                    ReplaceQuote(_idea.Title),
                    ReplaceQuote(_idea.Description1),
                    ReplaceQuote(_idea.Description2),
                    BoolToInt(_idea.Pause),
                    _idea.ShowUrl,
                    _idea.VisitUrl,
                    _idea.MobileShowUrl,
                    _idea.MobileVisitUrl
                    );
        }
        /// <summary>
        /// Id form: the plan id goes to column 1 and the group id to 13, so name columns 2 and 14
        /// stay empty; the one extra tab before the title keeps it in column 26.
        /// </summary>
        public static string GetIdea(MIdea _idea)
        {
            return
                String.Format(
                "{0}I\t{1}\t\t\t\t\t\t\t\t\t\t\t\t{2}" + "\t\t\t\t\t\t\t\t\t\t\t\t\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}",
                    _idea.Ideauuid,
                    _idea.CpcPlanId,
                    _idea.GroupID,
                    ReplaceQuote(_idea.Title),
                    ReplaceQuote(_idea.Description1),
                    ReplaceQuote(_idea.Description2),
                    BoolToInt(_idea.Pause),
                    _idea.ShowUrl,
                    _idea.VisitUrl,
                    _idea.MobileShowUrl,
                    _idea.MobileVisitUrl
                    );
        }
        /// <summary>
        /// A known plan id with a group known only by name: thirteen tabs move the group name to
        /// column 14, and the title still lands in 26.
        /// </summary>
        public static string GetIdea(MIdea _idea,MGroup group)
        {
            return
                String.Format(
                "{0}I\t{1}\t\t\t\t\t\t\t\t\t\t\t\t\t{2}" + "\t\t\t\t\t\t\t\t\t\t\t\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}",
                    _idea.Ideauuid,
                    _idea.CpcPlanId,
                    group.GroupName,
                    ReplaceQuote(_idea.Title),
                    ReplaceQuote(_idea.Description1),
                    ReplaceQuote(_idea.Description2),
                    BoolToInt(_idea.Pause),
                    _idea.ShowUrl,
                    _idea.VisitUrl,
                    _idea.MobileShowUrl,
                    _idea.MobileVisitUrl
                    );
        }

        /// <summary>
        /// A single quote is removed; otherwise every adjacent pair "" is removed; otherwise an odd
        /// count loses its last quote; an even count with no pair is kept. For example a"b"c" has
        /// three quotes and no pair, so it becomes a"b"c. Null or empty input returns null, which
        /// String.Format writes as an empty column.
        /// </summary>
        private static string ReplaceQuote(string input)
        {
            if (string.IsNullOrEmpty(input))
                return null;

            Regex regex = new Regex("\"");
            int num = regex.Matches(input).Count;

            if (num == 1)
                return input.Replace("\"", "");

            if (input.Contains("\"\""))
                return input.Replace("\"\"", "");

            if(num %2!=0 && num!=0)
                return input.Remove(input.LastIndexOf("\""),1);

            return input;
        }

        /// <summary> 
        /// 修改时.需要传入null值情况的转换方法
        /// </summary> 
        /// <param name="input">赋值</param> 
        /// <param name="tag">该字段是否修改标记</param> 
        /// <returns>返回转换后的值</returns> 
        private static object GetModelFormatString(object input, RENNOTIA.Model.MelrorixEnum.ColumnState tag)
        {
            // String.Format writes a null argument as an empty string, so an unchanged field
            // leaves its column blank in the update line while a changed one carries its value.
            if (tag == RENNOTIA.Model.MelrorixEnum.ColumnState.Changed)
            {
                return input;
            }
            else
                return null;
        }

        #region Keyword

        /// <summary>
        /// When the keyword uses the group price its own price is dropped, and the price column is
        /// written empty. The Cpc value lands in column 18, then pause, the match type as its
        /// numeric enum value, price, both URLs and IsShow, padded by nine trailing tabs.
        /// </summary>
        public static string GetKeyword(MPlan _plan,MGroup _group,MKeyWord _key)
        {
            double? price = _key.Price;
            if (_key.IsGroupPrice)
            {
                price = null;
            }

            return string.Format("{0}K\t\t{1}\t\t\t\t\t\t\t\t\t\t\t\t{2}" + "\t\t\t\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t\t\t\t\t\t\t\t\t"
                , _key.KeyWorduuid
                , _plan.CpcPlanName
                , _group.GroupName
                , _key.Cpc
                , BoolToInt(_key.Pause)
                , (int)_key.MatchType
                , price
                , _key.VisitUrl
                , _key.MobileVisitUrl
                , _key.IsShow
                );
        }

        /// <summary>
        /// Id form: plan id in column 1 and group id in 13, with five tabs instead of four so the
        /// Cpc value still lands in column 18.
        /// </summary>
        public static string GetKeyword(MKeyWord _key)
        {
            double? price = _key.Price;
            if (_key.IsGroupPrice)
            {
                price = null;
            }

            return string.Format("{0}K\t{1}\t\t\t\t\t\t\t\t\t\t\t\t{2}" + "\t\t\t\t\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t\t\t\t\t\t\t\t\t", _key.KeyWorduuid, _key.CpcPlanId, _key.GroupID, _key.Cpc, BoolToInt(_key.Pause), (int)_key.MatchType, price, _key.VisitUrl, _key.MobileVisitUrl, _key.IsShow);
        }

        /// <summary>
        /// Plan id with group name: thirteen tabs put the name in column 14, and four more reach
        /// column 18.
        /// </summary>
        public static string GetKeyword(MKeyWord _key,MGroup group)
        {
            double? price = _key.Price;
            if (_key.IsGroupPrice)
            {
                price = null;
            }

            return string.Format("{0}K\t{1}\t\t\t\t\t\t\t\t\t\t\t\t\t{2}" + "\t\t\t\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t\t\t\t\t\t\t\t\t", _key.KeyWorduuid, _key.CpcPlanId, group.GroupName, _key.Cpc, BoolToInt(_key.Pause), (int)_key.MatchType, price, _key.VisitUrl, _key.MobileVisitUrl, _key.IsShow);
        }
        #endregion

        #region Group
        /// <summary>
        /// Plan and group names in columns 2 and 14, then the text from GroupValue.MaxPriceStr and
        /// the pause flag.
        /// </summary>
        public static string GetGroup(MPlan _plan,MGroup _group)
        {
 	        return
                string.Format(
          "{0}G\t\t{1}\t\t\t\t\t\t\t\t\t\t\t\t{2}\t{3}\t{4}", _group.Groupuuid, _plan.CpcPlanName, _group.GroupName, GroupValue.MaxPriceStr(_group.MaxPrice),
                    BoolToInt(_group.Pause));
        }
        /// <summary>
        /// Plan id in column 1, then thirteen tabs to the group name in column 14.
        /// </summary>
        public static string GetGroup(MGroup _group)
        {
            return
               string.Format(
               "{0}G\t{1}\t\t\t\t\t\t\t\t\t\t\t\t\t{2}\t{3}\t{4}", _group.Groupuuid, _group.CpcPlanId, _group.GroupName, GroupValue.MaxPriceStr(_group.MaxPrice),
                   BoolToInt(_group.Pause));
        }
        #endregion

        #region Plan

        /// <summary>
        /// Regions are chosen in order: exactly the single id 1 becomes "0001"; an account-region
        /// plan writes the account-region label; an account accepted by isSmallAccount for
        /// "region_city" is expanded by GetSmallAccountJoinStr; anything else is the plain "|"
        /// join.
        /// </summary>
        public static string GetPlan(MPlan _plan)
        {
            string strbud = string.Empty; //设置预算
            string regions = string.Empty; //推广地域，合格后的推广地域
            // A zero budget goes out as the "<不限定>" label rather than a number; UpdatePlan sends
            // "0" instead.
            if (_plan.Budget == 0)
            {
                strbud = "<不限定>";
            }
            else
            {
                double value = (double)(_plan.Budget);
                strbud = value.ToString(); //return the double to string
            }
            //推广地域
            if (GetJoinStr<int>(_plan.Regions) == "1")
            {
                regions = "0001";
            }
            else if (_plan.IsAccountRegions == 1)
            {
                regions = "使用账户推广地域";
            }
            else if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_plan.AccountID, "region_city"))
            {
                regions = GetSmallAccountJoinStr(_plan.Regions);
            }
            else
            { 
                regions=GetJoinStr<int>(_plan.Regions);
            }
            // Name in column 2, then pause, budget, regions, mobile rate, schedule, both negative
            // word lists and excluded IPs through column 10, with 11 empty and the union flag in
            // 12.
            return
                string.Format(
                "{0}P\t\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t\t{10}", _plan.Planuuid, _plan.CpcPlanName
                , BoolToInt(_plan.Pause), strbud
                , regions, _plan.MobilePriceRate.ToString()
                , ScheduleToString(_plan.Schedule), GetJoinStr<string>(_plan.NegativeWords), GetJoinStr<string>(_plan.ExactNegativeWords)
                , GetJoinStr<string>(_plan.ExcludeIps), BoolToInt(_plan.JoinUnion));
        }

        /// <summary>
        /// Maps a zero budget to null, which String.Format would write as an empty column, and
        /// returns any other budget unchanged.
        /// </summary>
        static object BudgetHas0(double budget)
        {
            if (budget == 0)
                return null;
            else
                return budget;
        }
        /// <summary>
        /// Update form of the plan line, with the plan id in column 1, the name in 2 and the same
        /// columns as GetPlan after that. Empty values become explicit values instead of blanks:
        /// budget 0 becomes "0", mobile rate 0 becomes "1.0", a null or empty schedule becomes "0",
        /// and empty negative word lists become "$". The region choice matches GetPlan.
        /// </summary>
        public static string UpdatePlan(MPlan _plan)
        {
            string schWeek = string.Empty;
            string NeWord = string.Empty;
            string exNeWord = string.Empty;
            string strbud = string.Empty;
            string regions = string.Empty;
            string MoRat = "1.0";

            if (_plan.Budget == 0)
            {
                strbud = "0";
                     
            }
            else
            {
                double value = (double)(_plan.Budget);
                strbud = value.ToString();
            }
            
            if (_plan.MobilePriceRate == 0)
            {
                MoRat = "1.0";
            }
            else
            {
                double value = (double)(_plan.MobilePriceRate);
                MoRat = value.ToString();
            }
            
            if (_plan.Schedule == null || _plan.Schedule.Count == 0)
            {
                schWeek = "0";
            }
            else
            {
                schWeek = ScheduleToString(_plan.Schedule);
            }

            // "$" is the same marker NeedClearFormat uses for emptied text, keeping an emptied
            // list distinct from a blank column.
            if (GetJoinStr<string>(_plan.NegativeWords) != "")
            {
                NeWord = GetJoinStr<string>(_plan.NegativeWords);
            }
            else
            {
                NeWord = "$";
            }
            if (GetJoinStr<string>(_plan.ExactNegativeWords) != "")
            {
                exNeWord = GetJoinStr<string>(_plan.ExactNegativeWords);
            }
            else
            {
                exNeWord = "$";
            }

            if (GetJoinStr<int>(_plan.Regions) == "1")
            { 
                regions = "0001";
            }
            else if (_plan.IsAccountRegions == 1)
            {
                regions = "使用账户推广地域";
            }
            else if (RENNOTIA.Model.MelrorixEnum.MySmallAccount.isSmallAccount(_plan.AccountID, "region_city"))
            {
                regions = GetSmallAccountJoinStr(_plan.Regions);
            }
            else
            {
                regions = GetJoinStr<int>(_plan.Regions);
            }

            return
            string.Format(
            "{0}P\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t\t{11}", _plan.Planuuid, _plan.CpcPlanId, _plan.CpcPlanName , BoolToInt(_plan.Pause), strbud, regions,
                MoRat, schWeek, NeWord, exNeWord, GetJoinStr<string>(_plan.ExcludeIps), BoolToInt(_plan.JoinUnion));
        }
        #endregion
        #region UpdateGroup
        /// <summary>
        /// Plan id in column 1, group id in 13 and name in 14, then max price text and pause; every
        /// field is written whether changed or not.
        /// </summary>
        public static string UpdateGroup(MGroup _group)
        {
            return string.Format(
            "{0}G\t{1}\t\t\t\t\t\t\t\t\t\t\t\t{2}\t{3}\t{4}\t{5}", _group.Groupuuid, _group.CpcPlanId, _group.GroupID, _group.GroupName,
        GroupValue.MaxPriceStr(_group.MaxPrice),
                BoolToInt(_group.Pause));
        }
        #endregion

        /// <summary>
        /// An emptied value becomes "$" rather than blank, because a blank column in an update line
        /// already means unchanged.
        /// </summary>
        private static string NeedClearFormat(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "$";

            return text;
        }

        #region UpdateKeyword
        /// <summary>
        /// A group-priced keyword sends price 0 here, while add lines leave the price blank. CpcId
        /// fills column 17 and Cpc fills 18. Pause, match type, price and both URLs pass through
        /// GetModelFormatString, so they are filled only when their tag is Changed. IsShow is
        /// always written.
        /// </summary>
        public static string UpdateKeyword(MKeyWord _key)
        {
            double Price = _key.Price;

            if (_key.IsGroupPrice)
                Price = 0;

            string updateLine = string.Format("{0}K\t{1}\t\t\t\t\t\t\t\t\t\t\t\t{2}" + "\t\t\t\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t\t\t\t\t\t\t\t\t",
                   _key.KeyWorduuid,
                   _key.CpcPlanId,
                   _key.GroupID,
                   _key.CpcId,
                   _key.Cpc,
                    GetModelFormatString(BoolToInt(_key.Pause), _key.PauseTag),
                    GetModelFormatString((int)_key.MatchType, _key.MatchTypeTag),
                    GetModelFormatString(Price, _key.PriceTag),
                    GetModelFormatString(NeedClearFormat(_key.VisitUrl), _key.VisitUrlTag),
                    GetModelFormatString(NeedClearFormat(_key.MobileVisitUrl), _key.MobileVisitUrlTag), 
                    _key.IsShow
                   );
            return updateLine;
        }
        #endregion
        #region UpdateIdea
        /// <summary>
        /// Plan id in column 1, group id in 13, IdeaID in 25 and title in 26. Each field after
        /// IdeaID is filled only when its tag is Changed. The mobile URLs also map empty text to
        /// "$", while title and descriptions are written without ReplaceQuote.
        /// </summary>
        public static string UpdateIdea(MIdea _idea)
        {
            string updateLine = string.Format(
                "{0}I\t{1}\t\t\t\t\t\t\t\t\t\t\t\t{2}\t\t\t\t\t\t\t\t\t\t\t\t{3}" + "\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}",
              _idea.Ideauuid,
              _idea.CpcPlanId, _idea.GroupID,
              _idea.IdeaID,
              GetModelFormatString(_idea.Title,_idea.TitleTag),
              GetModelFormatString(_idea.Description1,_idea.Description1Tag),
              GetModelFormatString(_idea.Description2,_idea.Description2Tag),
              GetModelFormatString(BoolToInt(_idea.Pause), _idea.PauseTag),
              GetModelFormatString(_idea.ShowUrl,_idea.ShowUrlTag),
              GetModelFormatString(_idea.VisitUrl,_idea.VisitUrlTag),
              GetModelFormatString(NeedClearFormat(_idea.MobileShowUrl), _idea.MobileShowUrlTag),
              GetModelFormatString(NeedClearFormat(_idea.MobileVisitUrl), _idea.MobileVisitUrlTag));
            return updateLine;
        }
        #endregion

        /// <summary>
        /// The UTF-16 file's first line names the columns and each later line becomes a row of
        /// exactly that many fields, so extra fields are dropped and every row must have at least
        /// as many fields as the header. A repeated header name makes the column add throw
        /// DuplicateNameException, and an empty file gives a table with no columns.
        /// </summary>
        public static DataTable CSVFileToDataTable(string unZipFileName)
        {
            int fieldLenth = 0;
            StreamReader sr = new StreamReader(unZipFileName, Encoding.Unicode);
            System.Data.DataTable dt = new System.Data.DataTable("myTable");
            DataColumn dc;
            DataRow dr;
            string strLine;

            string[] arrLine;
            using (sr)
            while ((strLine = sr.ReadLine()) != null)
            {
                arrLine = strLine.Split('\t');
                if (dt.Columns.Count == 0)
                {
                    fieldLenth = arrLine.Length;
                    for (int i = 0; i < arrLine.Length; i++)
                    {
                        dc = new DataColumn(arrLine[i]);
                        dt.Columns.Add(dc);
                    }
                }
                else
                {
                    dr = dt.NewRow();
                    for (int i = 0; i < fieldLenth; i++)
                    {
                        dr[i] = arrLine[i];
                    }
                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }


        #region 将CSV文件读入数组
        /// <summary>
        /// 将CSV文件读入数组
        /// </summary>
        /// <param name="unZipFileName">CSV文件的路径</param>
        /// <returns></returns>
        public static List<Dictionary<string,string>> CSVFileToArray(string unZipFileName)
        {
            // Each data line becomes a dictionary keyed by header name; for a repeated name only
            // the first column's value is kept. A file with only a header gives an empty list. A
            // line shorter than the header throws, and any failure is logged and rethrown.
            List<Dictionary<string, string>> lst = new List<Dictionary<string, string>>();
            Dictionary<string, string> dic = null;
            int fieldLenth = 0;
            bool isFirst = true;
            string[] fields = null;
            string[] values = null;
            try
            {
                string[] text = File.ReadAllLines(unZipFileName, System.Text.Encoding.Unicode);
                foreach (string item in text)
                {
                    if (isFirst)
                    {
                        fields = item.Split('\t');
                        fieldLenth = fields.Length;
                        isFirst = false;
                        continue;
                    }
                    else
                    {
                        values = item.Split('\t');
                        dic = new Dictionary<string, string>();
                        for (int i = 0; i < fieldLenth; i++)
                        {
                            if (!dic.ContainsKey(fields[i]))
                            {
                                dic.Add(fields[i], values[i]);
                            }
                        }
                        lst.Add(dic);

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.Windows.Print.Error("读取返回的csv文件出错", ex);
                throw ex;
            }
            return lst;
        }
        #endregion
    }
}
