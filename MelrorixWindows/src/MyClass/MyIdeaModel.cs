/*
 * Holds one idea row on top of the shared plan and group fields, passing the name and both
 * description texts through MyConvert.ConvertCHTToCHS as they are set. UpdateID resolves missing
 * plan and group IDs through MyCommonModel.UpdateID by copying the rows into base objects and back
 * by index. getGroupID collects group uuids.
 */
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Bll;
using RENNOTIA.Common;

namespace Melrorix.Windows.MyClass
{
    [global::System.Serializable]
    public class MyIdeaModel : MyCommonModel
    {
        /// <summary>
        /// These backing fields start as empty strings, so their getters return "" rather than null
        /// before any value is set.
        /// </summary>
        private string _ideaName = string.Empty;
        private string _descOne = string.Empty;
        private string _desTwo = string.Empty;
        private string _visitUrl = string.Empty;
        private string _mobilevisiturl = string.Empty;

        #region 属性

        public string PlanUuid { get; set; }
        public string GroupUuid { get; set; }
        public long ID { get; set; }
        public string IdeaName
        {
            get { return _ideaName; }
            // The converted text is what gets stored, so reading IdeaName back may differ from
            // what was assigned; DescOne and DescTwo behave the same way.
            set
            {
                _ideaName = MyConvert.ConvertCHTToCHS(value);
            }
        }

        public string DescOne
        {
            get { return _descOne; }
            set
            {
                _descOne = MyConvert.ConvertCHTToCHS(value);
            }
        }

        public string DescTwo
        {
            get { return _desTwo; }
            set
            {
                _desTwo = MyConvert.ConvertCHTToCHS(value);
            }
        }
        /// <summary>
        /// Unlike the text fields, the URL setters store the value unchanged.
        /// </summary>
        public string VisitorURL
        {
            get { return _visitUrl; }
            set { _visitUrl = value; }
        }
        public string ShowURL { get; set; }
        public string MobileVisitUrl
        {
            get { return _mobilevisiturl; }
            set { _mobilevisiturl = value; }
        }
        public string MobileShowUrl { get; set; }
        public string Pause { get; set; }
        public string Reason { get; set; }
        public bool New { get; set; }
        #endregion


        public static void UpdateID(List<MyIdeaModel> list)
        {
            List<MyCommonModel> modelList = new List<MyCommonModel>();
            foreach (MyIdeaModel idea in list)
            {
                modelList.Add(new MyCommonModel() { PlanID = idea.PlanID, PlanName = idea.PlanName, GroupID = idea.GroupID, GroupName = idea.GroupName });
            }
            MyCommonModel.UpdateID(modelList);
            // Copying back by index relies on the base method keeping the list's order and count.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].PlanID = modelList[i].PlanID;
                list[i].GroupID = modelList[i].GroupID;
            }
        }

        /// <summary>
        /// Despite the name, this returns the distinct non-empty GroupUuid strings in first-seen
        /// order, not numeric group IDs.
        /// </summary>
        public static List<string> getGroupID(List<MyIdeaModel> list)
        {
            List<string> idList = new List<string>();
            foreach (MyIdeaModel info in list)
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
