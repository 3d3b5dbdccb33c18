/*
 * Checks one imported account row and resolves its region text to region codes. InsertValidate
 * checks Budget first and then Regions, and it stops at the first failure, adding one message to
 * errMsg. For regions, the IsSmallAccount flag chooses between RegionService's own check and a
 * local lookup. Either way, codes are appended to RegionID only when the region check passes.
 * UpdateValidate accepts everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Common;

namespace RENNOTIA.Model
{
    public class ModelImpAccountDTO : IFormatValidate
    {
        public ModelImpAccountDTO()
        {
            RegionID = new List<int>();
            _tempRegion = new List<int>();
        }
        #region 导入结果
        /// <summary>
        /// No value is set in the constructor, so this starts false, unlike the group DTO, which
        /// starts true.
        /// </summary>
        public bool ImportResult { get; set; }

        public string FailedReason { get; set; }
        #endregion 导入结果
        public string Budget { get; set; }

        public string Regions { get; set; }

        /// <summary>
        /// Filled only by the region checks, which append to it and never clear it.
        /// </summary>
        public List<int> RegionID { get; private set; }
        private List<int> _tempRegion;
        private MyImportValidate _valid = new MyImportValidate();

        public bool IsSmallAccount{get;set;}

        public bool InsertValidate(ref List<string> errMsg)
        {
            bool boolResult = true;
            double budget = 0;
            if (!string.IsNullOrEmpty(Budget))
            {
                try
                {
                    budget = Convert.ToDouble(Budget);
                }
                catch
                {
                    errMsg.Add("填写数字以外的字节");
                    return false;
                }
                if (Budget != null) if (!_valid.MyValueRangeValidate(budget, 50, 1000000))
                    {
                        errMsg.Add("预算范围必须在50~1000000之间");
                        return false;
                    }
            }

            // Ordinary accounts use RegionService's check. Small accounts use the local lookup,
            // which can report which entry was rejected.
            if (!IsSmallAccount)
            {
                if (!MyRegionValidata(Regions))
                {
                    errMsg.Add("不在计划投放地区内");
                    return false;
                }
            }
            else
            {
                string inCorrectRegion = string.Empty;
                if (!MySmallAccountRegionValidata(Regions, ref inCorrectRegion))
                {
                    // An empty inCorrectRegion means the input was rejected without a specific
                    // reason, for example text containing "省", so the generic message is used
                    // instead.
                    if (!string.IsNullOrEmpty(inCorrectRegion))
                    {
                        errMsg.Add(inCorrectRegion);
                    }
                    else
                    {
                        errMsg.Add("不在计划投放地区内");
                    }
                    return false;
                }
            }
            
            return boolResult;
        }

        public bool UpdateValidate(ref List<string> errMsg)
        {
            return true;
        }

        /// <summary>
        /// Collects codes into a scratch list first, so RegionID is left untouched when
        /// RegionService reports failure.
        /// </summary>
        private bool MyRegionValidata(string input)
        {
            List<int>  tempList = new List<int>();
            bool result = RegionService.MyRegionValidata(ref tempList, input);
            if (result)
            {
                RegionID.AddRange(tempList);
            }
            return result;
        }

        /// <summary>
        /// Regions must not be null here. Text containing "省" is rejected, "所有地区" maps to code 1
        /// and an empty string maps to 35000. Any other text is normalised, expanded by
        /// ProvinceToCity, split into entries and looked up one entry at a time.
        /// </summary>
        private bool MySmallAccountRegionValidata(string input, ref string inCorrectRegion)
        {
            List<int> newRegionIdList = new List<int>();
            if (input.Contains("省"))
            {
                return false;
            }
            else if (input == "所有地区")
            {
                newRegionIdList.Add(1);
            }
            else if (input.Equals(string.Empty))
            {
                newRegionIdList.Add(35000);
            }
            else
            {
                //全角转半角、中文标点转英文标点
				input=MyConvert.ConvertToEn(MyConvert.ConvertFullToHalf(input));

                string icRegion = string.Empty;
                // If ProvinceToCity fills icRegion, that text becomes the caller's error message
                // and no codes are added.
                input = RegionService.ProvinceToCity(MyConvert.ConvertToEn(MyConvert.ConvertFullToHalf(input)),ref icRegion);
                if (!string.IsNullOrEmpty(icRegion))
                {
                    inCorrectRegion = icRegion;
                    return false;
                }
                // Chinese commas and semicolons also act as separators, and only trailing commas
                // are trimmed. For example, "X;Y," splits into ["X", "Y"], while "X,,Y" keeps an
                // empty entry, which then fails unless a dictionary holds an empty key.
                string[] cities = input.Replace('，', ',').Replace(';', ',').TrimEnd(',').Split(',');

                Dictionary<string, List<int>> provinceStrCityCodeDic = RegionService.getProvinceStrCityCodeDic();
                Dictionary<string, int> regionsCodeDic = RegionService.getRegionsCodeDic();

                for (int i = 0; i < cities.Length; i++)
                {
                    // A province key with a non-empty city list expands to all of those city
                    // codes. A key with an empty list falls back to its own code in
                    // regionsCodeDic.
                    if (provinceStrCityCodeDic.ContainsKey(cities[i]))
                    {
                        if (provinceStrCityCodeDic[cities[i]].Count != 0)
                        {
                            newRegionIdList.AddRange(provinceStrCityCodeDic[cities[i]]);
                        }
                        else
                        {
                            newRegionIdList.Add(regionsCodeDic[cities[i]]);
                        }
                    }
                    else if (regionsCodeDic.ContainsKey(cities[i]))
                    {
                        newRegionIdList.Add(regionsCodeDic[cities[i]]);
                    }
                    else
                    {
                        // Stops at the first unknown entry. Because codes are added to RegionID
                        // only after the loop, a failure leaves RegionID unchanged.
                        inCorrectRegion = "系统不允许添加您填写的省市:" + cities[i];
                        return false;
                    }
                }
            }
            RegionID.AddRange(newRegionIdList);
            return true;
        }
    }
}
