/*
 * Sorts CpcExIdeaType items by cpcExtraIdeaId, comparing the IDs with CaseInsensitiveComparer so
 * that string IDs ignore letter case.
 */
using System.Collections.Generic;
using RENNOTIA.API.Melrorix.CpcExtraIdeaService;
using System.Collections;

namespace Melrorix.Windows.MyClass
{
    public class CpcExIdeaTypeComparer:IComparer<CpcExIdeaType>
    {
        #region IComparer<CpcExIdeaType> 成员

        //根据ID排序
        public int Compare(CpcExIdeaType cpcSource, CpcExIdeaType cpcTarget)
        {
            // A null item throws here, since its ID is read directly.
            return new CaseInsensitiveComparer().Compare(cpcSource.cpcExtraIdeaId, cpcTarget.cpcExtraIdeaId);
        }        

        #endregion
    }
}
