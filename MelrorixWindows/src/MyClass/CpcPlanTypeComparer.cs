/*
 * Orders CpcPlanType items by cpcPlanId, comparing the IDs case-insensitively with the current
 * culture's rules.
 */
using System.Collections.Generic;
using Melrorix.Windows.MyClass;
using RENNOTIA.API.Melrorix.CpcPlanService;
using System.Collections;

namespace Melrorix.Windows.MyClass
{
    public class CpcPlanTypeComparer:IComparer<CpcPlanType>
    {
        #region IComparer<CpcPlanType> 成员

        //根据ID排序
        public int Compare(CpcPlanType cpcSource, CpcPlanType cpcTarget)
        {
            // The sign of the result follows the order of the two IDs.
            return new CaseInsensitiveComparer().Compare(cpcSource.cpcPlanId, cpcTarget.cpcPlanId);
        }        

        #endregion
    }
}
