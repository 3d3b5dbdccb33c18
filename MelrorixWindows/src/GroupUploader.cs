/*
 * Sends a batch of local ad groups to the Melrorix group service to add, update or delete them,
 * then applies the result to the local database. Each operation converts the groups to API objects
 * and calls the service with an auth header built from the current user's login details. Any
 * returned failure is mapped back to a group through the index in its position string, then raised
 * through OnFailed by one of the two error handlers. Local writes happen inside a lock shared by
 * all instances. For deletes, only groups the service did not reject are removed locally, together
 * with their ideas, extra ideas, shadow copies and keywords.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Log;

namespace Melrorix.Windows
{
    public class GroupUploader : IUploader
    {
        /// <summary>
        /// 数据库对象
        /// </summary>
        DBKey aDbkey;

        /// <summary>
        /// The groups as given by the caller. Failure positions index into this list, so its order
        /// must match the converted array sent to the service.
        /// </summary>
        private List<MGroup> _groups;

        public event EventHandler<UploadFailedArgs> OnFailed;

        /// <summary>
        /// Set by the caller before Add or Update, and passed with the groups to SetUploadedGroup
        /// when local data is written.
        /// </summary>
        public List<MKeyWord> Keywords { get; set; }
        public List<MIdea> Ideas { get; set; }
        public List<MExtraidea> Extraideas { get; set; }

        ServiceCpcGrp _grpService;
        MyAuthHeader _authHeader;
        MyResHeader _resHeader;
        public GroupUploader(List<MGroup> groups, Boolean isFirst)
        {
            _groups = groups;
            _authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            _grpService = new ServiceCpcGrp();
            aDbkey = new DBKey
            {
                Type = DBType.Melrorix,
                Key = BUser.CurrentUser.AccountID.ToString()
            };
        }
        public void Add()
        {
           // The true argument selects the add form of the conversion. The array goes to the
           // service by ref and is read back afterwards to check the assigned ids.
           RENNOTIA.API.Melrorix.CpcGrpService.CpcGrpType[] _grps = MyModelConvert.ModelGroupToCpcGrpType(_groups, true).ToArray();
            List<int> failIndex = new List<int>();
            UploadFailedArgs failArgs = new UploadFailedArgs();
            try
            {
                MyLog.APIMelrorix.Print.Info("添加推广组：开始添加");
                _resHeader =  _grpService.AddGroup(_authHeader, ref _grps);
                MyLog.APIMelrorix.Print.Info("添加推广组：完成添加");
            }
            catch (Exception e)
            {
                MyLog.APIMelrorix.Print.Error("添加推广组异常", e);
                if (_grps != null)
                {
                    // An exception gives no per-item failures, so one code 31 failure is built for
                    // each position, [0], [1] and so on, and every group is reported before
                    // returning.
                    for (int i = 0; i < _grps.Length; i++)
                    {
                        MyFailure er = new MyFailure();
                        er.code = 31;
                        er.position = "[" + i.ToString() + "]";
                        UpdateErrorHandler(failIndex, er);
                    }
                    _grps = null;
                }
                return;
            }

            // The add counts as failed when no array comes back, fewer entries come back than
            // groups were sent, or the first entry has a negative id. Listed failures are then
            // reported only if OnFailed has a subscriber.
            if (_grps == null || _grps.Length < _groups.Count || _grps[0].cpcGrpId < 0)
            {
                if (OnFailed != null && _resHeader != null && _resHeader.failures != null)
                {
                    foreach (MyFailure fail in _resHeader.failures)
                    {
                        MyLog.APIMelrorix.Print.Error("添加推广组失败:"+MyJson.SerializeObject(_resHeader.failures));
                        MyLog.APIMelrorix.Print.Debug("添加推广组失败。AuthHeader:" + MyJson.SerializeObject(_authHeader) + ";ResHeader:" + MyJson.SerializeObject(_resHeader));
                        UpdateErrorHandler(failIndex, fail);
                    }
                }
                return;
            }

            // updatedatalock is static, so local writes from all GroupUploader instances run one
            // at a time.
            lock (updatedatalock)
            {
                MyUploadService.SetUploadedGroup(aDbkey, _grps, _groups, Keywords, Ideas, Extraideas);
            }

        }

        private static object updatedatalock = new object();

        public void Update()
        {
            RENNOTIA.API.Melrorix.CpcGrpService.CpcGrpType[] _grps = MyModelConvert.ModelGroupToCpcGrpType(_groups).ToArray();
            List<int> failIndex = new List<int>();

            try
            {
                MyLog.APIMelrorix.Print.Info("更新推广组：开始更新");
                _resHeader = _grpService.UpdateGroup(_authHeader, ref _grps);
                MyLog.APIMelrorix.Print.Info("更新推广组：完成更新");
            }
            catch (Exception e)
            {
                MyLog.APIMelrorix.Print.Error("更新推广组异常", e);
                if (_grps != null)
                {
                    for (int i = 0; i < _grps.Length; i++)
                    {
                        MyFailure er = new MyFailure();
                        er.code = 31;
                        er.position = "[" + i.ToString() + "]";
                        UpdateErrorHandler(failIndex, er);
                    }
                    _grps = null;
                }
            }

            // This is also reached after an exception, because the catch sets the array to null.
            // Any missing, short or empty result returns here before any local write.
            if (_grps == null || _grps.Length < _groups.Count || _grps.Length<1)
            {
                if (OnFailed != null && _resHeader != null && _resHeader.failures != null)
                {
                    foreach (MyFailure fail in _resHeader.failures)
                    {
                        MyLog.APIMelrorix.Print.Error("更新推广组失败:" + MyJson.SerializeObject(_resHeader.failures));
                        MyLog.APIMelrorix.Print.Debug("更新推广组失败。AuthHeader:" + MyJson.SerializeObject(_authHeader) + ";ResHeader:" + MyJson.SerializeObject(_resHeader));
                        UpdateErrorHandler(failIndex, fail);
                    }
                }
                return;
            }
            lock (updatedatalock)
            {
                MyUploadService.SetUploadedGroup(aDbkey, _grps, _groups, Keywords, Ideas, Extraideas);
            }
        }

        public void Delete()
        {
            // deleteGroupIds holds local uuids and groupIds holds service ids. Both are filled in
            // the same order, so a failure position such as [2] names the same group in both
            // lists.
            var deleteGroupIds = new List<string>();
            var errorIds = new List<string>();
            List<long> groupIds = new List<long>();
            List<int> failIndex = new List<int>();//失败的数组
            foreach (var g in _groups)
            {
                deleteGroupIds.Add(g.Groupuuid);
                groupIds.Add(g.GroupID);
            } 
            try
            {
                MyLog.APIMelrorix.Print.Info("删除推广组：开始删除");
                _resHeader = _grpService.DeleteGroup(_authHeader, groupIds.ToArray()); 
                MyLog.APIMelrorix.Print.Info("删除推广组：完成删除");
            }
            catch (Exception e)
            {
                MyLog.APIMelrorix.Print.Error("删除推广组异常", e);
                // On an exception every group is reported with code 31 and the method returns, so
                // nothing is deleted locally.
                if (groupIds != null)
                {
                    for (int i = 0; i < deleteGroupIds.Count; i++)
                    {
                        MyFailure er = new MyFailure();
                        er.code = 31;
                        er.position = "[" + i.ToString() + "]";
                        DeleteErrorHandler(deleteGroupIds, errorIds,failIndex, er);
                    }
                }
                return;
            }
            if (_resHeader != null && _resHeader.failures != null)
            {
                MyLog.APIMelrorix.Print.Error("删除推广组失败:" + MyJson.SerializeObject(_resHeader.failures));
                MyLog.APIMelrorix.Print.Debug("删除推广组失败。AuthHeader:" + MyJson.SerializeObject(_authHeader) + ";ResHeader:" + MyJson.SerializeObject(_resHeader));
                foreach (MyFailure fail in _resHeader.failures)
                {
                    DeleteErrorHandler(deleteGroupIds,errorIds, failIndex, fail);
                }
                // Groups the API failed to delete are dropped from deleteGroupIds. The
                // remaining groups are then deleted locally below.
                for (int i = 0; i < errorIds.Count; i++)
                {
                    deleteGroupIds.Remove(errorIds[i]);
                }
                // If every group failed, nothing is left to remove locally, so the method returns.
                // When no failures are listed, all groups go on to be deleted.
                if (deleteGroupIds.Count == 0)
                {
                    return;
                }
            }

            // Child rows go before the group rows: ideas, shadow ideas, extra ideas, their shadow
            // table and keywords are removed by group uuid, then the groups themselves.
            lock (updatedatalock)
            {
                //删除已添加的idea
                BIdea.DeleteByGroupuuids(aDbkey, deleteGroupIds.ToArray(), null);
                //将该单元下所有处于新建中的创意删除
                BShadowIdea.DeleteByGroupuuids(aDbkey, deleteGroupIds.ToArray(), null);
                //额外创意
                BExtraidea.DeleteByGroupuuids(aDbkey, deleteGroupIds.ToArray(), null);
                 //删除额外创意(影子表）
                BExtraShadowIdea.DeleteByGroupuuids(aDbkey, deleteGroupIds.ToArray(), null);
                //删除该单元下的关键词
                BKeyWord.DeleteByGroupuuids(aDbkey, deleteGroupIds.ToArray(), null);
                //删除该单元
                BGroup.DeleteByGroupuuid(aDbkey, deleteGroupIds.ToArray(), null);
            }
        }

        /// <summary>
        /// Returns the text between the first '[' and the first ']', for example "2" for "[2]" or
        /// "12" for "groups[12].name". It returns an empty string when either bracket is absent.
        /// </summary>
        public string getIndexString(string str)
        {
            if (!str.Contains("[") || !str.Contains("]"))
            {
                return string.Empty;
            }
            int startPosition = str.IndexOf('[');
            int endPosition = str.IndexOf(']');
            return str.Substring(startPosition + 1, endPosition - startPosition - 1);
        }


        /// <summary>
        /// failIndex collects indexes across one call's failures. The first failure at an index
        /// sets FailCount to 1, and later ones for the same group leave it unset, so a group is
        /// counted once even though each failure still raises an event. A position without an index
        /// is counted and named 未知. The message is the code, a colon, and the text ResHeaderError
        /// gives for that code.
        /// </summary>
        private void UpdateErrorHandler(List<int> failIndex, MyFailure fail)
        {
            UploadFailedArgs failArgs = new UploadFailedArgs();
            failArgs.ItemType = "推广组";
            string temp = getIndexString(fail.position);
            if (!string.IsNullOrEmpty(temp))
            {
                int index = int.Parse(temp);
                if (!failIndex.Contains(index))
                {
                    failIndex.Add(index);
                    failArgs.FailCount = 1;
                }
                failArgs.ItemName = _groups[index].GroupName;
                failArgs.ItemId = _groups[index].Groupuuid;
            }
            else
            {
                failArgs.FailCount = 1;
                failArgs.ItemName = "未知";
            }
            ResHeaderError resErr = new ResHeaderError();
            failArgs.ErrMessage = fail.code.ToString() + ":" + resErr.GetMessage(fail.code);

            if (OnFailed != null) OnFailed(this, failArgs);
        }

        /// <summary>
        /// Counts like UpdateErrorHandler. In addition, the first failure at an index copies that
        /// group's uuid from groupIds into errorIds, so Delete keeps that group locally.
        /// </summary>
        private void DeleteErrorHandler(List<string> groupIds,List<string> errorIds , List<int> failIndex, MyFailure fail)
        {
            UploadFailedArgs failArgs = new UploadFailedArgs();
            failArgs.ItemType = "推广组";
            string temp = getIndexString(fail.position);
            if (!string.IsNullOrEmpty(temp))
            {
                int index = int.Parse(temp);
                if (!failIndex.Contains(index))
                {
                    failIndex.Add(index);
                    failArgs.FailCount = 1;
                    errorIds.Add(groupIds[index]);
                }
                failArgs.ItemName = _groups[index].GroupName;
            }
            else
            {
                failArgs.FailCount = 1;
                failArgs.ItemName = "未知";
            }
            ResHeaderError resErr = new ResHeaderError();
            failArgs.ErrMessage = fail.code.ToString() + ":" + resErr.GetMessage(fail.code);

            if (OnFailed != null) OnFailed(this, failArgs);
        }
    }
}
