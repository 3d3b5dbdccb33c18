/*
 * Row and cell checks for imported table data: a length check on text, a row-count limit,
 * inclusive numeric ranges, membership in an allowed list and a regular-expression test. Each
 * method is stateless and returns true when the value passes, so callers can run them in any order
 * and combine the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;

namespace RENNOTIA.Common
{
    public class MyImportValidate
    {

        /// <summary>
        /// 验证datatable中每一个cell数据长度是否在1-maxLength范围内
        /// </summary>
        /// <param name="input"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public bool MyLengthValidate(string input,int maxLength)
        {
            // Null and empty both fail, so the accepted length is 1 to maxLength.
            if (input == null || input.Length < 1)
            {
                return false;
            }

            // Counts UTF-16 code units, the same as input.Length; a character outside the basic
            // plane counts as 2.
            if (input.ToCharArray().Length > maxLength)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 验证datatable中行数目是否超过最大导入数目
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        public bool MyCountValidate(DataTable dt,int maxCount)
        {

            // A count equal to maxCount still passes; a null table throws.
            if (dt.Rows.Count>maxCount)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// 验证datatable中cell数据是否在min-max这个范围
        /// </summary>
        /// <param name="input"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public bool MyValueRangeValidate(double input,double min,double max)
        {
            // Both bounds are inclusive; NaN input fails because every comparison with it is
            // false.
            if (input>=min&&input<=max)
            {
                return true;
            }

            return false;
        }

        public bool MyValueRangeValidateInt(int input, int min, int max)
        {
            if (input >= min && input <= max)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 将datatable中cell数据对照list中的值，看list中是否含有该值
        /// </summary>
        /// <param name="input"></param>
        /// <param name="validataList"></param>
        /// <returns></returns>
        public bool MyContainValidate(string input ,List<string> validataList)
        {

            if (!validataList.Contains(input))
            {
                return false;
            }

            return true;

        }



        /// <summary>
        /// 以正则表达式验证
        /// </summary>
        /// <param name="input"></param>
        /// <param name="strRegex"></param>
        /// <returns></returns>
        public bool MyRegexValidate(string input ,string strRegex)
        {
            // A match means failure: the pattern names what is forbidden and may match anywhere in
            // the input, so "ab1" with the pattern \d returns false.
            if (Regex.IsMatch(input,strRegex))
            {
                return false;
            }

            return true;
        }



    }
}
