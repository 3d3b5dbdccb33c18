/*
 * Carries one promotion plan row from an import and validates it before insertion. InsertValidate
 * checks the fields in a fixed order: name, budget, mobile price rate, regions, then the
 * content-union answer. It stops at the first failure, adds exactly one message to errMsg and
 * returns false. Along the way it rewrites PlanBudget to drop any decimal part, and once the
 * region text is accepted it appends the resolved numeric region IDs to RegionID. Small accounts
 * use a local parser over RegionService dictionaries, and others defer to
 * RegionService.MyRegionValidata.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Common;

namespace RENNOTIA.Model
{
    // 导入推广计划的数据类
    public class ModelImpPlanDTO : IFormatValidate
    {
        /// <summary>
        /// Both lists start empty, so the region checks can append to RegionID without a null
        /// check.
        /// </summary>
        public ModelImpPlanDTO()
        {
            RegionID = new List<int>();
            _tempRegion = new List<int>();
        }

        /// <summary>
        /// 导入结果
        /// </summary>
        public bool ImportResult { get; set; }

        /// <summary>
        /// 导入失败的原因
        /// </summary>
        public string FailedReason { get; set; }
        
        public string PlanName { get; set; }
        public string PlanBudget { get; set; }
        public string PlanRegions { get; set; }
        /// <summary>
        /// Filled only by a successful region check in InsertValidate and never cleared here, so
        /// each successful call adds its IDs again.
        /// </summary>
        public List<int> RegionID { get; private set; }//PlanRegions是多个地区得到的数字地区ID集合
        public double MobilePriceRate { get; set; }
        public string JoinUnion { get; set; }
        public bool IsAccountRegions { get; set; }
        [Obsolete]
        public int ShowProb { get; set; }   //标注[Obsolete]结构已废弃，请勿使用！
        public List<MPlan.MSchedule> Schedule { get; set; }
        public int Status { get; set; }
        public bool Pause { get; set; }
        public string[] NegativeWords { get; set; }
        public string[] ExactNegativeWords { get; set; }
        public List<MPlan.MOfflineTime> BudgetOfflineTime { get; set; }
        public bool IsSmallAccount { get; set; }
        List<int> _tempRegion;
        MyImportValidate _validate = new MyImportValidate();
        
        #region 格式验证
        /// <summary>
        /// 添加验证
        /// </summary>
        /// <param name="errMsg">错误信息</param>
        /// <returns>正确或者失败</returns>
        public bool InsertValidate(ref List<string> errMsg)
        {
            bool flag = true;

            // A null or empty name fails before any other field is looked at.
            if (string.IsNullOrEmpty(PlanName))
            {
                errMsg.Add("未填写推广计划");  //推广计划名称不能为空
                return false;
            }
            if (!_validate.MyLengthValidate(PlanName, 36))
            {
                errMsg.Add("推广计划名称超过36字节");   //推广计划名称长度不能超过36字节
                return false;
            }
            int budget = 0;
            try
            {
                // Any text containing 不限定 means no daily limit and is stored as budget 0, the
                // value the range check below skips.
                if (PlanBudget.Contains("不限定"))
                {
                    budget = 0;
                }
                else
                {
                    try
                    {
                        // Only a dot after the first character truncates, and PlanBudget itself is
                        // overwritten. For example "123.45" becomes "123" and parses to 123, while
                        // ".5" is left as is, fails to parse and is rethrown to the outer catch.
                        if (PlanBudget.IndexOf('.') > 0)
                        {
                            PlanBudget =PlanBudget.Remove(PlanBudget.IndexOf('.'), PlanBudget.Length-PlanBudget.IndexOf('.'));
                        }
                        budget = Convert.ToInt32(PlanBudget);
                    }
                    catch
                    {
                        // Unparseable or out-of-range text is passed on to the outer catch and
                        // reported there, while an empty cell means no limit; a null PlanBudget
                        // throws at Contains first and is reported by the outer catch.
                        if (PlanBudget.Trim().Length > 0)
                        {
                            throw;
                        }
                        budget = 0;
                    }
                }
                // Zero means unlimited and skips the range. Otherwise 50 through 1000000 inclusive
                // pass, so 49 and 1000001 fail and 50 passes.
                if (budget != 0)
                {
                    if (budget < 50)
                    {
                        errMsg.Add("每日预算小于50元");    //推广计划限额小于50元
                        return false;
                    }
                    else
                    {
                        if (budget > 1000000)
                        {
                            errMsg.Add("每日预算大于1000000元");    //推广计划限额大于1000000元
                            return false;
                        }
                    }
                }
                // Values from 0.099 through 100.0 pass. This check sits inside the try but cannot
                // throw, so a failure here gets its own message, not the budget one.
                if (MobilePriceRate < 0.099 || MobilePriceRate > 100.0)
                {
                    errMsg.Add("移动出价比例需在0.10~100.00之间");    //移动出价比例需在0.10~100.00之间
                    return false;
                }
            }
            catch
            {
                errMsg.Add("每日预算填写了数字以外的字节");    //推广计划限额包含数字以外
                return false;
            }
            string inCorrectRegion;
            if (IsSmallAccount)
            {
                // inCorrectRegion must be assigned before it is passed by ref. If it is still
                // empty after a failure, the parser rejected the text without a reason, as it does
                // for any text containing 省.
                inCorrectRegion = string.Empty;
                if (!MySmallAccountRegionValidata(PlanRegions, ref inCorrectRegion))
                {
                    if (!string.IsNullOrEmpty(inCorrectRegion))
                    {
                        errMsg.Add(inCorrectRegion);    //小额账户提示地区不正确
                    }
                    else
                    {
                        errMsg.Add("不在计划投放地区内");    //不在计划投放地区内
                    }
                    return false;
                }
            }
            else
            {
                if (!MyRegionValidata(PlanRegions))
                {
                    errMsg.Add("推广计划投放地区不存在");    //推广计划投放地区不存在或不属于系统推广地区
                    return false;
                }
            }
            // Only an empty cell, 是 or 否 is accepted, as given by the list passed in.
            if (!_validate.MyContainValidate(JoinUnion, new List<string> { "", "是", "否" }))
            {
                errMsg.Add("是否内容关联填写了是、否以外的文字");    //是否关联内容填写了是、否以外的文字
                return false;
            }
            // Reaching here means every check passed; flag is never changed, so this is true.
            return flag;
        }


        /// <summary>
        /// 更新验证
        /// </summary>
        /// <param name="errMsg">错误信息</param>
        /// <returns>正确或者失败</returns>
        public bool UpdateValidate(ref List<string> errMsg)
        {
            // Performs no checks and accepts every row.
            return true;
        }

        /// <summary>
        /// 计划地区的验证验证计划地区是否属于推广地区
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private bool MyRegionValidata(string input)
        {
            // IDs are gathered into a local list and copied into RegionID only when RegionService
            // reports success, so a failed check leaves RegionID as it was.
            List<int> inRegionID = new List<int>();
            bool flag = RegionService.MyRegionValidata(ref inRegionID, input);
            if (flag)
            {
                RegionID.AddRange(inRegionID);
            }
            return flag;
        }
        /// <summary>
        /// 地域不支持省级投放的验证
        /// </summary>
        /// <param name="input"></param>
        /// <param name="inCorrectRegion"></param>
        /// <returns></returns>
        private bool MySmallAccountRegionValidata(string input,ref string inCorrectRegion)
        {
            List<int> inRegionID = new List<int>();
            // Any mention of 省 fails at once with inCorrectRegion left untouched. InsertValidate
            // turns that into the generic out-of-area message.
            if (input.Contains("省"))
            {
                return false;
            }
            // 所有地区 maps to code 1 and an empty string maps to 35000. AccountValue.RegionsStates
            // labels these two codes as all regions and not limited.
            if (input == "所有地区")
            {
                inRegionID.Add(1);
            }
            else if (input.Equals(string.Empty))
            {
                inRegionID.Add(35000);
            }
            else
            {
                string strRegion=string.Empty;
                // The text is converted from full-width to half-width and passed through
                // MyConvert.ConvertToEn before ProvinceToCity. A non-empty strRegion from that
                // call becomes the error message and ends the check.
                input = RegionService.ProvinceToCity(MyConvert.ConvertToEn(MyConvert.ConvertFullToHalf(input)), ref strRegion);
                if (!string.IsNullOrEmpty(strRegion))
                {
                    inCorrectRegion = strRegion;
                    return false;
                }
                // Each comma-separated name is looked up first as a province with its city codes,
                // then as a plain region code. The first name found in neither ends the check with
                // a message naming it, and nothing is added to RegionID.
                string[] myRegions = input.Split(',');
                Dictionary<string, List<int>> myProvinceCityCode = RegionService.getProvinceStrCityCodeDic();
                Dictionary<string, int> myRegionCode = RegionService.getRegionsCodeDic();
                for (int i = 0; i < myRegions.Length; i++)
                {
                    if (myProvinceCityCode.ContainsKey(myRegions[i]))
                    {
                        // A province with no cities adds its own region code, only once. A
                        // province with cities adds all of them without a duplicate check, so
                        // naming it twice adds its cities twice.
                        if (myProvinceCityCode[myRegions[i]].Count == 0)
                        {
                            if (!inRegionID.Contains(myRegionCode[myRegions[i]]))
                            {
                                inRegionID.Add(myRegionCode[myRegions[i]]);
                            }
                            continue;
                        }
                        inRegionID.AddRange(myProvinceCityCode[myRegions[i]]);
                        continue;
                    }
                    if (myRegionCode.ContainsKey(myRegions[i]))
                    {
                        if (!inRegionID.Contains(myRegionCode[myRegions[i]]))
                        {
                            inRegionID.Add(myRegionCode[myRegions[i]]);
                        }
                        continue;
                    }
                    inCorrectRegion = "系统不允许添加您填写的省市：" + myRegions[i];
                    return false;
                }
            }
            // Only reached when every name resolved, so RegionID gets all of this call's IDs at
            // once or none.
            RegionID.AddRange(inRegionID);
            return true;
        }
        #endregion

        
    }
}
