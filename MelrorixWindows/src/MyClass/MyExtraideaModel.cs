/*
 * Holds one extra-idea row on top of the shared plan and group fields. Two list helpers go with
 * it: one resolves missing plan and group IDs through MyCommonModel.UpdateID, and the other
 * collects group uuids.
 */
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Bll;

namespace Melrorix.Windows.MyClass
{
    [global::System.Serializable]
    public class MyExtraideaModel : MyCommonModel
    {
        public string PlanUuid { get; set; }
        public string GroupUuid { get; set; }
        public string Uuid { get; set; }
        public string Subchain1Name { get; set; }
        public string Subchain1Url { get; set; }
        public string Subchain2Name { get; set; }
        public string Subchain2Url { get; set; }
        public string Subchain3Name { get; set; }
        public string Subchain3Url { get; set; }
        public string Subchain4Name { get; set; }
        public string Subchain4Url { get; set; }
        public string Subchain5Name { get; set; }
        public string Subchain5Url { get; set; }
        public string Pic { get; set; }
        public string PicUrl { get; set; }
        public string Reason { get; set; }
        public bool New { get; set; }
        public string Pause { get; set; }
        public string DeviceType { get; set; }


        public static void UpdateID(List<MyExtraideaModel> list)
        {
            // The base method takes a List<MyCommonModel>, so each row's four shared fields are
            // first copied into a plain base object.
            List<MyCommonModel> modelList = new List<MyCommonModel>();
            foreach (MyExtraideaModel info in list)
            {
                modelList.Add(new MyCommonModel() { PlanID = info.PlanID, PlanName = info.PlanName, GroupID = info.GroupID, GroupName = info.GroupName });
            }

            MyCommonModel.UpdateID(modelList);
            // Results are copied back by index, which holds because the base method edits the
            // list's objects in place without adding, removing or reordering them.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].PlanID = modelList[i].PlanID;
                list[i].GroupID = modelList[i].GroupID;
            }
        }

        public static List<string> getGroupUuid(List<MyExtraideaModel> list)
        {
            // Returns the distinct non-empty GroupUuid values in first-seen order, and an empty
            // input gives an empty list. Contains scans the list, so the cost grows with the
            // square of the number of distinct values.
            List<string> idList = new List<string>();
            foreach (MyExtraideaModel info in list)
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
