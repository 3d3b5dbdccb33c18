/*
 * Reads the CSV exports of one account into model objects: account, plan, group, keyword and idea
 * files, and the account, plan, group, keyword and idea day reports. It can also rebuild a plan
 * report as tab-separated text. Each reader opens the file with the given encoding (GB2312 in the
 * short overloads), takes the first line as the header and splits every line with getReadLine. It
 * then fills one object per data line by looking up cells through a position array built from that
 * header. Entity readers treat a recognised caption as a fixed position, while report readers
 * record where each caption sits, drop the 总计 row and key each record with a UUID from the DBKey
 * built in the constructor. GetPlanReport either turns commas into tabs or inserts three columns
 * from the stored plan of the same account.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;


namespace Melrorix.Windows.MyClass
{
    #region 读取CSV数据文件

    /// <summary>
    /// Reads the exported CSV files of one account into model objects and day-report records. Every
    /// object is stamped as newly created at the moment of reading.
    /// </summary>
    public class ReadCSV : ReadCSVBase
    {
        // 检验数据DbKey
        private DBKey aDbkey;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="accid"></param>
        public ReadCSV(long accid, String accname) : base(accid, accname)
        {
            // This key identifies the account in storage. It is used both for the report UUIDs and
            // for the plan lookups in GetPlanReport.
            this.aDbkey = new DBKey { Type = DBType.Melrorix, Key = accid.ToString() };
        }

        #region 账户
        /// <summary>
        /// 账户数据 默认编码：gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MAccount> GetAccounts(string pathName)
        {
            // The overloads without an encoding always read GB2312. Files in UTF-8 must use the
            // overload that takes an encoding.
            return GetAccounts(pathName, Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// 账户数据
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MAccount> GetAccounts(string pathName, Encoding encoding)
        {
            // Rows are appended in file order, so a file holding only its header yields an empty
            // list. For a missing path the StreamReader constructor throws, so no partial list is
            // returned.
            List<MAccount> aAccounts = new List<MAccount>();

            // The using block closes the file on every exit path, including an exception thrown
            // while a row is being parsed.
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                // The first line read is treated as the header whatever it contains, and every
                // later line is treated as data.
                bool aIsHead = true;
                // Starts empty and is replaced when the first line is read, so every data line is
                // looked up through the array built from that header.
                int[] aPosArr = new int[0];
                // The loop ends only when ReadLine returns null at end of stream. There is no row
                // limit, so every account in the file is held in memory at once.
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        // The header goes through the same splitter as the data rows. A caption is
                        // recognised only if a split cell equals a case label below exactly. Any
                        // difference leaves that slot at its default.
                        string[] aArr = getReadLine(aLine);
                        // The array is sized by the header cell count, and it is written at fixed
                        // slots up to 8. The header must have at least 9 cells whenever the last
                        // recognised caption appears, or the assignment throws
                        // IndexOutOfRangeException.
                        aPosArr = new int[aArr.Length];
                        // The entity readers do not map captions to columns. A recognised caption
                        // only sets slot k to k, so every value is read by its fixed position in
                        // the row, whatever order the header uses.
                        foreach (string str in aArr)
                        {
                            // Unknown captions fall through with no effect. A slot whose caption
                            // is absent keeps the array default 0, so its field is read from
                            // column 0 of each row. For example, a header without "账户余额" leaves
                            // aPosArr[1] at 0, and Balance is converted from the account ID cell.
                            switch (str)
                            {
                                case "账户ID":
                                    aPosArr[0] = 0;
                                    break;
                                case "账户余额":
                                    aPosArr[1] = 1;
                                    break;
                                case "账户累积消费":
                                    aPosArr[2] = 2;
                                    break;
                                case "账户投资":
                                    aPosArr[3] = 3;
                                    break;
                                case "账户预算":
                                    aPosArr[4] = 4;
                                    break;
                                case "投放地区代码":
                                    aPosArr[5] = 5;
                                    break;
                                case "投放地区名称":
                                    aPosArr[6] = 6;
                                    break;
                                case "IP排除列表":
                                    aPosArr[7] = 7;
                                    break;
                                case "账户开放域名列表":
                                    aPosArr[8] = 8;
                                    break;
                            }
                        }
                        // Cleared after the first line only. A header line repeated later in the
                        // file is therefore parsed as one more account row.
                        aIsHead = false;
                    }
                    else
                    {
                        MAccount aAccount = new MAccount();
                        // A data line is split with the same splitter as the header. A null result
                        // skips the row, and the object created for it is discarded.
                        string[] aValue = getReadLine(aLine);
                        // 数据最初时间存储
                        aAccount.AccountName = AccountName;
                        // The creation and update times come from the clock at read time, not from
                        // the file. The two calls can differ slightly.
                        aAccount.CreateTime = DateTime.Now;
                        aAccount.UpdateTime = DateTime.Now;
                        // Imported rows are marked as created and successful, so later code sees
                        // them as new local records.
                        aAccount.Tag = OnlineType.Add;
                        aAccount.LocalState = ErrorCode.Succeed;
                        if (aValue != null)
                        {
                            // Each field is guarded by the row length only. A short row leaves the
                            // later fields at their defaults instead of failing.
                            int aLeg = aValue.Length;
                            // The guards test this row's own cell count, not the header's, so the
                            // header must be at least as wide as any data row. For example, a
                            // five-cell header and a nine-cell row make aPosArr[5] throw
                            // IndexOutOfRangeException.
                            if (aLeg > 0)
                            {
                                // The index comes from aPosArr, which is the identity at this
                                // point, so this is simply column 0 of the row.
                                aAccount.AccountID = MyTools.MyToInt64(aValue[aPosArr[0]]);
                            }
                            if (aLeg > 1)
                            {
                                // Balance, total cost, total pay and budget all go through the
                                // object overload of MyToDouble. The other readers use the same
                                // overload for prices and budgets.
                                aAccount.Balance = MyTools.MyToDouble((object)aValue[aPosArr[1]]);
                            }
                            if (aLeg > 2)
                            {
                                aAccount.TotalCost = MyTools.MyToDouble((object)aValue[aPosArr[2]]);
                            }
                            if (aLeg > 3)
                            {
                                aAccount.TotalPay = MyTools.MyToDouble((object)aValue[aPosArr[3]]);
                            }
                            if (aLeg > 4)
                            {
                                aAccount.Budget = MyTools.MyToDouble((object)aValue[aPosArr[4]]);
                            }
                            if (aLeg > 6)
                            {
                                String aStr = aValue[aPosArr[5]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    List<int> aList = new List<int>();
                                    // Multi-valued cells use "||" as the separator, hence the
                                    // escaped regex. An empty cell leaves the property unset
                                    // rather than an empty array.
                                    string[] aArr = Regex.Split(aStr, "\\|\\|");
                                    foreach (String str in aArr)
                                    {
                                        // Each region code is converted on its own. Text that does
                                        // not convert yields whatever the conversion helper
                                        // returns for it, and that value is kept in the list.
                                        aList.Add(MyTools.MyToInt32(str));
                                    }
                                    // Worked through: a cell "110||120" splits into "110" and
                                    // "120" and stores Regions as [110, 120]. There is one entry
                                    // per piece of the split, so any empty piece gets one as well.
                                    aAccount.Regions = aList.ToArray();
                                }
                            }
                            // IP exclusions are kept as the split strings, without trimming or
                            // checking.
                            if (aLeg > 7)
                            {
                                String aStr = aValue[aPosArr[7]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    // Split keeps empty pieces, so a trailing "||" yields an empty
                                    // final entry.
                                    aAccount.ExcludeIps = Regex.Split(aStr, "\\|\\|");
                                }
                            }
                            // The domain list is the last field read, and cells after column 8 are
                            // ignored.
                            if (aLeg > 8)
                            {
                                String aStr = aValue[aPosArr[8]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    // As with ExcludeIps, an empty cell leaves domains at its
                                    // default rather than setting an empty array.
                                    aAccount.domains = Regex.Split(aStr, "\\|\\|");
                                }
                            }
                            // Added only after every field is set. The returned order matches the
                            // order of data lines that split successfully.
                            aAccounts.Add(aAccount);
                        }
                    }
                }
            }
            // The caller receives the list; this reader does not store the accounts anywhere.
            return aAccounts;
        }
        #endregion

        #region 推广计划
        /// <summary>
        /// 推广计划 默认编码：gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MPlan> GetPlans(string pathName)
        {
            String[] aArr = new String[0];
            // The discard array only satisfies the ref parameter. The IDs collected into it are
            // ignored by this overload.
            return GetPlans(pathName, Encoding.GetEncoding("GB2312"), ref aArr);
        }

        /// <summary>
        /// 推广计划 默认编码：gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MPlan> GetPlans(string pathName, ref String[] aPlanIDs)
        {
            // Same as the three-argument form with GB2312. The caller's array is replaced by the
            // IDs read from this file.
            return GetPlans(pathName, Encoding.GetEncoding("GB2312"), ref aPlanIDs);
        }

        /// <summary>
        /// 推广计划
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MPlan> GetPlans(string pathName, Encoding encoding, ref String[] aPlanIDs)
        {
            // Plans go into aPans and their IDs into aIDs as text. Both get exactly one entry per
            // accepted row in the same branch, so the two stay aligned by index.
            List<MPlan> aPans = new List<MPlan>();
            List<string> aIDs = new List<string>();
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                // The header-then-data loop is the same as in GetAccounts. Only the first line is
                // taken as captions.
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        // The same fixed-position rule as the account reader. The header must have
                        // at least 15 cells for "推广计划状态" to be recorded.
                        aPosArr = new int[aArr.Length];
                        foreach (string str in aArr)
                        {
                            // As in GetAccounts, a caption missing from the header leaves its slot
                            // at 0. That field is then read from the plan ID cell in column 0.
                            switch (str)
                            {
                                case "推广计划ID":
                                    aPosArr[0] = 0;
                                    break;
                                case "推广计划名称":
                                    aPosArr[1] = 1;
                                    break;
                                case "推广计划每日预算":
                                    aPosArr[2] = 2;
                                    break;
                                case "投放地区代码":
                                    aPosArr[3] = 3;
                                    break;
                                case "投放地区名称":
                                    aPosArr[4] = 4;
                                    break;
                                case "IP排除列表":
                                    aPosArr[5] = 5;
                                    break;
                                case "否定关键词列表":
                                    aPosArr[6] = 6;
                                    break;
                                case "精确否定关键词列表":
                                    aPosArr[7] = 7;
                                    break;
                                case "推广暂停时段":
                                    aPosArr[8] = 8;
                                    break;
                                case "到达预算下线时段":
                                    aPosArr[9] = 9;
                                    break;
                                case "创意展现方式":
                                    aPosArr[10] = 10;
                                    break;
                                case "暂停/启用推广计划":
                                    aPosArr[11] = 11;
                                    break;
                                case "是否内容关联":
                                    aPosArr[12] = 12;
                                    break;
                                case "内容关联出价":
                                    aPosArr[13] = 13;
                                    break;
                                case "推广计划状态":
                                    aPosArr[14] = 14;
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        // The plan gets the reader's AccountID rather than a value from the file.
                        // Among the entity readers only plans are stamped this way; accounts get
                        // AccountName instead, and groups, keywords and ideas get neither.
                        MPlan aPlan = new MPlan();
                        string[] aValue = getReadLine(aLine);
                        // 数据最初时间存储
                        aPlan.AccountID = AccountID;
                        aPlan.CreateTime = DateTime.Now;
                        aPlan.UpdateTime = DateTime.Now;
                        aPlan.Tag = OnlineType.Add;
                        aPlan.LocalState = ErrorCode.Succeed;
                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                // The plan ID converted here is the value later pushed into aIDs.
                                // A cell that does not convert gives whatever MyToInt64 returns,
                                // and that value is collected too.
                                aPlan.CpcPlanId = MyTools.MyToInt64(aValue[aPosArr[0]]);
                            }
                            if (aLeg > 1)
                            {
                                // The name is kept as the raw cell text, without conversion.
                                aPlan.CpcPlanName = aValue[aPosArr[1]];
                            }
                            if (aLeg > 2)
                            {
                                aPlan.Budget = MyTools.MyToDouble((object)aValue[aPosArr[2]]);
                            }
                            if (aLeg > 3)
                            {
                                // Position 4, which holds the region names, is never read. Only
                                // the codes from position 3 are stored.
                                String aStr = aValue[aPosArr[3]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    List<int> aList = new List<int>();
                                    // Region codes are split on "||" and converted one by one, as
                                    // in the account reader.
                                    string[] aArr = Regex.Split(aStr, "\\|\\|");
                                    foreach (String str in aArr)
                                    {
                                        aList.Add(MyTools.MyToInt32(str));
                                    }
                                    aPlan.Regions = aList.ToArray();
                                }
                            }
                            // Positions 5 to 7 are "||" lists kept as string arrays: IP
                            // exclusions, negative words and exact negative words.
                            if (aLeg > 5)
                            {
                                String aStr = aValue[aPosArr[5]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    aPlan.ExcludeIps = Regex.Split(aStr, "\\|\\|");
                                }
                            }
                            if (aLeg > 6)
                            {
                                String aStr = aValue[aPosArr[6]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    aPlan.NegativeWords = Regex.Split(aStr, "\\|\\|");
                                }
                            }
                            if (aLeg > 7)
                            {
                                String aStr = aValue[aPosArr[7]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    aPlan.ExactNegativeWords = Regex.Split(aStr, "\\|\\|");
                                }
                            }
                            if (aLeg > 8)
                            {
                                String aStr = aValue[aPosArr[8]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    // The pause schedule is a "||" list of entries, each
                                    // "weekday**start**end". For example "1**8**12||2**0**24"
                                    // gives two schedules: weekday 1 from 8 to 12, and weekday 2
                                    // from 0 to 24.
                                    string[] aArr = Regex.Split(aStr, "\\|\\|");
                                    // A schedule cell that holds text always gets a new list. A
                                    // cell made only of unusable entries therefore leaves an empty
                                    // list rather than null.
                                    aPlan.Schedule = new List<MPlan.MSchedule>();
                                    foreach (String str in aArr)
                                    {
                                        // Empty pieces, such as the one after a trailing "||", are
                                        // skipped before the "**" split.
                                        if (!String.IsNullOrEmpty(str))
                                        {
                                            String[] aArr1 = Regex.Split(str, "\\*\\*");
                                            // Entries with fewer than three parts are dropped
                                            // silently. Extra parts beyond the third are ignored.
                                            if (aArr1.Length >= 3)
                                            {
                                                MPlan.MSchedule mSchedule = new MPlan.MSchedule();
                                                mSchedule.WeekDay = MyTools.MyToInt32(aArr1[0]);
                                                mSchedule.StartHour = MyTools.MyToInt64(aArr1[1]);
                                                mSchedule.EndHour = MyTools.MyToInt64(aArr1[2]);
                                                aPlan.Schedule.Add(mSchedule);
                                            }
                                        }
                                    }
                                }
                            }
                            if (aLeg > 9)
                            {
                                String aStr = aValue[aPosArr[9]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    string[] aArr = Regex.Split(aStr, "\\|\\|");
                                    // The offline times are a "||" list of date-times. An entry
                                    // that does not parse still adds an item, with its Time left
                                    // at the default value.
                                    aPlan.OfflineTime = new List<MPlan.MOfflineTime>();
                                    foreach (String str in aArr)
                                    {
                                        // Empty pieces are skipped, so only non-blank entries
                                        // become MOfflineTime items.
                                        if (!String.IsNullOrEmpty(str))
                                        {
                                            MPlan.MOfflineTime mOfflineTime = new MPlan.MOfflineTime();
                                            // A nullable parse keeps one bad timestamp from
                                            // stopping the whole row.
                                            DateTime? aTemp = MyTools.MyToDateTimeFlag(str);
                                            if (aTemp != null)
                                            {
                                                mOfflineTime.Time = aTemp.Value;
                                            }
                                            aPlan.OfflineTime.Add(mOfflineTime);
                                        }
                                    }
                                }
                            }
                            if (aLeg > 10)
                            {
                                // The display mode is stored as the converted int code, without a
                                // range check.
                                aPlan.ShowProb = MyTools.MyToInt32(aValue[aPosArr[10]]);
                            }
                            if (aLeg > 11)
                            {
                                // Pause and JoinUnion both use MyStringToBool on the raw cell
                                // text.
                                aPlan.Pause = MyTools.MyStringToBool(aValue[aPosArr[11]]);
                            }
                            if (aLeg > 12)
                            {
                                aPlan.JoinUnion = MyTools.MyStringToBool(aValue[aPosArr[12]]);
                            }
                            if (aLeg > 13)
                            {
                                aPlan.UntionPrice = MyTools.MyToDouble((object)aValue[aPosArr[13]]);
                            }
                            if (aLeg > 14)
                            {
                                // Uses the same tolerant MyTools conversion as the other fields.
                                aPlan.Status = (StatusAll)MyTools.MyToInt32(aValue[aPosArr[14]]);
                            }
                            // The IDs are collected in the order of the file rows, duplicates
                            // included, and are returned through the ref parameter.
                            aIDs.Add(aPlan.CpcPlanId.ToString());
                            aPans.Add(aPlan);
                        }
                    }
                }
            }
            // The ref array is replaced even when the file holds only a header, in which case it
            // becomes empty.
            aPlanIDs = aIDs.ToArray();
            return aPans;
        }
        #endregion

        #region 推广组
        /// <summary>
        /// 推广组 默认编码：gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MGroup> GetGroups(string pathName)
        {
            String[] aArr = new String[0];
            return GetGroups(pathName, Encoding.GetEncoding("GB2312"), ref aArr);
        }

        /// <summary>
        /// 推广组 默认编码：gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MGroup> GetGroups(string pathName, ref String[] aGroupIDs)
        {
            return GetGroups(pathName, Encoding.GetEncoding("GB2312"), ref aGroupIDs);
        }

        /// <summary>
        /// 推广组
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MGroup> GetGroups(string pathName, Encoding encoding, ref String[] aGroupIDs)
        {
            List<MGroup> aGroups = new List<MGroup>();
            List<String> aIDs = new List<String>();
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        // Group files are read by fixed positions 0 to 7, so the header needs at
                        // least 8 cells.
                        aPosArr = new int[aArr.Length];
                        foreach (string str in aArr)
                        {
                            // A caption that appears twice writes the same value into the same
                            // slot again, so here duplicates change nothing. In the report
                            // readers, by contrast, the later column wins.
                            switch (str)
                            {
                                case "推广计划ID":
                                    aPosArr[0] = 0;
                                    break;
                                case "推广组ID":
                                    aPosArr[1] = 1;
                                    break;
                                case "推广组名称":
                                    aPosArr[2] = 2;
                                    break;
                                case "推广组出价":
                                    aPosArr[3] = 3;
                                    break;
                                case "推广组否定关键词":
                                    aPosArr[4] = 4;
                                    break;
                                case "推广组精确否定关键词":
                                    aPosArr[5] = 5;
                                    break;
                                case "暂停/取消暂停推广组":
                                    aPosArr[6] = 6;
                                    break;
                                case "推广组状态":
                                    aPosArr[7] = 7;
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        // Groups get no AccountID here. They are tied to their plan only through
                        // the CpcPlanId read from column 0.
                        MGroup aGroup = new MGroup();
                        string[] aValue = getReadLine(aLine);
                        // 数据最初时间存储
                        aGroup.CreateTime = DateTime.Now;
                        aGroup.UpdateTime = DateTime.Now;
                        aGroup.Tag = OnlineType.Add;
                        aGroup.LocalState = ErrorCode.Succeed;
                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                aGroup.CpcPlanId = MyTools.MyToInt64(aValue[aPosArr[0]]);
                            }
                            if (aLeg > 1)
                            {
                                aGroup.GroupID = MyTools.MyToInt64(aValue[aPosArr[1]]);
                            }
                            if (aLeg > 2)
                            {
                                aGroup.GroupName = aValue[aPosArr[2]];
                            }
                            if (aLeg > 3)
                            {
                                // The group bid goes into MaxPrice through the object overload of
                                // MyToDouble.
                                aGroup.MaxPrice = MyTools.MyToDouble((object)aValue[aPosArr[3]]);
                            }
                            if (aLeg > 4)
                            {
                                String aStr = aValue[aPosArr[4]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    aGroup.NegativeWords = Regex.Split(aStr, "\\|\\|");
                                }
                            }
                            if (aLeg > 5)
                            {
                                String aStr = aValue[aPosArr[5]];
                                if (!String.IsNullOrEmpty(aStr))
                                {
                                    aGroup.ExactNegativeWords = Regex.Split(aStr, "\\|\\|");
                                }
                            }
                            if (aLeg > 6)
                            {
                                aGroup.Pause = MyTools.MyStringToBool(aValue[aPosArr[6]]);
                            }
                            if (aLeg > 7)
                            {
                                // The cast accepts any integer. A status code with no named
                                // StatusAll member is kept as that raw number.
                                aGroup.Status = (StatusAll)MyTools.MyToInt32(aValue[aPosArr[7]]);
                            }


                            // The ID list follows the file order and includes rows whose ID did
                            // not parse, as their numeric default.
                            aIDs.Add(aGroup.GroupID.ToString());
                            aGroups.Add(aGroup);
                        }
                    }
                }
            }
            aGroupIDs = aIDs.ToArray();
            return aGroups;
        }
        #endregion

        #region 关键词
        /// <summary>
        /// 关键词 默认编码：gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MKeyWord> GetKeywords(string pathName)
        {
            String[] aArr = new String[0];
            return GetKeywords(pathName, Encoding.GetEncoding("GB2312"), ref aArr);
        }

        /// <summary>
        /// 关键词 默认编码：gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MKeyWord> GetKeywords(string pathName, ref String[] aKeywordIDs)
        {
            return GetKeywords(pathName, Encoding.GetEncoding("GB2312"), ref aKeywordIDs);
        }

        /// <summary>
        /// 关键词 
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MKeyWord> GetKeywords(string pathName, Encoding encoding, ref String[] aKeywordIDs)
        {
            List<MKeyWord> aKeyWords = new List<MKeyWord>();
            List<String> aIDs = new List<String>();
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        // Keyword files are read by fixed positions. Data rows reach position 13,
                        // while the header captions only go to 12.
                        aPosArr = new int[aArr.Length];
                        foreach (string str in aArr)
                        {
                            switch (str)
                            {
                                case "推广计划ID":
                                    aPosArr[0] = 0;
                                    break;
                                case "推广组ID":
                                    aPosArr[1] = 1;
                                    break;
                                case "关键词ID":
                                    aPosArr[2] = 2;
                                    break;
                                case "关键词":
                                    aPosArr[3] = 3;
                                    break;
                                case "关键词出价":
                                    aPosArr[4] = 4;
                                    break;
                                case "访问URL":
                                    aPosArr[5] = 5;
                                    break;
                                case "匹配方式":
                                    aPosArr[6] = 6;
                                    break;
                                case "暂停/取消暂停关键词":
                                    aPosArr[7] = 7;
                                    break;
                                case "关键词状态":
                                    aPosArr[8] = 8;
                                    break;
                                case "关键词质量度":
                                    aPosArr[9] = 9;
                                    break;
                                case "是否为修改未生效物料":
                                    aPosArr[10] = 10;
                                    break;
                                case "能否展现":
                                    aPosArr[11] = 11;
                                    break;
                                case "是否使用组出价":
                                    aPosArr[12] = 12;
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        // Like groups, keywords are linked to their plan and group only by the IDs
                        // in columns 0 and 1.
                        MKeyWord aKeyWord = new MKeyWord();
                        string[] aValue = getReadLine(aLine);
                        // 数据最初时间存储
                        aKeyWord.CreateTime = DateTime.Now;
                        aKeyWord.UpdateTime = DateTime.Now;
                        aKeyWord.Tag = OnlineType.Add;
                        aKeyWord.LocalState = ErrorCode.Succeed;
                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                aKeyWord.CpcPlanId = MyTools.MyToInt64(aValue[aPosArr[0]]);
                            }
                            if (aLeg > 1)
                            {
                                aKeyWord.GroupID = MyTools.MyToInt64(aValue[aPosArr[1]]);
                            }

                            if (aLeg > 2)
                            {
                                aKeyWord.CpcId = MyTools.MyToInt64(aValue[aPosArr[2]]);
                            }
                            if (aLeg > 3)
                            {
                                // The keyword text itself, kept unconverted.
                                aKeyWord.Cpc = aValue[aPosArr[3]];
                            }
                            if (aLeg > 4)
                            {
                                aKeyWord.Price = MyTools.MyToDouble((object)aValue[aPosArr[4]]);
                            }
                            if (aLeg > 5)
                            {
                                aKeyWord.VisitUrl = aValue[aPosArr[5]];
                            }
                            if (aLeg > 6)
                            {
                                aKeyWord.MobileVisitUrl = aValue[aPosArr[6]];
                            }
                            if (aLeg > 7)
                            {
                                // MatchType is also an integer cast, with no check that the code
                                // is a defined member.
                                aKeyWord.MatchType = (MatchType)MyTools.MyToInt32(aValue[aPosArr[7]]);
                            }
                            if (aLeg > 8)
                            {
                                aKeyWord.Pause = MyTools.MyStringToBool(aValue[aPosArr[8]]);
                            }
                            if (aLeg > 9)
                            {
                                aKeyWord.Status = (StatusAll)MyTools.MyToInt32(aValue[aPosArr[9]]);
                            }
                            if (aLeg > 10)
                            {
                                // Quality scores are converted with MyToInt64 and stored as long
                                // values.
                                aKeyWord.CpcQuality = MyTools.MyToInt64(aValue[aPosArr[10]]);
                            }
                            if (aLeg > 11)
                            {
                                // IsShow stays an int code and is not turned into a bool.
                                aKeyWord.IsShow = MyTools.MyToInt32(aValue[aPosArr[11]]);
                            }
                            if (aLeg > 12)
                            {
                                // This field uses MyToBool with an object argument, while Pause
                                // uses MyStringToBool. The two conversions may accept different
                                // spellings.
                                aKeyWord.IsGroupPrice = MyTools.MyToBool((object)aValue[aPosArr[12]]);
                            }
                            if (aLeg > 13)
                            {
                                aKeyWord.CpcMobileQuality = MyTools.MyToInt64(aValue[aPosArr[13]]);
                            }
                            // The keyword ID is collected after all fields are set, so it is the
                            // parsed CpcId and not the raw cell text.
                            aIDs.Add(aKeyWord.CpcId.ToString());
                            aKeyWords.Add(aKeyWord);
                        }
                    }
                }
            }
            // The ref array is rebuilt here even when no data row was read, so a header-only file
            // leaves the caller an empty array.
            aKeywordIDs = aIDs.ToArray();
            return aKeyWords;
        }
        #endregion

        #region 创意
        /// <summary>
        /// 创意 默认编码gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MIdea> GetIdeas(string pathName)
        {
            String[] aArr = new String[0];
            return GetIdeas(pathName, Encoding.GetEncoding("GB2312"), ref aArr);
        }

        /// <summary>
        /// 创意 默认编码gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MIdea> GetIdeas(string pathName, ref String[] aIdeaIDs)
        {
            return GetIdeas(pathName, Encoding.GetEncoding("GB2312"), ref aIdeaIDs);
        }

        /// <summary>
        /// 创意
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MIdea> GetIdeas(string pathName, Encoding encoding, ref String[] aIdeaIDs)
        {
            List<MIdea> aIdeas = new List<MIdea>();
            List<String> aIDs = new List<String>();
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        // Idea files are read by fixed positions 0 to 12. Position 3 (the
                        // encrypted idea ID) is recognised in the header but never read.
                        aPosArr = new int[aArr.Length];
                        foreach (string str in aArr)
                        {
                            switch (str)
                            {
                                case "推广计划ID":
                                    aPosArr[0] = 0;
                                    break;
                                case "推广组ID":
                                    aPosArr[1] = 1;
                                    break;
                                case "创意ID":
                                    aPosArr[2] = 2;
                                    break;
                                case "加密创意ID":
                                    aPosArr[3] = 3;
                                    break;
                                case "创意标题":
                                    aPosArr[4] = 4;
                                    break;
                                case "创意描述第一行":
                                    aPosArr[5] = 5;
                                    break;
                                case "创意描述第二行":
                                    aPosArr[6] = 6;
                                    break;
                                case "访问URL":
                                    aPosArr[7] = 7;
                                    break;
                                case "显示URL":
                                    aPosArr[8] = 8;
                                    break;
                                case "暂停/取消暂停创意":
                                    aPosArr[9] = 9;
                                    break;
                                case "创意状态":
                                    aPosArr[10] = 10;
                                    break;
                                case "是否为修改未生效物料":
                                    aPosArr[11] = 11;
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        // Ideas get no AccountID. They are joined to their plan and group only by
                        // the IDs in columns 0 and 1.
                        MIdea aIdaa = new MIdea();
                        string[] aValue = getReadLine(aLine);
                        // 数据最初时间存储
                        aIdaa.CreateTime = DateTime.Now;
                        aIdaa.UpdateTime = DateTime.Now;
                        aIdaa.Tag = OnlineType.Add;
                        aIdaa.LocalState = ErrorCode.Succeed;
                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                aIdaa.CpcPlanId = MyTools.MyToInt64(aValue[aPosArr[0]]);
                            }
                            if (aLeg > 1)
                            {
                                aIdaa.GroupID = MyTools.MyToInt64(aValue[aPosArr[1]]);
                            }
                            if (aLeg > 2)
                            {
                                // IdeaID is the value later collected into the returned ID array.
                                aIdaa.IdeaID = MyTools.MyToInt64(aValue[aPosArr[2]]);
                            }
                            if (aLeg > 4)
                            {
                                aIdaa.Title = aValue[aPosArr[4]];
                            }
                            if (aLeg > 5)
                            {
                                aIdaa.Description1 = aValue[aPosArr[5]];
                            }
                            if (aLeg > 6)
                            {
                                aIdaa.Description2 = aValue[aPosArr[6]];
                            }
                            if (aLeg > 7)
                            {
                                aIdaa.VisitUrl = aValue[aPosArr[7]];
                            }
                            if (aLeg > 8)
                            {
                                aIdaa.ShowUrl = aValue[aPosArr[8]];
                            }
                            if (aLeg > 9)
                            {
                                aIdaa.MobileVisitUrl = aValue[aPosArr[9]];
                            }
                            if (aLeg > 10)
                            {
                                aIdaa.MobileShowUrl = aValue[aPosArr[10]];
                            }
                            if (aLeg > 11)
                            {
                                aIdaa.Pause = MyTools.MyStringToBool(aValue[aPosArr[11]]);
                            }
                            if (aLeg > 12)
                            {
                                // Status is the last field read, and cells after column 12 are
                                // ignored.
                                aIdaa.Status = (StatusAll)MyTools.MyToInt32(aValue[aPosArr[12]]);
                            }
                            // Collected per data row, in file order.
                            aIDs.Add(aIdaa.IdeaID.ToString());
                            aIdeas.Add(aIdaa);
                        }
                    }
                }
            }
            aIdeaIDs = aIDs.ToArray();
            return aIdeas;
        }
        #endregion

        #region 报表-账户
        /// <summary>
        /// 报表-账户 默认编码gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportAccountDay(string pathName)
        {
            return GetReportAccountDay(pathName, Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// 报表-账户
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportAccountDay(string pathName, Encoding encoding)
        {
            // Holds one MReportDay per accepted data row, excluding the total row, in file order.
            List<MReportDay> aMReportDay = new List<MReportDay>();

            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    // Whatever the first line holds is taken as the header. If it carries none of
                    // the captions below, every slot stays 0 and each field of each row is read
                    // from column 0.
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        // Sized by the header's cell count, so slot k exists only when the header
                        // has more than k cells.
                        aPosArr = new int[aArr.Length];
                        // The report readers map columns by header text. aPosArr[slot] receives
                        // the file column index i where that caption appears, so the report
                        // columns may come in any order. A caption that is missing leaves its slot
                        // at 0, and that field is then read from column 0.
                        for (int i = 0; i < aArr.Length; i++)
                        {
                            // Worked example: the header 日期,编号,消耗 gives a three-slot array. 日期
                            // sets slot 1 to 0 and 编号 sets slot 0 to 1, while 消耗 needs slot 3 and
                            // is dropped. A row d,1,5 then takes 编号 from column 1 and the date
                            // from column 0. AccountName is also taken from column 0, because slot
                            // 2 stayed 0.
                            switch (aArr[i])
                            {
                                case "编号":
                                    // The slot is written only if the header has more cells than
                                    // the slot number. A header with fewer captions than slots
                                    // cannot index past the array, but the later slots stay 0.
                                    if (aPosArr.Length > 0)
                                    {
                                        aPosArr[0] = i;
                                    }
                                    break;
                                case "日期":
                                    if (aPosArr.Length > 1)
                                    {
                                        aPosArr[1] = i;
                                    }
                                    break;
                                case "账户":
                                    if (aPosArr.Length > 2)
                                    {
                                        aPosArr[2] = i;
                                    }
                                    break;
                                case "消耗":
                                    if (aPosArr.Length > 3)
                                    {
                                        aPosArr[3] = i;
                                    }
                                    break;
                                case "点击均价":
                                    if (aPosArr.Length > 4)
                                    {
                                        aPosArr[4] = i;
                                    }
                                    break;
                                case "点击数":
                                    if (aPosArr.Length > 5)
                                    {
                                        aPosArr[5] = i;
                                    }
                                    break;
                                case "展示数":
                                    if (aPosArr.Length > 6)
                                    {
                                        aPosArr[6] = i;
                                    }
                                    break;
                                case "点击率":
                                    if (aPosArr.Length > 7)
                                    {
                                        aPosArr[7] = i;
                                    }
                                    break;
                                case "转化次数":
                                    if (aPosArr.Length > 8)
                                    {
                                        aPosArr[8] = i;
                                    }
                                    break;
                                case "关键词平均排名":
                                    if (aPosArr.Length > 9)
                                    {
                                        aPosArr[9] = i;
                                    }
                                    break;
                                case "有消耗词量":
                                    if (aPosArr.Length > 10)
                                    {
                                        aPosArr[10] = i;
                                    }
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        // Created before the split is checked. On the total row or on a line the
                        // splitter rejects, it is simply dropped.
                        MReportDay aReportDay = new MReportDay();
                        string[] aValue = getReadLine(aLine);
                        // Tags every record from this file as an account-level row. The same row
                        // type is used for all rows in the file.
                        aReportDay.RType = Convert.ToInt64(ItemType.Account);

                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                // The summary row is identified by its first mapped cell. continue
                                // skips it before any field is set, so totals are never returned
                                // as a day record, and it also skips the UUID allocation for that
                                // row.
                                if ("总计".Equals(aValue[aPosArr[0]]))
                                {
                                    continue;
                                }
                            }
                            if (aLeg > 1)
                            {
                                // The date cell goes through the object overload of MyToDateTime
                                // and becomes RDateTime.
                                aReportDay.RDateTime = MyTools.MyToDateTime((object)aValue[aPosArr[1]]);
                            }
                            if (aLeg > 2)
                            {
                                // AccountID always comes from this reader, not from the file. The
                                // file only supplies the display name.
                                aReportDay.AccountID = this.AccountID;
                                aReportDay.AccountName = aValue[aPosArr[2]];
                            }
                            if (aLeg > 3)
                            {
                                // Each metric cell is passed as raw text to its MReportDay setter,
                                // in caption order: 消耗, 点击均价, 点击数, 展示数, 点击率, 转化次数, 关键词平均排名, 有消耗词量.
                                // How each value is parsed is decided by those setters.
                                aReportDay.SetRCost(aValue[aPosArr[3]]);
                            }
                            if (aLeg > 4)
                            {
                                aReportDay.SetRCpc(aValue[aPosArr[4]]);
                            }
                            if (aLeg > 5)
                            {
                                aReportDay.SetRClick(aValue[aPosArr[5]]);
                            }
                            if (aLeg > 6)
                            {
                                aReportDay.SetRImpression(aValue[aPosArr[6]]);
                            }
                            if (aLeg > 7)
                            {
                                aReportDay.SetRCtr(aValue[aPosArr[7]]);
                            }
                            if (aLeg > 8)
                            {
                                aReportDay.SetRTs(aValue[aPosArr[8]]);
                            }
                            if (aLeg > 9)
                            {
                                aReportDay.SetRAvgRank(aValue[aPosArr[9]]);
                            }
                            if (aLeg > 10)
                            {
                                aReportDay.SetRKeyCount(aValue[aPosArr[10]]);
                            }
                            // Each record gets a new UUID from the account key, so reading the
                            // same file twice yields distinct keys for the same data.
                            aReportDay.ReportDayuuid = BReportDay.NewUUID(this.aDbkey);
                            aMReportDay.Add(aReportDay);
                        }
                    }
                }
            }
            // The list never contains the total row or a line the splitter rejected.
            return aMReportDay;
        }
        #endregion

        #region 报表-推广计划
        /// <summary>
        /// 报表-推广计划 默认编码gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportPlanDay(string pathName)
        {
            return GetReportPlanDay(pathName, Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// 报表-推广计划
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportPlanDay(string pathName, Encoding encoding)
        {
            List<MReportDay> aMReportDay = new List<MReportDay>();
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        aPosArr = new int[aArr.Length];
                        // Header text decides each position. If a caption appears twice, the later
                        // column wins because the loop runs left to right.
                        for (int i = 0; i < aArr.Length; i++)
                        {
                            switch (aArr[i])
                            {
                                case "编号":
                                    if (aPosArr.Length > 0)
                                    {
                                        aPosArr[0] = i;
                                    }
                                    break;
                                case "日期":
                                    if (aPosArr.Length > 1)
                                    {
                                        aPosArr[1] = i;
                                    }
                                    break;
                                case "账户":
                                    if (aPosArr.Length > 2)
                                    {
                                        aPosArr[2] = i;
                                    }
                                    break;
                                case "推广计划ID":
                                    if (aPosArr.Length > 3)
                                    {
                                        aPosArr[3] = i;
                                    }
                                    break;
                                case "推广计划":
                                    if (aPosArr.Length > 4)
                                    {
                                        aPosArr[4] = i;
                                    }
                                    break;
                                case "消耗":
                                    if (aPosArr.Length > 5)
                                    {
                                        aPosArr[5] = i;
                                    }
                                    break;
                                case "点击均价":
                                    if (aPosArr.Length > 6)
                                    {
                                        aPosArr[6] = i;
                                    }
                                    break;
                                case "点击数":
                                    if (aPosArr.Length > 7)
                                    {
                                        aPosArr[7] = i;
                                    }
                                    break;
                                case "展示数":
                                    if (aPosArr.Length > 8)
                                    {
                                        aPosArr[8] = i;
                                    }
                                    break;
                                case "点击率":
                                    if (aPosArr.Length > 9)
                                    {
                                        aPosArr[9] = i;
                                    }
                                    break;
                                case "转化次数":
                                    if (aPosArr.Length > 10)
                                    {
                                        aPosArr[10] = i;
                                    }
                                    break;
                                case "关键词平均排名":
                                    if (aPosArr.Length > 11)
                                    {
                                        aPosArr[11] = i;
                                    }
                                    break;
                                case "有消耗词量":
                                    if (aPosArr.Length > 12)
                                    {
                                        aPosArr[12] = i;
                                    }
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        MReportDay aReportDay = new MReportDay();
                        string[] aValue = getReadLine(aLine);
                        // Marks the rows as plan-level. The enum is converted through the object
                        // overload to a long.
                        aReportDay.RType = MyTools.MyToInt64((object)ItemType.Plan);
                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                // Skips the total row. The same check is in every report reader,
                                // so none of the returned lists contains the aggregate line.
                                if ("总计".Equals(aValue[aPosArr[0]]))
                                {
                                    continue;
                                }
                            }
                            if (aLeg > 1)
                            {
                                aReportDay.RDateTime = MyTools.MyToDateTime((object)aValue[aPosArr[1]]);
                            }
                            // AccountID is set from the reader only when the row has at least
                            // three cells. A shorter row leaves it at its default.
                            if (aLeg > 2)
                            {
                                aReportDay.AccountID = this.AccountID;
                                aReportDay.AccountName = aValue[aPosArr[2]];
                            }
                            if (aLeg > 3)
                            {
                                // PlanID is converted from the 推广计划ID column, and PlanName is
                                // taken as text from the 推广计划 column.
                                aReportDay.PlanID = MyTools.MyToInt64(aValue[aPosArr[3]]);
                            }
                            if (aLeg > 4)
                            {
                                aReportDay.PlanName = aValue[aPosArr[4]];
                            }
                            if (aLeg > 5)
                            {
                                // Metric slots start at 5 here, two later than in the account
                                // report, because the plan ID and name take slots 3 and 4.
                                aReportDay.SetRCost(aValue[aPosArr[5]]);
                            }
                            if (aLeg > 6)
                            {
                                aReportDay.SetRCpc(aValue[aPosArr[6]]);
                            }
                            if (aLeg > 7)
                            {
                                aReportDay.SetRClick(aValue[aPosArr[7]]);
                            }
                            if (aLeg > 8)
                            {
                                aReportDay.SetRImpression(aValue[aPosArr[8]]);
                            }
                            if (aLeg > 9)
                            {
                                aReportDay.SetRCtr(aValue[aPosArr[9]]);
                            }
                            if (aLeg > 10)
                            {
                                aReportDay.SetRTs(aValue[aPosArr[10]]);
                            }
                            if (aLeg > 11)
                            {
                                aReportDay.SetRAvgRank(aValue[aPosArr[11]]);
                            }
                            if (aLeg > 12)
                            {
                                aReportDay.SetRKeyCount(aValue[aPosArr[12]]);
                            }
                            // Each record gets a fresh UUID from the same account key that the
                            // other report readers use.
                            aReportDay.ReportDayuuid = BReportDay.NewUUID(this.aDbkey);
                            aMReportDay.Add(aReportDay);
                        }
                    }
                }
            }
            return aMReportDay;
        }
        #endregion

        #region 报表-推广组
        /// <summary>
        /// 报表-推广组 默认编码gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportGroupDay(string pathName)
        {
            return GetReportGroupDay(pathName, Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// 报表-推广组
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportGroupDay(string pathName, Encoding encoding)
        {
            List<MReportDay> aMReportDay = new List<MReportDay>();
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        aPosArr = new int[aArr.Length];
                        // The same header mapping as the plan report, widened to 15 slots for the
                        // group identity fields.
                        for (int i = 0; i < aArr.Length; i++)
                        {
                            // Slots 5 and 6 hold 推广组ID and 推广组. This shifts every metric slot two
                            // places past its position in the plan report.
                            switch (aArr[i])
                            {
                                case "编号":
                                    if (aPosArr.Length > 0)
                                    {
                                        aPosArr[0] = i;
                                    }
                                    break;
                                case "日期":
                                    if (aPosArr.Length > 1)
                                    {
                                        aPosArr[1] = i;
                                    }
                                    break;
                                case "账户":
                                    if (aPosArr.Length > 2)
                                    {
                                        aPosArr[2] = i;
                                    }
                                    break;
                                case "推广计划ID":
                                    if (aPosArr.Length > 3)
                                    {
                                        aPosArr[3] = i;
                                    }
                                    break;
                                case "推广计划":
                                    if (aPosArr.Length > 4)
                                    {
                                        aPosArr[4] = i;
                                    }
                                    break;
                                case "推广组ID":
                                    if (aPosArr.Length > 5)
                                    {
                                        aPosArr[5] = i;
                                    }
                                    break;
                                case "推广组":
                                    if (aPosArr.Length > 6)
                                    {
                                        aPosArr[6] = i;
                                    }
                                    break;
                                case "消耗":
                                    if (aPosArr.Length > 7)
                                    {
                                        aPosArr[7] = i;
                                    }
                                    break;
                                case "点击均价":
                                    if (aPosArr.Length > 8)
                                    {
                                        aPosArr[8] = i;
                                    }
                                    break;
                                case "点击数":
                                    if (aPosArr.Length > 9)
                                    {
                                        aPosArr[9] = i;
                                    }
                                    break;
                                case "展示数":
                                    if (aPosArr.Length > 10)
                                    {
                                        aPosArr[10] = i;
                                    }
                                    break;
                                case "点击率":
                                    if (aPosArr.Length > 11)
                                    {
                                        aPosArr[11] = i;
                                    }
                                    break;
                                case "转化次数":
                                    if (aPosArr.Length > 12)
                                    {
                                        aPosArr[12] = i;
                                    }
                                    break;
                                case "关键词平均排名":
                                    if (aPosArr.Length > 13)
                                    {
                                        aPosArr[13] = i;
                                    }
                                    break;
                                case "有消耗词量":
                                    if (aPosArr.Length > 14)
                                    {
                                        aPosArr[14] = i;
                                    }
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        MReportDay aReportDay = new MReportDay();
                        string[] aValue = getReadLine(aLine);
                        // Marks the rows as group-level.
                        aReportDay.RType = MyTools.MyToInt64((object)ItemType.Group);
                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                // Skips the total row so group totals are not stored as an extra
                                // group-day record.
                                if ("总计".Equals(aValue[aPosArr[0]]))
                                {
                                    continue;
                                }
                            }
                            if (aLeg > 1)
                            {
                                aReportDay.RDateTime = MyTools.MyToDateTime((object)aValue[aPosArr[1]]);
                            }
                            if (aLeg > 2)
                            {
                                aReportDay.AccountID = this.AccountID;
                                aReportDay.AccountName = aValue[aPosArr[2]];
                            }
                            if (aLeg > 3)
                            {
                                aReportDay.PlanID = MyTools.MyToInt64(aValue[aPosArr[3]]);
                            }
                            if (aLeg > 4)
                            {
                                aReportDay.PlanName = aValue[aPosArr[4]];
                            }
                            if (aLeg > 5)
                            {
                                aReportDay.GroupID = MyTools.MyToInt64(aValue[aPosArr[5]]);
                            }
                            if (aLeg > 6)
                            {
                                aReportDay.GroupName = aValue[aPosArr[6]];
                            }
                            if (aLeg > 7)
                            {
                                // Metrics begin at slot 7 in the group report.
                                aReportDay.SetRCost(aValue[aPosArr[7]]);
                            }
                            if (aLeg > 8)
                            {
                                aReportDay.SetRCpc(aValue[aPosArr[8]]);
                            }
                            if (aLeg > 9)
                            {
                                aReportDay.SetRClick(aValue[aPosArr[9]]);
                            }
                            if (aLeg > 10)
                            {
                                aReportDay.SetRImpression(aValue[aPosArr[10]]);
                            }
                            if (aLeg > 11)
                            {
                                aReportDay.SetRCtr(aValue[aPosArr[11]]);
                            }
                            if (aLeg > 12)
                            {
                                aReportDay.SetRTs(aValue[aPosArr[12]]);
                            }
                            if (aLeg > 13)
                            {
                                aReportDay.SetRAvgRank(aValue[aPosArr[13]]);
                            }
                            if (aLeg > 14)
                            {
                                aReportDay.SetRKeyCount(aValue[aPosArr[14]]);
                            }
                            aReportDay.ReportDayuuid = BReportDay.NewUUID(this.aDbkey);
                            aMReportDay.Add(aReportDay);
                        }
                    }
                }
            }
            return aMReportDay;
        }
        #endregion

        #region 报表-关键词
        /// <summary>
        /// 报表-关键词 默认编码gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportKeywordDay(string pathName)
        {
            return GetReportKeywordDay(pathName, Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// 报表-关键词
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportKeywordDay(string pathName, Encoding encoding)
        {
            List<MReportDay> aMReportDay = new List<MReportDay>();
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        aPosArr = new int[aArr.Length];
                        // The keyword report matches "关键词id" with lowercase "id", unlike "关键词ID"
                        // in the keyword entity file. The exact spelling of the header must match
                        // for the column to be found.
                        for (int i = 0; i < aArr.Length; i++)
                        {
                            switch (aArr[i])
                            {
                                case "编号":
                                    if (aPosArr.Length > 0)
                                    {
                                        aPosArr[0] = i;
                                    }
                                    break;
                                case "日期":
                                    if (aPosArr.Length > 1)
                                    {
                                        aPosArr[1] = i;
                                    }
                                    break;
                                case "账户":
                                    if (aPosArr.Length > 2)
                                    {
                                        aPosArr[2] = i;
                                    }
                                    break;
                                case "推广计划ID":
                                    if (aPosArr.Length > 3)
                                    {
                                        aPosArr[3] = i;
                                    }
                                    break;
                                case "推广计划":
                                    if (aPosArr.Length > 4)
                                    {
                                        aPosArr[4] = i;
                                    }
                                    break;
                                case "推广组ID":
                                    if (aPosArr.Length > 5)
                                    {
                                        aPosArr[5] = i;
                                    }
                                    break;
                                case "推广组":
                                    if (aPosArr.Length > 6)
                                    {
                                        aPosArr[6] = i;
                                    }
                                    break;
                                case "关键词id":
                                    if (aPosArr.Length > 7)
                                    {
                                        aPosArr[7] = i;
                                    }
                                    break;
                                case "关键词":
                                    if (aPosArr.Length > 8)
                                    {
                                        aPosArr[8] = i;
                                    }
                                    break;
                                case "消耗":
                                    if (aPosArr.Length > 9)
                                    {
                                        aPosArr[9] = i;
                                    }
                                    break;
                                case "点击均价":
                                    if (aPosArr.Length > 10)
                                    {
                                        aPosArr[10] = i;
                                    }
                                    break;
                                case "点击数":
                                    if (aPosArr.Length > 11)
                                    {
                                        aPosArr[11] = i;
                                    }
                                    break;
                                case "展示数":
                                    if (aPosArr.Length > 12)
                                    {
                                        aPosArr[12] = i;
                                    }
                                    break;
                                case "点击率":
                                    if (aPosArr.Length > 13)
                                    {
                                        aPosArr[13] = i;
                                    }
                                    break;
                                case "转化次数":
                                    if (aPosArr.Length > 14)
                                    {
                                        aPosArr[14] = i;
                                    }
                                    break;
                                case "关键词平均排名":
                                    if (aPosArr.Length > 15)
                                    {
                                        aPosArr[15] = i;
                                    }
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        MReportDay aReportDay = new MReportDay();
                        string[] aValue = getReadLine(aLine);
                        // Marks the rows as keyword-level. The keyword report has no "有消耗词量" slot.
                        aReportDay.RType = MyTools.MyToInt64((object)ItemType.KeyWord);
                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                // Skips the total row. The keyword report is matched on the same
                                // "编号" column as the other reports.
                                if ("总计".Equals(aValue[aPosArr[0]]))
                                {
                                    continue;
                                }
                            }
                            if (aLeg > 1)
                            {
                                aReportDay.RDateTime = MyTools.MyToDateTime((object)aValue[aPosArr[1]]);
                            }
                            if (aLeg > 2)
                            {
                                aReportDay.AccountID = this.AccountID;
                                aReportDay.AccountName = aValue[aPosArr[2]];
                            }
                            if (aLeg > 3)
                            {
                                aReportDay.PlanID = MyTools.MyToInt64(aValue[aPosArr[3]]);
                            }
                            if (aLeg > 4)
                            {
                                aReportDay.PlanName = aValue[aPosArr[4]];
                            }
                            if (aLeg > 5)
                            {
                                aReportDay.GroupID = MyTools.MyToInt64(aValue[aPosArr[5]]);
                            }
                            if (aLeg > 6)
                            {
                                aReportDay.GroupName = aValue[aPosArr[6]];
                            }
                            if (aLeg > 7)
                            {
                                // KeywordID is converted from the 关键词id column, and KeywordName is
                                // taken as text from 关键词.
                                aReportDay.KeywordID = MyTools.MyToInt64(aValue[aPosArr[7]]);
                            }
                            if (aLeg > 8)
                            {
                                aReportDay.KeywordName = aValue[aPosArr[8]];
                            }
                            if (aLeg > 9)
                            {
                                // Metrics begin at slot 9, after the four plan and group slots and
                                // the two keyword slots.
                                aReportDay.SetRCost(aValue[aPosArr[9]]);
                            }
                            if (aLeg > 10)
                            {
                                aReportDay.SetRCpc(aValue[aPosArr[10]]);
                            }
                            if (aLeg > 11)
                            {
                                aReportDay.SetRClick(aValue[aPosArr[11]]);
                            }
                            if (aLeg > 12)
                            {
                                aReportDay.SetRImpression(aValue[aPosArr[12]]);
                            }
                            if (aLeg > 13)
                            {
                                aReportDay.SetRCtr(aValue[aPosArr[13]]);
                            }
                            if (aLeg > 14)
                            {
                                aReportDay.SetRTs(aValue[aPosArr[14]]);
                            }
                            if (aLeg > 15)
                            {
                                aReportDay.SetRAvgRank(aValue[aPosArr[15]]);
                            }
                            aReportDay.ReportDayuuid = BReportDay.NewUUID(this.aDbkey);
                            aMReportDay.Add(aReportDay);
                        }
                    }
                }
            }
            return aMReportDay;
        }
        #endregion

        #region 报表-创意
        /// <summary>
        /// 报表-创意 默认编码gb2312
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportIdeaDay(string pathName)
        {
            return GetReportIdeaDay(pathName, Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// 报表-创意
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public List<MReportDay> GetReportIdeaDay(string pathName, Encoding encoding)
        {
            List<MReportDay> aMReportDay = new List<MReportDay>();
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                bool aIsHead = true;
                int[] aPosArr = new int[0];
                while (true)
                {
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // 得到列头
                    if (aIsHead)
                    {
                        string[] aArr = getReadLine(aLine);
                        aPosArr = new int[aArr.Length];
                        // The idea report uses 21 slots. Its captions "创意id", "创意描述1" and "创意描述2"
                        // differ from those of the idea entity file and must match exactly.
                        for (int i = 0; i < aArr.Length; i++)
                        {
                            switch (aArr[i])
                            {
                                case "编号":
                                    if (aPosArr.Length > 0)
                                    {
                                        aPosArr[0] = i;
                                    }
                                    break;
                                case "日期":
                                    if (aPosArr.Length > 1)
                                    {
                                        aPosArr[1] = i;
                                    }
                                    break;
                                case "账户":
                                    if (aPosArr.Length > 2)
                                    {
                                        aPosArr[2] = i;
                                    }
                                    break;
                                case "推广计划ID":
                                    if (aPosArr.Length > 3)
                                    {
                                        aPosArr[3] = i;
                                    }
                                    break;
                                case "推广计划":
                                    if (aPosArr.Length > 4)
                                    {
                                        aPosArr[4] = i;
                                    }
                                    break;
                                case "推广组ID":
                                    if (aPosArr.Length > 5)
                                    {
                                        aPosArr[5] = i;
                                    }
                                    break;
                                case "推广组":
                                    if (aPosArr.Length > 6)
                                    {
                                        aPosArr[6] = i;
                                    }
                                    break;
                                case "创意id":
                                    if (aPosArr.Length > 7)
                                    {
                                        aPosArr[7] = i;
                                    }
                                    break;
                                case "创意标题":
                                    if (aPosArr.Length > 8)
                                    {
                                        aPosArr[8] = i;
                                    }
                                    break;
                                case "创意描述1":
                                    if (aPosArr.Length > 9)
                                    {
                                        aPosArr[9] = i;
                                    }
                                    break;
                                case "创意描述2":
                                    if (aPosArr.Length > 10)
                                    {
                                        aPosArr[10] = i;
                                    }
                                    break;
                                // 创意访问URL and 创意展示URL fill slots 11 and 12, the last of the idea's
                                // own fields before the metrics.
                                case "创意访问URL":
                                    if (aPosArr.Length > 11)
                                    {
                                        aPosArr[11] = i;
                                    }
                                    break;
                                case "创意展示URL":
                                    if (aPosArr.Length > 12)
                                    {
                                        aPosArr[12] = i;
                                    }
                                    break;
                                case "消耗":
                                    if (aPosArr.Length > 13)
                                    {
                                        aPosArr[13] = i;
                                    }
                                    break;
                                case "点击均价":
                                    if (aPosArr.Length > 14)
                                    {
                                        aPosArr[14] = i;
                                    }
                                    break;
                                case "点击数":
                                    if (aPosArr.Length > 15)
                                    {
                                        aPosArr[15] = i;
                                    }
                                    break;
                                case "展示数":
                                    if (aPosArr.Length > 16)
                                    {
                                        aPosArr[16] = i;
                                    }
                                    break;
                                case "点击率":
                                    if (aPosArr.Length > 17)
                                    {
                                        aPosArr[17] = i;
                                    }
                                    break;
                                case "转化次数":
                                    if (aPosArr.Length > 18)
                                    {
                                        aPosArr[18] = i;
                                    }
                                    break;
                                case "关键词平均排名":
                                    if (aPosArr.Length > 19)
                                    {
                                        aPosArr[19] = i;
                                    }
                                    break;
                                case "有消耗词量":
                                    if (aPosArr.Length > 20)
                                    {
                                        aPosArr[20] = i;
                                    }
                                    break;
                            }
                        }
                        aIsHead = false;
                    }
                    else
                    {
                        MReportDay aReportDay = new MReportDay();
                        string[] aValue = getReadLine(aLine);
                        // Marks the rows as idea-level.
                        aReportDay.RType = MyTools.MyToInt64((object)ItemType.Idea);

                        if (aValue != null)
                        {
                            int aLeg = aValue.Length;
                            if (aLeg > 0)
                            {
                                // Skips the total row before any idea text is copied.
                                if ("总计".Equals(aValue[aPosArr[0]]))
                                {
                                    continue;
                                }
                            }
                            if (aLeg > 1)
                            {
                                aReportDay.RDateTime = MyTools.MyToDateTime((object)aValue[aPosArr[1]]);
                            }
                            if (aLeg > 2)
                            {
                                aReportDay.AccountID = this.AccountID;
                                aReportDay.AccountName = aValue[aPosArr[2]];
                            }
                            if (aLeg > 3)
                            {
                                aReportDay.PlanID = MyTools.MyToInt64(aValue[aPosArr[3]]);
                            }
                            if (aLeg > 4)
                            {
                                aReportDay.PlanName = aValue[aPosArr[4]];
                            }
                            if (aLeg > 5)
                            {
                                aReportDay.GroupID = MyTools.MyToInt64(aValue[aPosArr[5]]);
                            }
                            if (aLeg > 6)
                            {
                                aReportDay.GroupName = aValue[aPosArr[6]];
                            }
                            if (aLeg > 7)
                            {
                                // The idea ID, title, both description lines and both URLs are
                                // copied from slots 7 to 12, and only the ID is converted to a
                                // number.
                                aReportDay.IdeaID = MyTools.MyToInt64(aValue[aPosArr[7]]);
                            }
                            if (aLeg > 8)
                            {
                                aReportDay.IdeaTitle = aValue[aPosArr[8]];
                            }
                            if (aLeg > 9)
                            {
                                aReportDay.IdeaDes1 = aValue[aPosArr[9]];
                            }
                            if (aLeg > 10)
                            {
                                aReportDay.IdeaDes2 = aValue[aPosArr[10]];
                            }
                            if (aLeg > 11)
                            {
                                aReportDay.IdeaVisitUrl = aValue[aPosArr[11]];
                            }
                            if (aLeg > 12)
                            {
                                aReportDay.IdeaShowUrl = aValue[aPosArr[12]];
                            }


                            if (aLeg > 13)
                            {
                                // Metrics begin at slot 13. With 21 slots, a header needs at least
                                // 21 cells for 有消耗词量 to be recorded.
                                aReportDay.SetRCost(aValue[aPosArr[13]]);
                            }
                            if (aLeg > 14)
                            {
                                aReportDay.SetRCpc(aValue[aPosArr[14]]);
                            }
                            if (aLeg > 15)
                            {
                                aReportDay.SetRClick(aValue[aPosArr[15]]);
                            }
                            if (aLeg > 16)
                            {
                                aReportDay.SetRImpression(aValue[aPosArr[16]]);
                            }
                            if (aLeg > 17)
                            {
                                aReportDay.SetRCtr(aValue[aPosArr[17]]);
                            }
                            if (aLeg > 18)
                            {
                                aReportDay.SetRTs(aValue[aPosArr[18]]);
                            }
                            if (aLeg > 19)
                            {
                                aReportDay.SetRAvgRank(aValue[aPosArr[19]]);
                            }
                            if (aLeg > 20)
                            {
                                aReportDay.SetRKeyCount(aValue[aPosArr[20]]);
                            }
                            aReportDay.ReportDayuuid = BReportDay.NewUUID(this.aDbkey);
                            aMReportDay.Add(aReportDay);
                        }
                    }
                }
            }
            // Returned in file order, without the total row.
            return aMReportDay;
        }
        #endregion

        /// <summary>
        /// 获取推广计划报告
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public StringBuilder GetPlanReport(string pathName, Encoding encoding, bool isMaterial)
        {
            // The result is the whole file as tab-separated text in one builder. Memory use grows
            // with the size of the report file.
            StringBuilder aBuilder = new StringBuilder();
            // The file is read once, line by line. The header, data and total rows are told apart
            // only by their first cell.
            using (StreamReader aStreamReader = new StreamReader(pathName, encoding))
            {
                // Every line, header included, goes through the same loop. Unlike the readers
                // above there is no separate header step, and the first cell decides how each line
                // is treated.
                while (true)
                {
                    // ReadLine strips the line ending and returns an empty string for a blank
                    // line, so only end of file stops the loop.
                    string aLine = aStreamReader.ReadLine();
                    if (aLine == null)
                    {
                        break;
                    }
                    // The row is split before the mode check, but only the enrichment path uses
                    // the split cells. The plain path works on the raw line text.
                    string[] aValue = getReadLine(aLine);
                    //匹配精确必要数据
                    if (isMaterial)
                    {
                        // The header row is recognised by the exact text in its first cell. The
                        // three inserted captions line up with the three values that data rows
                        // take from the stored plan, so the header and data rows stay
                        // column-aligned.
                        if (aValue[0].Equals("编号"))
                        {
                            // Each rebuilt line ends with a trailing tab after the last value.
                            // Consumers that split on tabs will see one empty cell at the end.
                            aLine = aValue[0] + "\t" + aValue[1] + "\t"
                                + aValue[3] + "\t" + aValue[4] + "\t"
                                + "推广计划状态" + "\t"
                                + "推广计划每日预算" + "\t"
                                + "是否内容关联" + "\t"
                                + aValue[5] + "\t" + aValue[6] + "\t"
                                + aValue[7] + "\t" + aValue[8] + "\t"
                                + aValue[9] + "\t";
                        }
                        // The total row has no plan behind it, so the three plan-derived cells are
                        // filled with "--" and the row keeps the same number of tab-separated
                        // cells as the header.
                        if (aValue[0].Equals("总计"))
                        {
                            // Worked example for any rebuilt row: cells c0 to c9 become c0, c1,
                            // c3, c4, the three inserted values, then c5 to c9. That is twelve
                            // values and a trailing tab. Cells after c9 are dropped, and in this
                            // mode every line must split into at least ten cells.
                            aLine = aValue[0] + "\t" + aValue[1] + "\t"
                                + aValue[3] + "\t" + aValue[4] + "\t"
                                + "--" + "\t"
                                + "--" + "\t"
                                + "--" + "\t"
                                + aValue[5] + "\t" + aValue[6] + "\t"
                                + aValue[7] + "\t" + aValue[8] + "\t"
                                + aValue[9] + "\t";
                        }
                        // This test excludes exactly the two special rows handled above. Any other
                        // first cell, including a blank one, is treated as a plan row and goes to
                        // the database lookup.
                        if (!aValue[0].Equals("编号") && !aValue[0].Equals("总计"))
                        {
                            // Every row that is neither the header nor the total row is enriched
                            // from the stored plan whose ID is in column 3. The lookup uses the
                            // account key built in the constructor, so only plans of this account
                            // can match.
                            MPlan aPlan = BPlan.GetPlanByPlanId(aDbkey, MyTools.MyToInt64(aValue[3]));

                            // Data rows keep the same layout as the header: report columns 0, 1, 3
                            // and 4, then status, daily budget and content-network flag from the
                            // stored plan, then report columns 5 to 9. Column 2 is never copied,
                            // so every output line has one source column fewer than its input.
                            aLine = aValue[0] + "\t" + aValue[1] + "\t"
                                 + aValue[3] + "\t" + aValue[4] + "\t"
                                 + PlanValue.StatusStr(aPlan.Status, aPlan.Tag) + "\t"
                                 + aPlan.Budget.ToString() + "\t"
                                 + PlanValue.JoinUnionStr(aPlan.JoinUnion) + "\t"
                                 + aValue[5] + "\t" + aValue[6] + "\t"
                                 + aValue[7] + "\t" + aValue[8] + "\t"
                                 + aValue[9] + "\t";
                        }
                    }
                    else
                    {
                        // Without enrichment the line is passed through with every comma turned
                        // into a tab, quotes and all. A comma inside a quoted field therefore
                        // becomes a column break here, unlike in the parsed path.
                        aLine = aLine.Replace(',', '\t');
                    }
                    // Lines are always joined with CRLF, whatever line ending the source file
                    // used, because ReadLine strips the original ending.
                    aBuilder.Append(aLine + "\r\n");
                }
            }
            // The caller gets the builder itself and decides how to write or show the text.
            return aBuilder;
        }
    }

    #endregion

}
