/*
 * Checks one imported group row in a fixed order: plan name, group name, both name lengths,
 * presence of a price, decimal places and finally the numeric range. Each failure adds one message
 * to errMsg and returns false right away, so only the first problem is reported. UpdateValidate
 * accepts everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Common;

namespace RENNOTIA.Model
{
    public class ModelImpGroupDTO : IFormatValidate
    {
        #region 导入结果
        public bool ImportResult { get; set; }

        public string FailedReason { get; set; }
        #endregion 导入结果
        MyImportValidate _validate = new MyImportValidate();

        public ModelImpGroupDTO()
        { 
            // Starts true, so a row counts as a successful import unless something later sets it
            // false.
            ImportResult =true;
        }
        public string PlanName { get; set; }

        public string GroupName { get; set; }

        public string GroupPrice { get; set; }

        public bool Pause { get; set; }

        public bool InsertValidate(ref List<string> errMsg)
        {
            bool boolResult = true;
            //推广计划名称非空
            if (string.IsNullOrEmpty(PlanName))
            {
                errMsg.Add("推广计划未填写");
                return false;
            }
            //推广组名非空
            if (string.IsNullOrEmpty(GroupName))
            {
                errMsg.Add("推广组未填写");
                return false;
            }
            //推广计划名称长度不超过36字节
            if (!_validate.MyLengthValidate(PlanName,36))
            {
                errMsg.Add("推广计划名称超过36字节");
                return false;
            }
            //推广组名称长度不超过30字节
            if (!_validate.MyLengthValidate(GroupName, 30))
            {
                errMsg.Add("推广组名称超过30字节");
                return false;
            }
            //推广组出价填入
            if (string.IsNullOrEmpty(GroupPrice))
            {
                errMsg.Add("未填写推广组出价");
                return false;
            }
            //是小数，且小数点后超过两位
            if (GroupPrice.Contains("."))
            {
                // For example, "1.2.3" splits into three parts and is rejected, "1.234" has a
                // three-digit fraction and is rejected, and "1." has an empty fraction and passes
                // to the number check.
                string[] strPriceArray = GroupPrice.Split('.');
                if (strPriceArray.Length > 2)
                {
                    errMsg.Add("填写两个以上的小数位");
                    return false;
                }
                else if (strPriceArray[1].Length>2)
                {
                    errMsg.Add("推广组出价小数点后填写的数字多于两位");
                    return false;
                }
            }
            
            //出价范围0.01~999.99
            double tempPrice = 0;
            try
            {
                tempPrice = Convert.ToDouble(GroupPrice);
            }
            catch
            {
                errMsg.Add("推广组出价填写了数字和小数点以外的字节");
                return false;
            }
            // Both ends of the allowed range come from here, 0.01 and 999.99. For example, "0" and
            // "1000" fail, while "0.5" passes.
            if (!_validate.MyValueRangeValidate(tempPrice, 0.01, 999.99))
            {
                errMsg.Add("999.99元<推广组出价、或者推广组出价<=0元");
                return false;
            }
            return boolResult;
        }

        public bool UpdateValidate(ref List<string> errMsg)
        {
            return true;
        }
    }
}
