/*
 * Splits one line of delimited text into fields. GetReadLine splits a line that contains a tab on
 * tabs alone; otherwise it treats the line as CSV. It swaps each doubled quote for a tab
 * placeholder and lets getReadLineChild cut one field at a time off the front of the shared
 * string. It then turns the placeholders back into single quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Common
{    
    public class ReadCSV
    {
        public ReadCSV()
        { }
     

        /// <summary>
        /// 將讀進來的一行csv檔轉成 list (是使用手寫方式拆解)
        /// </summary>
        /// <param name="aText"></param>
        /// <returns></returns>
        public string[] GetReadLine(string aText)
        {
            //去除換行使用字元
            aText = aText.TrimEnd(new char[] { '\r', '\n' });

            //如果aText內含有tab，則直接使用tab拆分
            if (aText.IndexOf('\t') != -1)
            {
                return aText.Split('\t');
            }
            
            //取出兩個雙引號換為tab符號
            aText = aText.Replace("\"\"", "\t");

            List<string> sList = new List<string>();
            // The loop stops when the text is empty, so a trailing comma adds no empty field:
            // "a,b," gives a and b, and an empty line gives no fields.
            while (!String.IsNullOrEmpty(aText))
            {
                string temp = getReadLineChild(ref aText);
                temp = temp.Replace("\t", "\"");
                sList.Add(temp);
            }
            
            return sList.ToArray();
        }

        #region 內部方法

        /// <summary>
        /// 以手寫方式拆解aText
        /// </summary>
        /// <param name="text">傳入的row</param>
        /// <returns>item</returns>
        protected string getReadLineChild(ref string text)
        {
            int start = 0;
            int end = -1;
            int nextLen = 0;

            if (text.StartsWith("\""))
            {
                start = 1;
                // For the text "x,y",z the closing quote-comma is at index 4, so end is 3, the
                // field is x,y and 6 characters are removed, leaving z. With no closing
                // quote-comma, end turns negative and the rest of the line becomes the last field.
                end = text.IndexOf("\",", text.IndexOf("\"") + 1) - start;
                nextLen = start + end + 2;
            }
            else if (text == "\t" || text.StartsWith("\t,"))
            {
                // An empty quoted field: nothing to return, skip it and its comma.
                end = 0;
                nextLen = Math.Min(2, text.Length);
            }
            else if (text.StartsWith("\t"))
            {
                end = text.IndexOf("\",", text.IndexOf("\t\"") + 2);
                nextLen = start + end + 2;
            }
            else
            {
                start = 0;
                // An unquoted field runs to the next comma; without one, the whole remainder is
                // the last field.
                end = text.IndexOf(',');
                nextLen = end + 1;
            }

            string str = String.Empty;

            if (end > -1)
            {
                str = text.Substring(start, end);
                // Stray quotes are dropped here, while placeholders survive and become quotes in
                // GetReadLine.
                str = str.Replace("\"", String.Empty);
                text = text.Remove(0, nextLen);
            }
            else
            {
                if (start > 0)
                {
                    str = text.Substring(start);

                    if (str.EndsWith("\""))
                    {
                        str = str.Remove(str.Length - 1);
                    }
                }
                else
                {
                    str = text;
                }

                text = String.Empty;
            }

            return str;
        }

        #endregion
    }
}
