/*
 * Static helpers shared across the program, most of them independent of one another. They cover
 * file deletion and copy, lenient number, bool, string and date conversion with defaults, joining
 * arrays into delimited strings, symbol validation against fixed regexes, URL and domain checks,
 * WinForms presentation tweaks, SQL literal building, Chinese region-name normalization, and
 * comparison of negative-word lists and URLs. ValidateDomain, ValidateVisitUrl and ValidateShowUrl
 * all reduce a URL with the private GetHostName and then search for that text case-insensitively.
 * The only shared state is the static Regex fields, built once at class initialization, and the
 * lock object used by NewGuid. Several methods take `this`, so they can also be called as
 * extension methods on object, string or List<string>.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using RENNOTIA.BizConst.Constants;
using System.Threading;


namespace RENNOTIA.Common
{
    public static class MyTools
    {
        public enum SortMode
        {
            Default = 0,
            ByName = 1
        }

        public enum SortAscending
        {
            Positive = 0,
            Negative = 1
        }


        #region File & Folder

        /// <summary>
        /// 移除指定的文件;
        /// 若该文件设置有只读属性，则不删除;
        /// </summary>
        /// <param name="filePath"></param>
        public static void RemoveFile(string filePath)
        {
            // Missing files and read-only files are left alone without error, and any exception
            // from Delete is swallowed. The caller therefore cannot tell whether the file was
            // removed.
            if (File.Exists(filePath))
            {
                FileInfo file = new FileInfo(filePath);
                if (file.Exists && !file.IsReadOnly)
                {
                    try
                    {
                        file.Delete();
                        return;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 拷贝文件，如果已有同名文件则，覆盖（文件已设置为LiveOnly属性可能会导致异常，请控制）
        /// *注意 源文件如果已存在则覆盖，否则不操作
        /// </summary>
        /// <param name="sourcePath">源文件</param>
        /// <param name="targetPath">目标文件</param>
        public static void CopyFile(string sourcePath, string targetPath, bool isOverRide)
        {
            // A missing source is silently ignored. When isOverRide is false and targetPath
            // exists, File.Copy throws IOException, which is not caught here.
            if (File.Exists(sourcePath))
                File.Copy(sourcePath, targetPath, isOverRide);
        }
        #endregion

        #region ToInt32
        /// <summary>
        /// 将object转换为Int32类型
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static int MyToInt32(object value)
        {
            // An empty ToString form gives 0 before Convert runs. Other non-numeric strings such
            // as "abc" make Convert.ToInt32 throw FormatException. A boxed double is rounded to
            // even: 12.5 gives 12 and 13.5 gives 14.
            if (value == null || value == DBNull.Value
                || String.IsNullOrEmpty(value.ToString()))
            {
                return 0;
            }
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// 将string转换为Int32类型
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static int MyToInt32(string value)
        {
            // Calls with a string argument bind here, not to the object overload, so bad text
            // gives 0 rather than an exception.
            return MyToInt32(value, 0);
        }
        /// <summary>
        /// 将string转换为Int32类型
        /// </summary>
        /// <param name="value">字符串</param>
        /// <param name="defValue">null/“”情况下的默认值</param>
        /// <returns></returns>
        public static int MyToInt32(string value, int defValue)
        {
            int result = 0;
            if (!string.IsNullOrEmpty(value))
            {
                // Text that is not an integer in the current culture, or is outside the int range,
                // returns defValue, the same as null or empty input.
                if (!Int32.TryParse(value, out result))
                {
                    return defValue;
                }
                
                return result;
            }
            return defValue;
        }

        #endregion

        #region ToInt64
        /// <summary>
        /// 将object转换为Int64类型
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static Int64 MyToInt64(this object value)
        {
            // As an extension on object, x.MyToInt64() always binds to this overload, even when x
            // is a string. Unlike MyToInt32(object) there is no empty-string check, so "" reaches
            // Convert.ToInt64 and throws FormatException.
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt64(value);
        }
        /// <summary>
        /// 将string转换为Int64类型
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static Int64 MyToInt64(string value)
        {
            return MyToInt64(value, 0);
        }
        /// <summary>
        /// 将string转换为Int64类型
        /// </summary>
        /// <param name="value">字符串</param>
        /// <param name="defValue">null/“”情况下的默认值</param>
        /// <returns></returns>
        public static Int64 MyToInt64(string value, long defValue)
        {
            Int64 result = 0;
            if (!string.IsNullOrEmpty(value))
            {
                // Non-integer or out-of-range text returns defValue instead of a partial result.
                if (!Int64.TryParse(value, out result))
                {
                    return defValue;
                }
                else
                {
                    return result;  
                }
            }
            return defValue;
        }
        #endregion

        #region ToDouble
        /// <summary>
        /// 将object转换为Double类型
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static double MyToDouble(this object value)
        {
            // Delegates with a default of 0. Both overloads take object, so a string is parsed
            // through its ToString text.
            return MyToDouble(value, 0.00);
        }

        public static double MyToDouble(object strValue, double defValue)
        {
            double result = 0;
            if (strValue == null || strValue == DBNull.Value)
            {
                return defValue;
            }
            // Parsing uses ToString and double.TryParse under the current culture. A boxed double
            // round-trips, and unparsable text gives defValue.
            if (Double.TryParse(strValue.ToString(), out result))
            {
                return result;
            }
            else
            {
                return defValue;
            }
        }
        #endregion

        #region ToBool

        /// <summary>
        /// 转换为Bool值,暂仅支持object
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static bool MyToBool(Object value)
        {
            // Only a value whose ToString is exactly "1" is true. A boxed bool true gives "True"
            // and so returns false, as do "true" and " 1".
            if (value == null || value == DBNull.Value || !"1".Equals(value.ToString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 转换为Bool值,暂仅支持string
        /// </summary>
        /// <param name="value">string值</param>
        /// <returns></returns>
        public static bool MyStringToBool(string value)
        {
            // Only a case-insensitive "true" passes. Surrounding spaces, "1" and "yes" all give
            // false.
            if (String.IsNullOrEmpty(value) || value.ToString().ToLower() != "true")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 转换为int值，暂仅支持int
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int MyBoolToInt(bool value)
        {
            if (value)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region ToString
        /// <summary>
        /// 将object转换为字符串
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static string MyToString(this Object value)
        {
            // Null and DBNull give "" here, while MyConvert.ToString returns null for them.
            // Convert.ToString formats other values with the current culture.
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(value);
        }
        #endregion

        #region ToDateTime
        /// <summary>
        /// 将object转换为DateTime类型
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static DateTime MyToDateTime(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return DateTime.MinValue;
            }
            DateTime result = DateTime.MinValue;
            // A failed parse leaves result at DateTime.MinValue, the same value returned for null.
            DateTime.TryParse(value.ToString(), out result);
            return result;
        }
        /// <summary>
        /// 将string转换为DateTime类型
        /// </summary>
        /// <param name="value">字符串DateTime</param>
        /// <returns></returns>
        public static Nullable<DateTime> MyToDateTimeFlag(string value)
        {
            // Same rule as MyConvert.ToDateTimeFlag. The result is null when the
            // one-character-plus-"**" prefix is missing, and FormatException is thrown when the
            // rest does not match the format.
            string pattern = @"^[^\*]\*\*";
            Regex regex = new Regex(pattern);
            if (!regex.IsMatch(value))
            {
                return null;
            }
            value = Regex.Replace(value, pattern, string.Empty);

            return DateTime.ParseExact(value, "ddd MMM dd HH:mm:ss CST yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal);
        }
        #endregion

        #region strs to string
        /// <summary>
        /// 将一组字符串转为单个字符串
        /// </summary>
        /// <param name="strs">字符串组</param>
        /// <returns></returns>
        public static string StrsToString(string[] strs)
        {
            return StrsToString(strs, ";");
        }
        /// <summary>
        /// 将一组Int64转为单个字符串
        /// </summary>
        /// <param name="ints"></param>
        /// <returns></returns>
        public static string IntsToString(Int64[] ints)
        {
            return IntsToString(ints, ";");
        }
        /// <summary>
        /// 将一组Int64转为单个字符串
        /// </summary>
        /// <param name="ints"></param>
        /// <returns></returns>
        public static string IntsToString(Int64[] ints, string sign)
        {
            // Example: {1,2,3} with ";" builds "1;2;3;" and then drops the trailing separator,
            // giving "1;2;3".
            if (ints == null || ints.Length <= 0)
            {
                return string.Empty;
            }
            string resultsign = string.Empty;
            foreach (Int64 s in ints)
            {
                resultsign += s + sign;
            }
            if (resultsign.EndsWith(sign))
            {
                resultsign = resultsign.Remove(resultsign.Length - sign.Length);
            }
            return resultsign;
        }

        #endregion

        #region other
        /// <summary>
        /// Lock object that makes calls to NewGuid run one at a time.
        /// </summary>
        private static object lockGuid = new object();

        public static string NewGuid()
        {
            lock (lockGuid)
            {
                // The default "D" format has 36 characters including four hyphens, so the result
                // is 32 hex digits.
                return Guid.NewGuid().ToString().Replace("-", "");
            }
        }

        public static int GetRepeatTag(params string[] tags)
        {
            if (tags == null || tags.Length == 0)
            {
                return 0;
            }
            // Each non-empty tag is lower-cased and written on its own line, so order matters but
            // case and null or empty entries do not: ("A", null, "b") and ("a", "B") give the same
            // text.
            StringBuilder sb = new StringBuilder();
            foreach (string tag in tags)
            {
                if (!string.IsNullOrEmpty(tag))
                {
                    sb.AppendLine(tag.ToLower());
                }
            }
            // The result is a string hash, so two different tag lists can produce the same number.
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region form close
        public static void FormClose(Form f)
        {
            // Starting at full opacity, the loop takes about eight 0.1 steps with a 100 ms sleep
            // each. This blocks the calling thread for roughly 0.8 s before Close.
            while (f.Opacity > 0.2)
            {
                f.Opacity = f.Opacity - 0.1;
                Thread.Sleep(100);
            }
            f.Close();
        }
        #endregion

        /// <summary>
        /// 由于Label在设置AutoSize=true时显示效果有问题，我们通过此方式来调整Label；
        /// 注：parent一般是Label所在的Panel，然后保证Panel添加到主窗体上
        /// </summary>
        /// <param name="lb"></param>
        /// <param name="parent"></param>
        public static void AutoSetLabelByText(Label lb, Control parent)
        {
            string text = lb.Text;
            // The available width is the parent's width minus the label's offset, computed as
            // lb.Left - parent.Left.
            int maxWidth = parent.Width - (lb.Left - parent.Left);
            Graphics myGraphics = parent.CreateGraphics();
            SizeF stringSize = myGraphics.MeasureString(text, lb.Font);

            // 单行长度小于最大长度
            if (stringSize.Width <= maxWidth)
            {
                // The text fits on one line, so only the width is set to the measured text; the
                // height is unchanged.
                lb.Size = new Size((int)(stringSize.Width), lb.Height);
                return;
            }
            // 单行长度大于最大长度,通过 \r\n截断
            string tempCutText = string.Empty;
            // spos collects line-break positions. Characters are appended one at a time and the
            // running line is remeasured. When it reaches maxWidth, the index before the current
            // character is recorded and a new line starts with the current character.
            List<int> spos = new List<int>();
            for (int i = 0; i < text.Length; i++)
            {
                tempCutText += text[i];
                if (myGraphics.MeasureString(tempCutText, lb.Font).Width >= maxWidth)
                {
                    spos.Add(i - 1);
                    tempCutText = text[i].ToString();
                }
            }
            if (spos.Count <= 0)
            {
                lb.Size = new Size((int)(stringSize.Width), lb.Height);
                return;
            }
            // Inserting from the last position backwards keeps the earlier recorded indices valid,
            // because each insertion shifts only the characters after it.
            for (int i = spos.Count - 1; i >= 0; i--)
            {
                text = text.Insert(spos[i], Environment.NewLine);
            }
            //设置Label高度
            lb.Size = new Size(maxWidth, lb.Height * (spos.Count + 1));
            // The label's height becomes its current height times the number of lines, and its
            // width becomes the full available width.
            lb.Text = text;

        }
        public static string GetFileSizeStr(long size)
        {
            double dSize = Convert.ToDouble(size);

            // Examples: 1536 gives "1.50KB", 500 gives "0.49KB", 5242880 gives "5.00MB" and
            // 2147483648 gives "2.00GB". "f" writes two decimals with the current culture's
            // separator, and negative sizes land in the KB branch.
            if (size < 1048576)//1M=1048576Byte
            {
                double kSize = dSize / 1024;
                return kSize.ToString("f") + "KB";
            }
            else if (size < 1073741824)// 1G=1073741824Byte
            {
                double kSize = dSize / 1024 / 1024;
                return kSize.ToString("f") + "MB";
            }
            else if (size > 1073741823)
            {
                double kSize = dSize / 1024 / 1024 / 1024;
                return kSize.ToString("f") + "GB";
            }
            else
                return size + "Byte";
        }
        #region 验证字符串
        //验证是否含有非法字符(非法字符间用|分割)
        static Regex regWord = new Regex(@"\u0003|\u000d|｜|＠|@|\\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤|〖|〗");

        /// <summary>
        /// 验证关键字新定义是否有非法字符
        /// </summary>
        static Regex regWordNew = new Regex(@"\||｜|\^|\""|\$|\?|？|\［|\］|\[|\]|\{|｛|\}|｝|\\|＼|￥|,|，|；|;|@|＠|。|：|:|！|!|、|\?|'|‘|’|“|”|=|【|】|<|>|＜|＞|《|》|~|～|•");



        public static bool ValidationSymbols(string input)
        {
            // True means at least one character from regWord's list occurs, so the input is to be
            // rejected. A null input throws ArgumentNullException.
            return regWord.IsMatch(input);
        }

        /// <summary>
        /// 关键词非法字符验证
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool KeyWordValidate(string word)
        {
            // Same true-means-invalid convention, but against the wider regWordNew list of ASCII
            // and full-width punctuation.
            return (regWordNew.IsMatch(word));
        }

        //创意验证,是否有非法字符
        static Regex regIdea = new Regex(@"\u0003|\u000d|＠|@|\\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤");

        /// <summary>
        /// 默认关键词
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static bool IdeaDefaultKeyValidate(string word)
        {
            // Only text inside braces is checked. Splitting on '{' and cutting each piece at its
            // first '}' isolates the brace contents. For example, "buy {a,b} now!" yields "a,b",
            // whose comma matches regWordNew, so the result is true. The "!" outside the braces is
            // never tested.
            if (word.Contains("{") && word.Contains("}"))
            {
                string[] contant = word.Split('{');
                foreach (string str in contant)
                {
                    if (str.Contains("}"))
                    {
                        if (regWordNew.IsMatch(str.Substring(0, str.IndexOf("}"))))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public static bool ExtraideaDefaultKeyValidate(string word)
        {
            // Performs the same brace-content check as IdeaDefaultKeyValidate, step for step.
            if (word.Contains("{") && word.Contains("}"))
            {
                string[] contant = word.Split('{');
                foreach (string str in contant)
                {
                    if (str.Contains("}"))
                    {
                        if (regWordNew.IsMatch(str.Substring(0, str.IndexOf("}"))))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// 从关键词一起获取其中包含的关键字符
        /// </summary>
        /// <param name="list"></param>
        /// <param name="word"></param>
        public static void GetKeyWordSymbol(List<string> list, string word)
        {
            // Each distinct symbol found is appended once. Entries already in list, including
            // those from earlier calls, are not added again, so one list can collect symbols
            // across several words.
            MatchCollection matches = regWordNew.Matches(word);
            if (matches.Count > 0)
            {
                foreach (Match match in matches)
                {
                    if (!(list.Contains(match.Value.ToString())))
                    {
                        list.Add(match.Value.ToString());
                    }
                }
            }
        }



        public static bool ValidationIdeaSymbols(string input)
        {
            // True when the input contains any character from regIdea.
            return regIdea.IsMatch(input);
        }

        /// <summary>
        /// url正则
        /// </summary>
        static Regex regURL = new Regex(@"((([A-Za-z]{3,9}:(?:\/\/)?)(?:[-;:&=\+\$,\w]+@)?[A-Za-z0-9.-]+|(?:www.|[-;:&=\+\$,\w]+@)[A-Za-z0-9.-]+)((?:\/[\+~%\/.\w-_]*)?\??(?:[-\+=&;%@.\w_]*)#?(?:[.\!\/\\w]*))?)");

        public static string ValidateUrl(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                // The HTTP prefix is added before matching and full-width 。 becomes '.', so the
                // string returned is this normalized form, not the input. Empty input, or input
                // that does not match, gives "".
                if ((!url.StartsWith(CpcConstants.HTTP_URL_PROTOCOL)) && (!url.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL)))
                    url = CpcConstants.HTTP_URL_PROTOCOL + url;
                url = url.Replace("。", ".");
                // regURL is not anchored, so a match anywhere in the prefixed string is enough.
                if (regURL.IsMatch(url))
                    return url;
            }
            return string.Empty;
        }

        /// <summary>
        /// 只验证domain
        /// </summary>
        /// <param name="input"></param>
        /// <param name="domainUrl"></param>
        /// <returns></returns>
        public static bool ValidateShowUrlDomain(string input, string domainUrl)
        {
            if (String.IsNullOrEmpty(input))
            {//非特殊符号URL可为空
                return true;
            }

            // Delegates to ValidateDomain, passing domainUrl and input in its (domain, url) order.
            if (!ValidateDomain(domainUrl, input))
            {//域名属性验证
                return false;
            }
            return true;
        }



        /// <summary>
        /// 取得域名并验证，从domainUrl的域名应该包含在url里面
        /// 并且域名的局部，不能使用URL中带有图标的。
        /// </summary>
        /// <param name="aDomainUrl"></param>
        /// <param name="aUrl"></param>
        /// <returns></returns>
        public static bool ValidateDomain(string domainUrl, string url)
        {
            if (String.IsNullOrEmpty(domainUrl))
            {
                return false;
            }
            String hostName = GetHostName(domainUrl);
            Regex regex = new Regex(Regex.Escape(hostName), RegexOptions.IgnoreCase);
            return regex.IsMatch(url);
        }

        /// <summary>
        /// 判断传进来的URL是否包含在传进来的域名数组中，也就是说URL是否是数组中域名的子页面
        /// 传出来的结果决定域名是不是正确的
        /// </summary>
        /// <param name="aDomains">域名池</param>
        /// <param name="url">要判断的url</param>
        /// <param name="aAllowNull">URL或"www.baidu.com"是否能为空</param>
        /// <returns></returns>
        public static bool ValidateDomain(string[] aDomains, string aUrl, bool aAllowNull)
        {
            if (aDomains == null)
            {
                return false;
            }

            // aDomains is checked first, so a null pool gives false even when an empty url would
            // be allowed.
            if (String.IsNullOrEmpty(aUrl))
            {
                if (aAllowNull)
                {
                    return true;
                }
                return false;
            }
            // One domain whose host text occurs in aUrl is enough. An empty pool gives false.
            foreach (string item in aDomains)
            {
                String hostName = GetHostName(item);
                Regex regex = new Regex(Regex.Escape(hostName), RegexOptions.IgnoreCase);
                if (regex.IsMatch(aUrl))
                {//有个域名判定通过即可
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 若url不带http/https协议头，则添加http协议头
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string AddHttpHeader(string url)
        {
            // Null or empty url is returned unchanged, without a prefix.
            string result = url;
            if (!string.IsNullOrEmpty(url) && !url.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !url.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
            {
                result = CpcConstants.HTTP_URL_PROTOCOL + url;
            }
            return result;
        }

        /// <summary>
        /// 已知网站url通过这个方法提取域名
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        /// <remarks>
        ///已知网站url串而不是域名,需要通过此方法取得去掉后缀的域名主体
        /// </remarks>
        private static string GetHostName(string url)
        {
            // A URL without a scheme, such as "www.a.com", is read as http. Any other failure, such
            // as a badly formed URL that the Uri constructor rejects, gives an empty string.
            // Callers that then search for "" will find a match at position 0.
            try
            {
                Uri u = new Uri(url.Contains("://") ? url : CpcConstants.HTTP_URL_PROTOCOL + url);
                string findValue = u.Host;
                //去掉域名后缀
                string[] strArray =  {".com.cn",".edu.cn",".net.cn",".org.cn",".co.jp",".gov.cn",".co.uk",".ac.cn"
                                       ,".edu", ".tv", ".info", ".com"
                                       , ".ac"
                                       , ".ag"
                                       , ".am"
                                       , ".at"
                                       , ".be"
                                       , ".biz"
                                       , ".bz"
                                       , ".cc"
                                       , ".cn"
                                       , ".com"
                                       , ".de"
                                       , ".es"
                                       , ".eu"
                                       , ".fm"
                                       , ".gs"
                                       , ".hk"
                                       , ".in"
                                       , ".info"
                                       , ".io"
                                       , ".it"
                                       , ".jp"
                                       , ".la"
                                       , ".md"
                                       , ".ms"
                                       , ".name"
                                       , ".net"
                                       , ".nl"
                                       , ".nu"
                                       , ".org"
                                       , ".pl"
                                       , ".ru"
                                       , ".sc"
                                       , ".se"
                                       , ".sg"
                                       , ".sh"
                                       , ".tc"
                                       , ".tk"
                                       , ".tv"
                                       , ".tw"
                                       , ".us"
                                       , ".co"
                                       , ".uk"
                                       , ".vc"
                                       , ".vg"
                                       , ".ws"
                                       , ".il"
                                       , ".li"
                                       , ".nz"};
                // Suffixes are tried in list order, and the first one found at the end of the
                // host, ignoring case, is cut off. Because the multi-part entries such as
                // ".com.cn" come first, they win over ".cn".
                foreach (string item in strArray)
                {
                    string s = item ?? "";
                    if (findValue.EndsWith(s, true, null))//去掉后缀域名部分用于检查
                    {
                        findValue = findValue.Substring(0, findValue.Length - s.Length);
                        break;
                    }
                }
                int loc = findValue.LastIndexOf(".");//去掉http://www,留下域名
                // The last dot is searched for in the stripped host, but the substring is cut from
                // the full u.Host, so the suffix comes back. For example, "a.b.example.com" is
                // stripped to "a.b.example", whose last dot is at 3, giving "example.com". With no
                // dot left, LastIndexOf gives -1 and the whole host is returned, so "example.com"
                // stays "example.com".
                findValue = u.Host.Substring(loc + 1);
                return findValue;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 验证访问URL中是否只存在六个神秘符号
        /// </summary>
        /// <param name="input">输入访问URL</param>
        /// <param name="domainUrl"></param>
        /// <returns></returns>
        public static bool ValidateVisitUrl(string input, string domainUrl)
        {
            // The host text of domainUrl is located in input, ignoring case. Only the text before
            // it is tested against regURLWord, so characters after the host are not checked by
            // this method.
            int index = input.IndexOf(GetHostName(domainUrl), StringComparison.CurrentCultureIgnoreCase);
            if (index < 0)
                return false;
            string topStr = input.Substring(0, index);
            input.Remove(0, index + GetHostName(domainUrl).Length);
            if (regURLWord.IsMatch(topStr))
                return false;
            return true;
        }

        /// <summary>
        /// 验证是否是URL
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsUrl(string input)
        {
            // The match is unanchored, so the result is true if any part of input looks like a
            // URL.
            return regURL.IsMatch(input);
        }


        /// <summary>
        /// 验证带有通配符但是通配符里面没有文字
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool WildcardStrHasNoWord(string text)
        {
            int begin;
            int end;
            // Only the first '{' and the first '}' are used. For example, "a{ }b" gives begin 2
            // and end 3, and the content " " trims to empty, so the result is true, while "a{x}b"
            // gives false. Without any '{', begin is 0 and the text before the first '}' is
            // tested. Without a '}', end is -1 and the result is false.
            begin = text.IndexOf('{') + 1;
            end = text.IndexOf('}');
            if (end < begin)
            {
                return false;
            }

            string paramStr = text.Substring(begin, end - begin);
            // Only spaces are trimmed, so a tab between the braces counts as a word.
            return paramStr.Trim(' ').Equals(string.Empty);
        }

        /// <summary>
        /// 验证带有通配符的字符串是否合法
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool WildcardStr(string text)
        {
            bool result = true;
            // Split length minus one counts the occurrences of each delimiter: "a{b}c{d}" has 2 of
            // each.
            int begin = text.Split(beginWildCard).Length - 1;
            int end = text.Split(endWildCard).Length - 1;
            if (begin == end)
            {
                if (begin > 0)
                {
                    string[] strs = text.Split(beginWildCard);
                    // Each piece after a '{' must contain a '}' before the next '{'. "}{a" has
                    // equal counts, but its piece "a" lacks '}', so the result is false. Nesting
                    // such as "{a{b}}" fails the same way on the piece "a". Text without braces
                    // counts as valid.
                    for (int i = 1; i < strs.Length; i++)
                    {
                        string paramStr = strs[i];
                        if (paramStr.IndexOf(endWildCard) == -1)
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Delimiters shared by WildcardStr.
        /// </summary>
        static char beginWildCard = '{';

        static char endWildCard = '}';

        /// <summary>
        /// 验证访问URL
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool ValidateShowUrl(string input, string domainUrl)
        {
            int index = input.IndexOf(GetHostName(domainUrl), StringComparison.CurrentCultureIgnoreCase);
            if (index < 0)
                return false;
            string topStr = input.Substring(0, index);
            string bottomStr = input.Remove(0, index + GetHostName(domainUrl).Length);
            if (regURLWord.IsMatch(topStr) || regURLChar.IsMatch(bottomStr))
                return false;
            return true;
        }

        //验证URL中的六个神秘符号,非法字符间用|分割
        static Regex regURLChar = new Regex(@"\u0003|\u000d|＠|@|\\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤");

        /// <summary>
        /// 验证URL中不能包含的特殊字符
        /// </summary>
        static Regex regURLWord = new Regex(@"<|>|《|》");
        #endregion

        #region 非验证处理
        public static string GetWeekString(Int64 aWeek)
        {            
            // aWeek is a long compared with int-cast enum values. Any value that matches none of
            // the cases gives "".
            switch (aWeek)
            {
                case (int)CpcConstants.EmWeek.Monday:
                    return "星期一";
                case (int)CpcConstants.EmWeek.Tuesday:
                    return "星期二";
                case (int)CpcConstants.EmWeek.Wednesday:
                    return "星期三";
                case (int)CpcConstants.EmWeek.Thursday:
                    return "星期四";
                case (int)CpcConstants.EmWeek.Friday:
                    return "星期五";
                case (int)CpcConstants.EmWeek.Saturday:
                    return "星期六";
                case (int)CpcConstants.EmWeek.Sunday:
                    return "星期日";

            }
            return string.Empty;
        }

        /// <summary>
        /// 将中文星期翻译程数组中的星期
        /// </summary>
        /// <returns></returns>
        public static int WeekdayTranslate(string strWeekday)
        {
            int result = (int)CpcConstants.EmWeek.Unknown;
            // Only the exact strings GetWeekString produces are mapped; any other text gives Unknown.
            switch (strWeekday)
            {
                case "星期一":
                    result = (int)CpcConstants.EmWeek.Monday;
                    break;
                case "星期二":
                    result = (int)CpcConstants.EmWeek.Tuesday;
                    break;
                case "星期三":
                    result = (int)CpcConstants.EmWeek.Wednesday;
                    break;
                case "星期四":
                    result = (int)CpcConstants.EmWeek.Thursday;
                    break;
                case "星期五":
                    result = (int)CpcConstants.EmWeek.Friday;
                    break;
                case "星期六":
                    result = (int)CpcConstants.EmWeek.Saturday;
                    break;
                case "星期日":
                    result = (int)CpcConstants.EmWeek.Sunday;
                    break;
                default:
                    result = (int)CpcConstants.EmWeek.Unknown;
                    break;
            }
            return result;
        }

        #region IntsToString
        /// <summary>
        /// 将一组Int转为单个字符串
        /// </summary>
        /// <param name="ints"></param>
        /// <returns></returns>
        public static string IntsToString(int[] ints)
        {
            return IntsToString(ints, ";");
        }
        /// <summary>
        /// 将一组Int32转为单个字符串
        /// </summary>
        /// <param name="ints"></param>
        /// <returns></returns>
        public static string IntsToString(int[] ints, string sign)
        {
            if (ints == null || ints.Length <= 0)
            {
                return string.Empty;
            }
            string resultsign = string.Empty;
            foreach (int s in ints)
            {
                resultsign += s + sign;
            }
            if (resultsign.EndsWith(sign))
            {
                resultsign = resultsign.Remove(resultsign.Length - sign.Length);
            }
            return resultsign;
        }
        #endregion

        #region strs to string
        /// <summary>
        /// 将一组字符串转为单个字符串
        /// </summary>
        /// <param name="strs">字符串组</param>
        /// <returns></returns>
        public static string StrsToString(string[] strs, string sign)
        {
            if (strs == null || strs.Length <= 0)
            {
                return string.Empty;
            }
            // String.Join writes null elements as empty strings, so {"a", null, "b"} gives "a;;b".
            return String.Join(sign, strs);
        }
        #endregion


        /// <summary>
        /// Created once and reused by ReplaceSpace.
        /// </summary>
        private static Regex _spaceRegex = new Regex(@"\s+");

        /// <summary>
        /// 替换字符串中所有空格。
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static string ReplaceSpace(this string input)
        {
            // Control characters U+0000 to U+001F, including tab, CR and LF, first become spaces.
            // Every whitespace run then collapses to one space, and the ends are not trimmed. For
            // example, "a\r\n\tb" becomes "a   b" and then "a b".
            string processstr = Regex.Replace(input, @"[\u0000-\u001F]", " ");
            return _spaceRegex.Replace(processstr, " ");
        }
        #endregion
        /// <summary>
        /// 将单引号替换成两个
        /// </summary>
        /// <param name="str">要替换的字符串</param>
        /// <returns>返回替换后的字符串</returns>
        public static string SqlFilter(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                // Single quotes are doubled: "O'Neil" becomes "O''Neil". Null and empty input give
                // "".
                return str.Replace("'", "''");
            }
            return "";
        }

        /// <summary>
        /// 获取sql值,适用于int
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int SqlObjectToInt(object value)
        {
            if (value != null)
            {
                // Only null is handled here. DBNull.Value reaches Convert.ToInt32, which throws
                // InvalidCastException, and non-numeric strings throw FormatException.
                return Convert.ToInt32(value);
            }
            return 0;
        }

        public static string SqlObjectToString(object value)
        {
            if (value != null)
            {
                // DBNull.Value's ToString is "", so a database null gives "" while a real null
                // gives null.
                return value.ToString();
            }
            return null;
        }

        /// <summary>
        /// 获取sql中应该插入/更新的值，进行转码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SqlIntGetValue(Int64 value)
        {
            return value.ToString();
        }
        /// <summary>
        /// 获取sql中应该插入/更新的值，进行转码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SqlStringGetValue(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Inner quotes are doubled before the value is wrapped, so "it's" becomes
                // "'it''s'". Null or empty input gives the literal ''.
                return "'" + value.ToString().Replace("'", "''") + "'";
            }
            return "''";
        }

        /// <summary>
        /// 获取sql中应该插入/更新的值，进行转码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SqlDateTimeGetValue(DateTime value)
        {
            // In a custom format ':' stands for the current culture's time separator. The output
            // includes milliseconds.
            return "'" + value.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
        }

        public static string SqlDoubleGetValue(Double value)
        {
            // Uses the current culture, so the decimal separator may be ',' rather than '.'.
            return value.ToString();
        }



        /// <summary>
        /// 充值
        /// 根据分隔符连接字符串
        /// </summary>
        /// <param name="separator">分隔符，目前分号</param>
        /// <param name="longs">待连接的字符串</param>
        /// <returns></returns>
        public static string StringJoin(string separator, List<string> aLongs)
        {
            if (aLongs == null || aLongs.Count == 0)
            {
                return String.Empty;
            }

            StringBuilder sb = new StringBuilder();
            // Gives the same result as String.Join(separator, aLongs). A null element adds only
            // its separator, so {"a", null} with ";" gives "a;".
            sb.Append(aLongs[0]);
            for (int index = 1; index < aLongs.Count; index++)
            {
                sb.Append(separator + aLongs[index]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将List容器中的数据按照pageSize进行切分为多个子容器
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static List<List<string>> splitStringList(this List<string> data, int pageSize)
        {
            List<List<string>> result = new List<List<string>>();
            // pageSize must be above zero for offset to advance. Example: 5 items with pageSize 2
            // give [0,1], [2,3], [4], the last chunk holding the remainder. GetRange returns new
            // lists, so changing a chunk leaves data as it is. Empty data gives an empty result.
            for (int offset = 0; offset < data.Count; offset += pageSize)
            {
                int count = (offset + pageSize > data.Count) ? data.Count - offset : pageSize;
                result.Add(data.GetRange(offset, count));
            }
            return result;
        }

        #region 对比两个对象
        /// <summary>
        /// 对比起对象间的数据是否一致，常常用于修改前后验证数据相同
        /// </summary>
        /// <param name="array1"></param>
        /// <param name="array2"></param>
        /// <returns></returns>
        public static bool ArrayCompare(Array array1, Array array2)
        {
            // Two nulls count as equal.
            if (array1 == null)
            {
                if (array2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (array2 == null)
                {
                    return false;
                }
                if (array1.Length != array2.Length)
                {
                    return false;
                }
                for (int i = 0; i < array1.Length; i++)
                {
                    // Elements are compared with boxed Equals, so their types must match too: int
                    // 1 and long 1 are unequal. A null element in array1 throws
                    // NullReferenceException.
                    if (!array1.GetValue(i).Equals(array2.GetValue(i)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region 报表常用方法
        /// <summary>
        /// 去除datatable中full为空的数据
        /// </summary>
        /// <param name="dtSrc">原始datatable</param>
        /// <param name="dtNew">去除了full为空的数据</param>
        public static void DataTableRemoveEmpty(DataTable dtSrc, ref DataTable dtNew)
        {
            if (dtSrc == null)
            {
                return;
            }
            // dtNew gets dtSrc's columns but no rows. When dtSrc is null, dtNew is left as passed
            // in.
            dtNew = dtSrc.Clone();
            foreach (DataRow dr in dtSrc.Rows)
            {
                // flag counts blank cells. A cell is blank when its string form is empty or only
                // spaces, which includes DBNull because its ToString is "". Tabs are not removed,
                // so a tab-only cell counts as content.
                int flag = 0;//全空为零
                DataRow drNew = dtNew.NewRow();
                for (int i = 0; i < dtSrc.Columns.Count; i++)
                {
                    //当某行为空则不需要大量操作
                    if (dr[i].ToString() == string.Empty ||
                        dr[i].ToString().Replace(" ","") == string.Empty)
                    {
                        flag++;
                    }
                    else
                    {
                        // Non-blank values are copied as strings, and the DataRow setter converts
                        // them back to the column's type. Blank cells keep the new row's default
                        // value.
                        drNew[i] = dr[i].ToString();
                    }
                }
                // A row is dropped only when every column is blank. With zero columns, flag and
                // the column count are both 0, so no rows are kept.
                if (flag != dtSrc.Columns.Count)
                {
                    dtNew.Rows.Add(drNew);
                }
            }
        }
        #endregion

        #region 地域表字符串统一方法
        /// <summary>
        /// 将“市”去除再加上“市”
        /// </summary>
        /// <param name="cityName">城市名称</param>
        /// <returns>处理后的城市名称</returns>
        public static string UnifyCityName(string cityName)
        {
            //将“市”去除再加上“市”
            return String.Concat(cityName.Trim().TrimEnd('市'), "市");
        }

        /// <summary>
        /// 将“省”去除
        /// </summary>
        /// <param name="provinceName"></param>
        /// <returns></returns>
        public static string UnifyProvinceName(string provinceName)
        {
            //将“省”去除
            return provinceName.Trim().TrimEnd('省');
        }
        #endregion

        /// <summary>
        /// 指定某些地域的特殊处理
        /// </summary>
        /// <param name="cityName">城市名称</param>
        /// <returns>处理后的城市名称</returns>
        public static string UnifyOtherPlatCityName(string cityName)
        {
            //指定“巢湖”使用“合肥市”
            if (cityName == "巢湖")
                return "合肥市";
            //指定“吉林”使用“吉林市”
            if (cityName == "吉林")
                return "吉林市";
            //指定“海南”使用“海南藏族自治州”
            if (cityName == "海南")
                return "海南藏族自治州";
            //特殊区域
            if (cityName == "香港" || cityName == "澳门" || cityName == "台湾" || cityName=="海外")
                return cityName;
            //以下地域不添加“市”
            if (cityName[cityName.Length - 1] == '州' || cityName[cityName.Length - 1] == '县'
                || cityName[cityName.Length - 1] == '区' || cityName[cityName.Length - 1] == '盟'
                || cityName.EndsWith("自治州"))
                return cityName;
            //其他地域：将“市”去除再加上“市”
            return String.Concat(cityName.Trim().TrimEnd('市'), "市");
        }

        #region Url对比时对否定词的判定
        private static bool IsNegativeWordEmpty(string[] negs)
        {
            // Null, zero length, or a single null or empty entry counts as empty. {"", "x"} and
            // {"", ""} do not.
            if (((negs == null) || (negs.Length == 0)) || ((negs.Length == 1) && ((string.IsNullOrEmpty(negs[0]) || (negs[0] == "")))))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// 判断两个否定词数组是否该账户配置下同一组
        /// </summary>
        /// <param name="negs"></param>
        /// <param name="negs2"></param>
        /// <returns></returns>
        public static bool NegsArrayCompare(string[] negs1, string[] negs2)
        {
            bool bEmpty1 = IsNegativeWordEmpty(negs1);
            bool bEmpty2 = IsNegativeWordEmpty(negs2);
            // Two empty lists are equal. When exactly one is empty, control falls through to the
            // false at the end.
            if (bEmpty1)
            {
                if (bEmpty2)
                {
                    return true;
                }
            }
            if ((!bEmpty1) && (!bEmpty2))
            {
                // The lists are compared as case-insensitive sets with empty strings discarded, so
                // order and duplicates do not matter: {"A","b"} equals {"b","a",""}, and {"a","a"}
                // equals {"a"}. Equal counts together with an empty difference mean the sets hold
                // the same words.
                HashSet<string> arr1 = new HashSet<string>(negs1, StringComparer.OrdinalIgnoreCase);
                HashSet<string> arr2 = new HashSet<string>(negs2, StringComparer.OrdinalIgnoreCase);
                arr1.Remove(string.Empty);
                arr2.Remove(string.Empty);
                if (arr1.Count == arr2.Count)
                {
                    arr1.ExceptWith(arr2);
                    if (arr1.Count == 0)
                        return true;
                }
                return false;
            }

            return false;
        }
        #endregion

        public static bool UrlEqual(string url1,string url2)
        {
            bool b1 = string.IsNullOrEmpty(url1);
            bool b2 = string.IsNullOrEmpty(url2);
            // Null and empty count as the same; when exactly one URL is missing the result is
            // false.
            if (b1 != b2)
                return false;
            if (b1)
                return true;
            // Only a leading HTTP_URL_PROTOCOL is cut off, by HTTPHEAD_LENTGH characters, and an
            // https scheme stays. The final comparison is ordinal and case-sensitive, so "A.com"
            // and "a.com" differ.
            if (url1.StartsWith(CpcConstants.HTTP_URL_PROTOCOL))
                url1 = url1.Substring(CpcConstants.HTTPHEAD_LENTGH);
            if (url2.StartsWith(CpcConstants.HTTP_URL_PROTOCOL))
                url2 = url2.Substring(CpcConstants.HTTPHEAD_LENTGH);
            return url1 == url2;
        }

        /// <summary>
        /// 显示URL比较方法，支持子URL
        /// </summary>
        /// <param name="visiturl1"></param>
        /// <param name="visiturl2"></param>
        /// <returns></returns>
        public static bool VisitUrlEqual(string visiturl1, string visiturl2)
        {

            // Plain ordinal, case-sensitive equality, under which two nulls are equal.
            return visiturl1 == visiturl2;
        }


        public static bool NegativewordValidate(string word)
        {
            // The same regWordNew check as KeyWordValidate: true means a listed symbol is present.
            return (regWordNew.IsMatch(word));
        }
    }
}
