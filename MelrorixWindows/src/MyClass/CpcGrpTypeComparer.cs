/*
 * Sorts CpcGrpType items by cpcGrpId using a case-insensitive comparison of the two IDs.
 */
using System.Collections.Generic;
using RENNOTIA.API.Melrorix.CpcGrpService;
using System.Collections;

namespace Melrorix.Windows.MyClass
{
    public class CpcGrpTypeComparer:IComparer<CpcGrpType>
    {
        #region IComparer<CpcGrpType> 成员

        //根据ID排序
        public int Compare(CpcGrpType cpcSource, CpcGrpType cpcTarget)
        {
            // A fresh comparer is built for every call.
            return new CaseInsensitiveComparer().Compare(cpcSource.cpcGrpId, cpcTarget.cpcGrpId);
        }

        #endregion
    }
}
