/*
 * Sorts CpcType items by cpcId through a case-insensitive comparison of the IDs.
 */
using System.Collections.Generic;
using RENNOTIA.API.Melrorix.CpcService;
using System.Collections;

namespace Melrorix.Windows.MyClass
{
    public class CpcTypeComparer:IComparer<CpcType>
    {
        #region IComparer<CpcType> 成员

        //根据ID排序
        public int Compare(CpcType cpcSource, CpcType cpcTarget)
        {
            // Equal IDs return zero, which leaves their relative order to the sort.
            return new CaseInsensitiveComparer().Compare(cpcSource.cpcId, cpcTarget.cpcId);
        }

        #endregion
    }
}
