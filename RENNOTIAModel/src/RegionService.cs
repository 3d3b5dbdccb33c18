/*
 * Maps numeric region codes to Chinese region names and back. Every table is built from the list
 * that setRegion reads from a JSON object of code-to-name pairs. A code's province is code / 1000
 * * 1000, so 12345 belongs to province 12000, and 12000 is itself a province. GetRegions and the
 * province-to-city dictionaries feed the string converters SmallAccountCitiesToProvince,
 * ProvinceToCity, GetAreaToString and MyRegionValidata. Two XML files in the application directory
 * supply separate name-to-code tables. PopualizeRegion turns a province name into a flag string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Text.RegularExpressions;
using Melrorix.Language;
using RENNOTIA.Common;
using System.IO;
using System.Xml;

namespace RENNOTIA.Model
{
    /// <summary>
    /// Static caches for region data. Each getter builds its table on first use and keeps it until
    /// setRegion loads another region list (the platform's city list).
    /// </summary>
    public class RegionService
    {
        /// <summary>
        /// Region code string to name, plus the two fixed entries; null until GetRegions builds it,
        /// and set back to null when setRegion replaces a loaded list.
        /// </summary>
        private static Hashtable iRegions;
        /// <summary>
        /// SmallAccountCitiesToProvince and MyRegionValidata compare against the literal 1 rather
        /// than this field.
        /// </summary>
        public static int ALL_REG = 1;
        /// <summary>
        /// SmallAccountCitiesToProvince and MyRegionValidata use the literal 35000 rather than this
        /// field.
        /// </summary>
        public static int NONE_REG = 35000;

        /*  华北地区  四省一市
         *  华东地区  七省一市
         *  华中地区  三省一市
         *  华南地区  两省一区
         *  西南地区  四省一区一市
         *  西北地区  四省一区
         *  东北三省
         */
        public static string[] huabei = new string[] { "北京", "天津", "河北", "山西", "内蒙古" };
        /// <summary>
        /// Together with huabei, these arrays let setRegion set ParentID to 1 through 8 in the
        /// order they are checked. A name matches only when it equals an entry exactly.
        /// </summary>
        public static string[] dongbei = new string[] { "黑龙江", "吉林", "辽宁" };
        public static string[] huadong = new string[] { "上海", "福建", "安徽", "江苏", "江西", "山东", "浙江" };
        public static string[] huazhong = new string[] { "河南", "湖北", "湖南" };
        public static string[] huanan = new string[] { "广东", "广西", "海南" };
        public static string[] xinan = new string[] { "重庆", "贵州", "四川", "西藏", "云南" };
        public static string[] xibei = new string[] { "甘肃", "宁夏", "青海", "陕西", "新疆" };
        public static string[] qita = new string[] { "港澳台及其他地区" };
        public static string[] shenghui = new string[]{"石家庄市","沈阳市","哈尔滨市","杭州市","福州市","济南市","广州市","武汉市","成都市","昆明市","兰州市","南宁市","银川市","太原市","长春市","南京市","合肥市","南昌市","郑州市","长沙市","海口市","贵阳市","西安市","西宁市","呼和浩特市","拉萨市","乌鲁木齐市" };
        /// <summary>
        /// Root of the loaded list; its ModelRegions holds every province and city as a flat list.
        /// </summary>
        private static ModelRegion region;
        public static ModelRegion Regions
        {
            get
            {
                if (region == null)
                {
                     // The first read loads the list on demand, so any getter below can be called
                     // first.
                     setRegion(AppLanguage.Areas);
                }
                return region;
            }
            // Assigning here does not clear the cached tables; only setRegion does that.
            set { region = value; }
        }
        
        public static Hashtable GetRegions()
        {
            if (iRegions != null)
            {
                return iRegions;
            }
            // The table is stored before Regions is read, so a first read that loads the list
            // through setRegion (with region still null) does not clear it.
            iRegions = new Hashtable();

            if (Regions == null)
            {
                // Reached only when setRegion left region null, for example when the first JSON
                // object is empty; the same text is then read as a ModelRegion tree.
                Regions = MyJson.Deserialize<ModelRegion>(AppLanguage.Areas);
            }
            _setArea(ref iRegions, Regions);
            // The two fixed entries are keyed by int, while the _setArea entries are keyed by code
            // strings, so lookups by code string do not find them.
            if (!iRegions.Contains(ALL_REG))
            {
                iRegions.Add(ALL_REG, "所有地区");
            }
            if (!iRegions.Contains(NONE_REG))
            {
                iRegions.Add(NONE_REG, "无地区");
            }
            return iRegions;
        }


        /// <summary>
        /// Key is (province code, province name taken from GetRegions); value is that province's
        /// (city code, city name) pairs.
        /// </summary>
        private static Dictionary<KeyValuePair<int, string>, List<KeyValuePair<int, string>>> provinceCityDic;
        public static Dictionary<KeyValuePair<int, string>, List<KeyValuePair<int, string>>> getProviceCityDic()
        {
            if (provinceCityDic == null)
            {
                provinceCityDic = new Dictionary<KeyValuePair<int, string>, List<KeyValuePair<int, string>>>();
            }

            // An empty cache counts as unbuilt, so an empty result is rebuilt on each call.
            if (provinceCityDic.Count == 0)
            {
                foreach (ModelRegion m in Regions.ModelRegions)
                {
                    int code = MyConvert.ToInt(m.Code);
                    int procinceCode = code / 1000 * 1000;
                    // An entry whose province code is not in GetRegions is skipped, along with all
                    // of its cities.
                    if (GetRegions().ContainsKey(procinceCode.ToString()))
                    {
                        KeyValuePair<int, string> key = new KeyValuePair<int, string>(procinceCode, GetRegions()[procinceCode.ToString()].ToString());
                        KeyValuePair<int, string> value = new KeyValuePair<int, string>(m.Code, m.Name);
                        // A province gets an empty list, so provinces with no cities still appear
                        // as keys.
                        if (procinceCode == code)
                        {
                            if (!provinceCityDic.ContainsKey(key))
                            {
                                provinceCityDic.Add(key, new List<KeyValuePair<int, string>>());
                            }
                        }
                        else
                        {
                            if (provinceCityDic.ContainsKey(key) && !provinceCityDic[key].Contains(value))
                            {
                                provinceCityDic[key].Add(value);
                            }
                            else
                            {
                                // Creates the province key when a city is met before its province
                                // in the list.
                                List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
                                list.Add(value);
                                provinceCityDic.Add(key, list);
                            }
                        }
                    }
                }
            }
            return provinceCityDic;
        }

        /// <summary>
        /// The same grouping as provinceCityDic, but with codes only and without the GetRegions
        /// filter; a province with no cities maps to an empty list.
        /// </summary>
        private static Dictionary<int, List<int>> proviceCodeCityCodeDic;
        public static Dictionary<int, List<int>> getProviceCodeCityCodeDic()
        {
            if (proviceCodeCityCodeDic == null)
            {
                proviceCodeCityCodeDic = new Dictionary<int, List<int>>();
            }

            if (proviceCodeCityCodeDic.Count == 0)
            {
                foreach (ModelRegion m in Regions.ModelRegions)
                {
                    int cityCode = MyConvert.ToInt(m.Code);
                    int procinceCode = cityCode / 1000 * 1000;
                    if (procinceCode == cityCode)
                    {
                        if (!proviceCodeCityCodeDic.ContainsKey(procinceCode))
                        {
                            proviceCodeCityCodeDic.Add(procinceCode, new List<int>());
                        }
                    }
                    else
                    {
                        if (proviceCodeCityCodeDic.ContainsKey(procinceCode) && !proviceCodeCityCodeDic[procinceCode].Contains(cityCode))
                        {
                            proviceCodeCityCodeDic[procinceCode].Add(cityCode);
                        }
                        else
                        {
                            List<int> list = new List<int>();
                            list.Add(cityCode);
                            proviceCodeCityCodeDic.Add(procinceCode, list);
                        }
                    }
                }
            }
            return proviceCodeCityCodeDic;
        }

        /// <summary>
        /// 添加省市内容，
        /// 判断是否存在Regions.ModelRegions存在则赋值
        /// </summary>
        /// <param name="jsonValue"></param>
        public static void setRegion(String jsonValue)
        {
            // The JSON must be an array whose first element is an object of code-to-name pairs;
            // only that first object is read.
            List<Dictionary<String, String>> list = MyJson.Deserialize<List<Dictionary<String, String>>>(jsonValue);
            if (list != null && list[0].Count > 0)
            {
                List<ModelRegion> regionList = new List<ModelRegion>();
                foreach (String key in list[0].Keys)
                {
                    ModelRegion m = new ModelRegion();
                    int code = RENNOTIA.Common.MyConvert.ToInt(key);
                    m.Code = code;
                    m.Name = list[0][key];
                    // For 12345 the flag is 12000, which becomes ParentID; provinces keep the
                    // default ParentID.
                    int flag = code / 1000 * 1000;
                    if (flag != code)
                    {
                        m.ParentID = flag;
                    }

                    // A name found in a group array has its ParentID replaced with the group
                    // number.
                    if (huabei.Contains(m.Name))
                    {
                        m.ParentID = 1;
                    }
                    if (dongbei.Contains(m.Name))
                    {
                        m.ParentID = 2;
                    }
                    if (huadong.Contains(m.Name))
                    {
                        m.ParentID = 3;
                    }
                    if (huazhong.Contains(m.Name))
                    {
                        m.ParentID = 4;
                    }
                    if (huanan.Contains(m.Name))
                    {
                        m.ParentID = 5;
                    }
                    if (xinan.Contains(m.Name))
                    {
                        m.ParentID = 6;
                    }
                    if (xibei.Contains(m.Name))
                    {
                        m.ParentID = 7;
                    }
                    if (qita.Contains(m.Name))
                    {
                        m.ParentID = 8;
                    }

                    regionList.Add(m);
                }
                // A list that replaces another drops the tables built from it; the first list is
                // set while a getter builds its table.
                if (region != null)
                {
                    iRegions = null; provinceCityDic = null; proviceCodeCityCodeDic = null;
                    proviceStrCityStrDic = null; proviceStrCityCodeDic = null; cityCodeMap = null;
                }
                // The root has code 1 and the all-regions name, matching ALL_REG.
                Regions = new ModelRegion() { Code = 1, Name = "所有地区", ModelRegions = regionList };
            }
        }


        private static Dictionary<string, List<string>> proviceStrCityStrDic;

        private static Dictionary<string, List<int>> proviceStrCityCodeDic;

        /// <summary>
        /// Province name to city names, derived from getProviceCityDic and rebuilt whenever it is
        /// null or empty.
        /// </summary>
        public static Dictionary<string, List<string>> GetProvinceStrCityStrDic()
        {
            if (proviceStrCityStrDic != null &&
                proviceStrCityStrDic.Count > 0)
            {
                return proviceStrCityStrDic;
            }
            else
            {
                proviceStrCityStrDic = new Dictionary<string, List<string>>();
                var originalDic = getProviceCityDic();
                foreach (var item in originalDic)
                {
                    List<string> cityNameList = new List<string>();
                    item.Value.ForEach(r => { cityNameList.Add(r.Value); });
                    proviceStrCityStrDic.Add(item.Key.Value, cityNameList);
                }
                return proviceStrCityStrDic;
            }
        }

        /// <summary>
        /// Province name to city codes, built the same way as GetProvinceStrCityStrDic.
        /// </summary>
        public static Dictionary<string, List<int>> getProvinceStrCityCodeDic()
        {
            if (proviceStrCityCodeDic != null &&
                proviceStrCityCodeDic.Count > 0)
            {
                return proviceStrCityCodeDic;
            }
            else
            {
                proviceStrCityCodeDic = new Dictionary<string, List<int>>();
                var originalDic = getProviceCityDic();
                foreach (var item in originalDic)
                {
                    List<int> cityCodeList = new List<int>();
                    item.Value.ForEach(r => { cityCodeList.Add(r.Key); });
                    proviceStrCityCodeDic.Add(item.Key.Value, cityCodeList);
                }
                return proviceStrCityCodeDic;
            }
        }

        private static Dictionary<string, int> cityCodeMap;

        /// <summary>
        /// Name to code for every loaded province and city. Two entries with the same name make Add
        /// throw, because Dictionary.Add rejects duplicate keys.
        /// </summary>
        public static Dictionary<string, int> getRegionsCodeDic()
        {
            if (cityCodeMap != null &&
                cityCodeMap.Count > 0)
            {
                return cityCodeMap;
            }
            else
            {
                cityCodeMap = new Dictionary<string, int>();
                foreach (ModelRegion m in Regions.ModelRegions)
                {
                    int code = RENNOTIA.Common.MyConvert.ToInt(m.Code);
                    cityCodeMap.Add(m.Name, code);
                }
                return cityCodeMap;
            }
        }

        /// <summary>
        /// Groups region codes by province for display. Example: with [12000, 13001, 13002], where
        /// province 13000 has five cities, the result is
        /// "name12000,name13000(name13001;name13002)". A 1 or 35000 anywhere returns the
        /// all-regions or no-region text at once.
        /// </summary>
        public static string SmallAccountCitiesToProvince(int[] regions)//小号地区
        {
            Dictionary<int, List<int>> proviceInfo = getProviceCodeCityCodeDic();
            string str = string.Empty;
            Dictionary<int, List<string>> toDisplayInfo = new Dictionary<int, List<string>>();
            var myRegions = GetRegions();

            for (int i = 0; i < regions.Length; i++)
            {
                if (regions[i] == 1)
                {
                    return "所有地区";
                }
                if (regions[i] == 35000)
                {
                    return "无地区";
                }
                int provinceCode = regions[i] / 1000 * 1000;//省编码
                // A code is skipped when its province is not in GetRegions.
                if (myRegions.ContainsKey(provinceCode.ToString()))
                {
                    if (provinceCode == regions[i])
                    {
                        if (!toDisplayInfo.ContainsKey(provinceCode))
                        {
                            toDisplayInfo.Add(provinceCode, new List<string>());
                        }
                    }
                    else
                    {
                        if (!toDisplayInfo.ContainsKey(provinceCode))
                        {
                            toDisplayInfo.Add(provinceCode, new List<string> { myRegions[regions[i].ToString()].ToString() });
                        }
                        else
                        {
                            toDisplayInfo[provinceCode].Add(myRegions[regions[i].ToString()].ToString());
                        }
                    }
                }
            }
            foreach (var item in toDisplayInfo)
            {
                str += "," + myRegions[item.Key.ToString()];
                // The city list is shown only when some, but not all, of the province's cities
                // were given; listing every city shows the province name alone.
                if (item.Value.Count > 0 && toDisplayInfo[item.Key].Count < proviceInfo[item.Key].Count)
                {
                    str += "(" + string.Join(";", item.Value.ToArray()) + ")";
                }

            }
            // Every part is written with a leading comma, so only the first comma needs removing.
            str = str.TrimStart(new char[] { ',' });
            return str;
        }

        /// <summary>
        /// 判断编码是否去到省一级  
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool IsProvince(int code)
        {
            // 12000 and 0 give true; 12001 gives false.
            return code % 1000 == 0;
        }

        /// <summary>
        /// 设置 hashtable table
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="m"></param>
        private static void _setArea(ref Hashtable ht, ModelRegion m)
        {
            // Entries with a code of 0 or less add no name, but their children are still visited.
            // For a repeated code, the first name wins.
            if (m.Code > 0)
            {
                if (!ht.ContainsKey(m.Code.ToString()))
                    ht.Add(m.Code.ToString(), m.Name);
            }
            if (m.ModelRegions == null) return;
            foreach (ModelRegion item in m.ModelRegions)
            {
                _setArea(ref ht, item);
            }
        }

        /// <summary>
        /// Joins the names of known codes with commas; unknown codes are dropped, and null or empty
        /// input gives "".
        /// </summary>
        public static string GetAreaToString(int[] keys)
        {
            List<string> list = new List<string>();
            var regions = GetRegions();
            if (keys != null && keys.Length > 0)
            {
                foreach (int k in keys)
                {
                    if (regions.Contains(k.ToString()))
                    {
                        list.Add(regions[k.ToString()].ToString());
                    }
                }
            }
            return string.Join(",", list.ToArray());
        }

        /// <summary>
        /// Expands region text to a comma-joined list of city names. Example: for "A,B(x;y)", where
        /// province A has cities a1 and a2, the result is "a1,a2,x,y". Names inside parentheses are
        /// added as written, without a lookup. On bad input, inCorrectRegion gets a message and ""
        /// is returned; null or empty input returns "" and leaves the message unchanged.
        /// </summary>
        public static string ProvinceToCity(string planRegions, ref string inCorrectRegion)
        {
            Hashtable regions = GetRegions();
            Dictionary<int, List<int>> _proviceInfo = getProviceCodeCityCodeDic();
            Dictionary<string, int> cityCodeMap = getRegionsCodeDic();
            List<string> l = new List<string>();
            // Full-width characters are turned into half-width ones first, so full-width
            // parentheses and commas split and match like ASCII ones.
            planRegions = MyConvert.ConvertToEn(MyConvert.ConvertFullToHalf(planRegions));
            // The pattern is not anchored, so this check passes whenever a matching run appears
            // anywhere in the text.
            Regex checkRegionExpress = new Regex(@"[\u4e00-\u9fa5]+(\([^\(\),]+\))?(,[\u4e00-\u9fa5]+(\([^\(\),]+\))?)*");

            if (!string.IsNullOrEmpty(planRegions))
            {
                if (checkRegionExpress.IsMatch(planRegions))
                {
                    Regex regionExpress = new Regex(@"^\([\u4e00-\u9fa5]+(;[\u4e00-\u9fa5]+)*\)$");
                    string[] m = planRegions.Split(',');
                    // Items with a parenthesis take the city-list branch; the province name in
                    // front of the parenthesis is not added.
                    Regex provinceExpress = new Regex(@"^\S+(\()|(\（)|(\（)|(\（)\S+$");
                    Regex patten = new Regex(@"\(.*\)");
                    foreach (string item in m)
                    {
                        string str = MyConvert.ConvertFullToHalf(item);
                        if (provinceExpress.IsMatch(str))
                        {
                            var matchProvince = patten.Match(str);
                            if (matchProvince != null)
                            {
                                // The parenthesised text must be one or more Chinese names
                                // separated by semicolons, with no spaces or other characters.
                                if (!regionExpress.IsMatch(matchProvince.Value))
                                {
                                    inCorrectRegion = "投放地区不同省份之间用逗号分隔，一个省中的不同城市用分号分隔，如陕西（西安市；铜川市），北京，山东（威海市）";
                                    return string.Empty;
                                }
                                var regionStr = matchProvince.Value.Trim(new char[] { '(' });
                                regionStr = regionStr.Trim(new char[] { ')' });
                                if (!string.IsNullOrEmpty(regionStr))
                                {
                                    var cityArray = regionStr.Split(';');
                                    l.AddRange(cityArray);
                                }
                            }
                        }
                        else
                        {
                            int provinceCode = int.MaxValue;
                            // A bare name must be a loaded province or city name, or the whole
                            // call fails.
                            if (cityCodeMap.ContainsKey(str))
                            {
                                provinceCode = cityCodeMap[str];
                            }
                            else
                            {
                                inCorrectRegion = "系统不允许添加您填写的省市：" + str;
                                return string.Empty;
                            }
                            if (provinceCode != int.MaxValue)
                            {
                                if (_proviceInfo.ContainsKey(provinceCode))
                                {
                                    // A province with cities expands to all of its city names; a
                                    // province without cities is kept as given.
                                    if (_proviceInfo[provinceCode].Count > 0)
                                    {
                                        foreach (int city in _proviceInfo[provinceCode])
                                        {
                                            l.Add(regions[city.ToString()].ToString());
                                        }
                                    }
                                    else
                                    {
                                        l.Add(str);
                                    }
                                }
                                else
                                {
                                    // A bare city code is not a key in the province table, so the
                                    // city name is added as written.
                                    if (cityCodeMap.ContainsKey(str))
                                    {
                                        l.Add(str);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    inCorrectRegion = "投放地区不同省份之间用逗号分隔，一个省中的不同城市用分号分隔，如陕西（西安市；铜川市），北京，山东（威海市）";
                    return string.Empty;
                }
            }
            var str1 = string.Join(",", l.ToArray());
            return str1;
        }

        private static Dictionary<string, int> baiduRegionDic;
        /// <summary>
        /// Loaded once from region-config.xml in the application base directory. The children of
        /// the first REGION_PROVIDS element give name (second attribute) to code (first attribute).
        /// setRegion does not clear this cache.
        /// </summary>
        public static Dictionary<string, int> GetBaiduRegionDic()
        {
            if (baiduRegionDic != null)
                return baiduRegionDic;
            else
            {
                baiduRegionDic = new Dictionary<string, int>();

                XmlDocument xml = new XmlDocument();
                // A null resolver stops XmlDocument from fetching external resources while
                // loading.
                xml.XmlResolver = null;
                xml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"region-config.xml"));
                XmlElement rootElem = xml.DocumentElement;
                XmlNodeList nodeList = rootElem.GetElementsByTagName("REGION_PROVIDS");
                XmlNodeList list = nodeList[0].ChildNodes;
                foreach (XmlNode n in list)
                {
                    baiduRegionDic.Add(n.Attributes[1].Value, Convert.ToInt32(n.Attributes[0].Value));
                }
                return baiduRegionDic;
            }
        }

        public static string UnifyOtherPlatCityName(string regionName)
        {
            // These three names are answered directly, before any table lookup.
            if (regionName == "巢湖")
            {
                return "合肥市";
            }
            else if ("吉林" == regionName)
            {
                return "吉林市";
            }
            else if ("海南" == regionName)
            {
                return "海南藏族自治州";
            }
            Dictionary<string, int> cityCodeMap = GetBaiduRegionDic();
            Hashtable regions = GetRegions();
            // The name is mapped to a code through the XML table, then back to a name through
            // GetRegions; "" is returned if either step fails.
            if (cityCodeMap.ContainsKey(regionName))
            {
                if (regions.ContainsKey(cityCodeMap[regionName].ToString()))
                {
                    return regions[cityCodeMap[regionName].ToString()].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 液晶客户端转换区域(当input为空时,转换为'35000')
        /// </summary>
        /// <param name="aRegionID"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public static Boolean MyRegionValidata(ref List<int> aRegionID, String input)
        {
            // Checks a comma-separated name list and adds the matching codes to aRegionID. Input
            // must not be null. Text containing 省 or 市 is rejected outright.
            if (input.Contains("省") || input.Contains("市"))
            {
                return false;
            }
            if (input=="所有地区")
            {
                aRegionID.Add(1);
                 return true;
            }
            // Empty input means no region and adds 35000.
            if (input.Equals(String.Empty))
            {
                aRegionID.Add(35000);
                return true;
            }
            else
            {
                // Full-width commas and semicolons become commas, and trailing commas are dropped,
                // so "A，B;" splits into A and B.
                string[] inputArry = input.Replace('，', ',').Replace(';', ',').TrimEnd(',').Split(',');
                Hashtable ht = GetRegions();

                foreach (string inputStr in inputArry)
                {
                    if (!ht.ContainsValue(inputStr))
                    {
                        // Returns at the first unknown name; codes added for earlier names stay in
                        // aRegionID.
                        return false;
                    }
                    // Every code whose name equals the part is added, so a name shared by several
                    // codes adds all of them.
                    foreach (DictionaryEntry item in ht)
                    {
                        if (inputStr.Equals(item.Value))
                        {
                            aRegionID.Add(Convert.ToInt32(item.Key));
                        }
                    }
                }
                return true;
            }
        }
    }

    /// <summary>
    /// Converts province and city names into codes from its own order list and an XML file.
    /// </summary>
    public class PopualizeRegion
    {
        /// <summary>
        /// 这个是给推广系统的
        /// </summary>
        private static List<string> provinceCodeOrderList = new List<string>() 
        {
            "所有地区", "北京" , "上海" , "天津" , "重庆" , "安徽" , "福建" , "甘肃" , 
            "广东" , "广西" , "贵州" , "海南" , "河北" , "河南" , "黑龙江" , "湖北" , 
            "湖南" , "吉林" , "江苏" , "江西" , "辽宁" , "内蒙古" , "宁夏" , "青海" , 
            "山东" , "山西" , "陕西" , "四川" , "西藏" , "新疆" , "云南" , 
            "浙江", "无地区" , "港澳台及其他地区" };


        /// <summary>
        /// Example: "北京" is at index 1, so the second character becomes '1'. Small accounts and
        /// names not in the list get all zeros.
        /// </summary>
        public static string GetProvinceCodeForDaphane(string strProvince, bool isSmallAccount)
        {
            string returnValue = "0000000000000000000000000000000000";
            if (isSmallAccount == false)
            {
                int index = provinceCodeOrderList.IndexOf(strProvince);
                if (index > -1)
                {
                    char[] tmpStr = returnValue.ToCharArray();
                    tmpStr[index] = '1';
                    returnValue = new string(tmpStr);
                    tmpStr = null;
                }
            }
            return returnValue;
        }

        private static Dictionary<string, int> smallAccountCityDic;

        /// <summary>
        /// Loaded once from popualize_smallaccount_city-config.xml. The children of the first
        /// REGION_CITYS element give name (second attribute) to code (first attribute).
        /// </summary>
        private static Dictionary<string, int> GetSmallAccountCityDic()
        {
            if (smallAccountCityDic != null)
                return smallAccountCityDic;
            else
            {
                smallAccountCityDic = new Dictionary<string, int>();

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"popualize_smallaccount_city-config.xml"));
                XmlElement rootElem = xml.DocumentElement;
                XmlNodeList nodeList = rootElem.GetElementsByTagName("REGION_CITYS");
                XmlNodeList list = nodeList[0].ChildNodes;
                foreach (XmlNode n in list)
                {
                    smallAccountCityDic.Add(n.Attributes[1].Value, Convert.ToInt32(n.Attributes[0].Value));
                }
                return smallAccountCityDic;
            }
        }
        public static string GetSmallAccountCityCode(string strCity, bool isSmallAccount)
        {

            // Returns the city code as text only for small accounts with a known city name; every
            // other case returns "".
            if (isSmallAccount == true)
            {
                GetSmallAccountCityDic();
                if (smallAccountCityDic != null && smallAccountCityDic.ContainsKey(strCity))
                    return smallAccountCityDic[strCity].ToString();
            }
            return "";
        }
    }
}
