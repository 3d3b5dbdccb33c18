/*
 * Extends the shared plan and group naming with keyword fields such as match type, price, visit
 * URLs and pause state. UpdateID fills missing plan and group IDs by sending slim copies through
 * the base lookup and copying the IDs back. getGroupID gathers the group identifiers that the
 * keywords refer to.
 */
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using RENNOTIA.Common;

namespace Melrorix.Windows.MyClass
{
    public class MyKeyWordModel : MyCommonModel
    {
        /// <summary>
        /// These fields start empty, so the URL and name getters return an empty string, not null,
        /// until a value is set.
        /// </summary>
        private string _name = string.Empty;
        private string _visitUrl = string.Empty;
        private string _mobilevisitUrl = string.Empty;

        #region 属性
        public string PlanUuid { get; set; }
        public string GroupUuid { get; set; }
        public long UuID { get; set; }       
        public string KeyWordName
        {
            get
            {
                return _name;
            }
            set
            {
                // The stored name is normalized as it is set, traditional Chinese to simplified
                // and then full-width to half-width, so the getter returns the converted text.
                _name = MyConvert.ConvertFullToHalf(MyConvert.ConvertCHTToCHS(value));
            }
        }
        public string MatchType { get; set; }
        public string Price { get; set; }
        public string OldPrice { get; set; }
        public bool IsGroupPrice { get; set; }
        public string VisitorURL
        {
            get { return _visitUrl; }
            set { _visitUrl = value; }
        }
        public string MobileVisitUrl
        {
            get { return _mobilevisitUrl; }
            set { _mobilevisitUrl = value; }
        }
        public string Pause { get; set; }
        public string Reason { get; set; }
        public bool New { get; set; }

        #endregion


        public static void UpdateID(List<MyKeyWordModel> list)
        {          
            // Copies are built because the shared lookup works on MyCommonModel; results are
            // copied back by index, so the order of both lists must match.
            List<MyCommonModel> modelList = new List<MyCommonModel>();
            foreach(MyKeyWordModel info in list)
            {
                modelList.Add(new MyCommonModel() { PlanID = info.PlanID, PlanName = info.PlanName, GroupID = info.GroupID, GroupName = info.GroupName });
            }

            // The explicit base call is needed because a List<MyKeyWordModel> is not a
            // List<MyCommonModel>, which is why the copies exist.
            MyCommonModel.UpdateID(modelList);
            for (int i = 0; i < list.Count; i++)
            {
                // Only the two IDs are copied back; the names in the copies are left unused.
                list[i].PlanID = modelList[i].PlanID;
                list[i].GroupID = modelList[i].GroupID;
            }
        }

        /// <summary>
        /// Returns distinct non-empty GroupUuid values in first-seen order; for example A, null, A,
        /// B gives A, B.
        /// </summary>
        public static List<string> getGroupID(List<MyKeyWordModel> list)
        {
            List<string> idList = new List<string>();
            foreach (MyKeyWordModel info in list)
            {
                if (!string.IsNullOrEmpty(info.GroupUuid) && !idList.Contains(info.GroupUuid))
                {
                    idList.Add(info.GroupUuid);
                }
            }
            return idList;
        }
    }
}
