/*
 * Splits one line of report text into fields. A line with a tab after its first character is split
 * on tabs as is. Any other line is parsed as comma-separated values: doubled quotes are first
 * parked as tabs, getReadLineChild cuts one field at a time off the front, and each parked tab is
 * turned back into a single quote. The static GetReadLine reaches the parser through one shared
 * instance.
 */
using System;
using System.Collections.Generic;

using RENNOTIA.Model;

namespace Melrorix.Windows.MyClass
{
    public class ReadCSVBase
    {
        public long AccountID { get; set; }
        public string AccountName { get; set; }

        /// <summary>
        /// Exists only so that the static GetReadLine can call the private instance parser; it
        /// holds no account data.
        /// </summary>
        private static ReadCSVBase iReadCSVBase = new ReadCSVBase();

        public ReadCSVBase() { }

        public ReadCSVBase(long accid, string accname)
        {
            this.AccountID = accid;
            this.AccountName = accname;
        }

        #region GetReadLine

        /// <summary>
        /// 分隔每行数据
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected string[] getReadLine(string text)
        {
            return getReadLine(ref text);
        }

        protected List<string> getReadLineList(string text)
        {
            return getReadLineList(ref text);
        }
        #endregion

        /// <summary>
        /// 分隔每行数据
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string[] GetReadLine(string text)
        {
            return iReadCSVBase.getReadLine(ref text);
        }
        /// <summary>
        /// Splits on the ♥ character only, with no quote handling.
        /// </summary>
        public static string[] GetLineItem(string text)
        {
            return text.Split(new char[] { '♥' });
        }

        private string[] getReadLine(ref string text)
        {
            // The check runs before doubled quotes are parked as tabs, so those tabs cannot push a
            // CSV line into tab splitting. A tab at index 0 does not count.
            if (text.IndexOf('\t') > 0)
            {
                return text.Split('\t');
            }

            text = text.Replace("\"\"", "\t"); //对"2010-12-28 07:09"数据分割的处理
            List<string> rList = new List<string>();
            // A line ending in a comma ends in an empty field, which the loop below stops before.
            bool lastEmpty = text.EndsWith(",");
            // Each call to getReadLineChild shortens text through ref, so the loop ends once the
            // line is used up.
            while (!string.IsNullOrEmpty(text))
            {
                string child = getReadLineChild(ref text);
                child = child.Replace("\t", "\"");
                rList.Add(child);
            }
            if (lastEmpty)
                rList.Add(string.Empty);

            return rList.ToArray();
        }
        private List<string> getReadLineList(ref string text)
        {
            List<string> rlist = new List<string>();
            if (text.IndexOf('\t') > 0)
            {
                string[] readline = text.Split('\t');
                foreach (string item in readline)
                {
                    rlist.Add(item);
                }
                return rlist;
            }
            else
            {
                text = text.Replace("\"\"", "\t");
                // As in getReadLine, a line ending in a comma ends in an empty field.
                bool lastEmpty = text.EndsWith(",");
                while (!string.IsNullOrEmpty(text))
                {
                    string child = getReadLineChild(ref text);
                    child = child.Replace("\t", "\"");
                    rlist.Add(child);
                }
                if (lastEmpty)
                    rlist.Add(string.Empty);
                return rlist;
            }
        }
        /// <summary>
        /// Cuts the first field off text and returns it without quotes. For example, a,"b,c",d
        /// yields a, then b,c, then d, because a quoted field ends only at the next ", so its inner
        /// comma stays inside.
        /// </summary>
        protected string getReadLineChild(ref string text)
        {
            int startBit = 0;
            int endInt = -1;
            int allLen = 0;

            if (text.StartsWith("\""))
            {
                //以"开始处理
                startBit = 1;
                // For a quoted field, endInt is the length of the content between the quotes. With
                // "b,c",d the ", sits at index 4, so endInt is 3 and allLen 6 removes the field
                // and its comma.
                endInt = text.IndexOf("\",", text.IndexOf("\"") + 1) - startBit;
                allLen = startBit + endInt + 2;
            }
            else if (text.StartsWith("\t\""))
            {
                //以\t开始处理
                endInt = text.IndexOf("\",", text.IndexOf("\t\"") + 2);
                // A field that starts with a parked doubled quote keeps the tab in the item so it
                // returns as a literal quote. For example, """hi""",y becomes \t"hi\t",y, the item
                // \t"hi\t loses its quotes, and the caller restores it to "hi".
                allLen = startBit + endInt + 2;
            }
            else
            {
                //正常方式处理
                startBit = 0;
                endInt = text.IndexOf(',');
                allLen = endInt + 1;
            }
            string item = string.Empty;
            if (endInt > -1)
            {
                item = text.Substring(startBit, endInt);
                item = item.Replace("\"", string.Empty);
                text = text.Remove(0, allLen);
            }
            else
            {
                // No closing ", was found, so this is the last field. A quoted one loses its
                // opening and closing quote, and an unquoted one is taken whole. Emptying text
                // then ends the caller's loop.
                if (startBit > 0)
                {
                    item = text.Substring(startBit);
                    if (item.EndsWith("\""))
                    {
                        item = item.Remove(item.Length - 1);
                    }
                }
                else
                {
                    item = text;
                }
                text = string.Empty;
            }
            // An empty quoted field ("") was parked as a lone tab.
            return item == "\t" ? string.Empty : item;
        }
    }
}
