/*
 * Orders CpcIdeaType items by cpcIdeaId; the IDs are compared through CaseInsensitiveComparer,
 * which ignores letter case for strings.
 */
using System.Collections.Generic;
using RENNOTIA.API.Melrorix.CpcIdeaService;
using System.Collections;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// 创意列表比较类
    /// </summary>
    public class CpcIdeaTypeComparer:IComparer<CpcIdeaType>
    {
        #region IComparer<CpcIdeaType> 成员

        //根据ID排序
        public int Compare(CpcIdeaType cpcSource, CpcIdeaType cpcTarget)
        {
            // Both items must be non-null, since their IDs are read directly.
            return new CaseInsensitiveComparer().Compare(cpcSource.cpcIdeaId, cpcTarget.cpcIdeaId);
        }
        #endregion
    }
}
