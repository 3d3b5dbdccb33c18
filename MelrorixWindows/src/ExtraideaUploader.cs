/*
 * Sends a batch of extra ideas for one account to the remote extra-idea service as an add, update
 * or delete, then brings the local store in line with the outcome. Each operation converts or
 * collects the held list and calls the service once. It turns either a thrown exception or the
 * failures in the returned response header into OnFailed events, matching each failure to an item
 * by the index inside its position text. The response header is kept in a field, so it always
 * reflects the most recent call.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.CpcExtraIdeaService;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using System.Runtime.CompilerServices;
namespace Melrorix.Windows
{
    /// <summary>
    /// Failure indexes are used to look up entries in _extraideas, so they assume the array sent to
    /// the service follows the order of that list.
    /// </summary>
    public class ExtraideaUploader : IUploader
    {
        public List<MExtraidea> _extraideas;
        public event EventHandler<UploadFailedArgs> OnFailed;
        private ServiceCpcExtraIdea _extraideaService;
        private MyAuthHeader _authHeader;
        private MyResHeader _resHeader;
        /// <summary>
        /// Selects the current user's Melrorix database by account id; it is used for group lookups
        /// and for every local write.
        /// </summary>
        private DBKey aDbkey;

        public ExtraideaUploader(List<MExtraidea> extraideas, bool isFirst)
        {
            _extraideas = extraideas;
            // The auth header is built once, from the user who is current at construction.
            _authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            _extraideaService = new ServiceCpcExtraIdea();
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
        }

        public void Add()
        {
            var cl = MyModelConvert.ModelExtraideaToCpcExIdeaType(_extraideas, false);
            CpcExIdeaType[] extraidea = cl.ToArray();
            var failIndex = new List<int>();

            try
            {
                MyLog.APIMelrorix.Print.Info("添加附加创意：开始添加");
                // The array is passed by ref, and whatever the service leaves in it is what gets
                // saved locally below.
                _resHeader = _extraideaService.AddIdea(_authHeader, ref extraidea);
                MyLog.APIMelrorix.Print.Info("添加附加创意：完成添加");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("添加附加创意异常", ex);
                if (extraidea == null)
                    return;

                // On an exception every item is reported as failed with the fixed code 31 and
                // position "[i]". The method then returns before the local save, so nothing is
                // stored.
                for (int i = 0; i < extraidea.Length; i++)
                {
                    var fail = new MyFailure();
                    fail.code = 31;
                    fail.position = "[" + i.ToString() + "]";
                    UpdateErrorHandler(_authHeader.AccountId, failIndex, fail);
                }
                extraidea = null;
                return;
            }


            // A null array, fewer entries than were sent, or a negative id on the first entry
            // counts as a failed add. Header failures are reported only then, and only when
            // OnFailed has a subscriber. The local save below still runs in every non-exception
            // case.
            if (extraidea == null || extraidea.Length < _extraideas.Count || extraidea[0].cpcExtraIdeaId < 0)
            {
                if (OnFailed != null && _resHeader != null && _resHeader.failures != null)
                {
                    foreach (var fail in _resHeader.failures)
                    {
                        // The whole failures list is logged once per failure, so a response with
                        // three failures logs the list three times.
                        MyLog.APIMelrorix.Print.Error("添加附加创意失败:" + MyJson.SerializeObject(_resHeader.failures));
                        MyLog.APIMelrorix.Print.Debug("添加附加创意失败。AuthHeader:" + MyJson.SerializeObject(_authHeader) + ";ResHeader:" + MyJson.SerializeObject(_resHeader));
                        UpdateErrorHandler(_authHeader.AccountId, failIndex, fail);
                    }
                }
            }

            lock (updatedatalock)
            {
                MyUploadService.SetUploadExtraIdea(aDbkey, extraidea, _extraideas, false, null);
            }
        }

        public void Update()
        {
            var cl = MyModelConvert.ModelExtraideaToCpcExIdeaType(_extraideas, true);
            CpcExIdeaType[] extraidea = cl.ToArray();
            var failIndex = new List<int>();
            try
            {
                MyLog.APIMelrorix.Print.Info("更新附加创意：开始更新");
                _resHeader = _extraideaService.UpdateIdea(_authHeader, ref extraidea);
                MyLog.APIMelrorix.Print.Info("更新附加创意：完成更新");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("更新附加创意异常", ex);
                if (extraidea == null)
                    return;

                for (int i = 0; i < extraidea.Length; i++)
                {
                    var fail = new MyFailure();
                    fail.code = 31;
                    fail.position = "[" + i.ToString() + "]";
                    UpdateErrorHandler(_authHeader.AccountId, failIndex, fail);
                }
                extraidea = null;
                return;
            }

            // This is the same check as in Add, without the test on the first entry's id.
            if (extraidea == null || extraidea.Length < _extraideas.Count)
            {

                if (OnFailed != null && _resHeader != null && _resHeader.failures != null)
                {
                    foreach (var fail in _resHeader.failures)
                    {
                        MyLog.APIMelrorix.Print.Error("更新附加创意失败:" + MyJson.SerializeObject(_resHeader.failures));
                        MyLog.APIMelrorix.Print.Debug("更新附加创意失败。AuthHeader:" + MyJson.SerializeObject(_authHeader) + ";ResHeader:" + MyJson.SerializeObject(_resHeader));
                        UpdateErrorHandler(_authHeader.AccountId, failIndex, fail);
                    }
                }
            }
            lock (updatedatalock)
            {
                MyUploadService.SetUploadExtraIdea(aDbkey, extraidea, _extraideas, false, null);
            }
        }

        /// <summary>
        /// Raises one OnFailed event per failure. failIndex lives for one call: the first failure
        /// at an index sets FailCount to 1, and later failures at that index leave it at its
        /// default. An item with two errors is therefore counted once but still raises two events.
        /// Example: position "[2]" gives index 2, and the name comes from the group of
        /// _extraideas[2] and its device type.
        /// </summary>
        private void UpdateErrorHandler(string accountId, List<int> failIndex, MyFailure fail)
        {
            var args = new UploadFailedArgs();
            args.ItemType = "附加创意";
            string indexStr = getIndexString(fail.position);
            if (!string.IsNullOrEmpty(indexStr))
            {
                var IndexNum = int.Parse(indexStr);
                if (!failIndex.Contains(IndexNum))
                {
                    failIndex.Add(IndexNum);
                    args.FailCount = 1;
                }
                var grp = BGroup.GetGroupByID(aDbkey, _extraideas[IndexNum].Groupuuid);
                // When the group is not found, the error is logged and ItemName stays unset.
                if (grp == null)
                {
                    MyLog.APIMelrorix.Print.Error("不存在的grp，grpuuid=" + _extraideas[IndexNum].Groupuuid);
                }
                else
                {
                    args.ItemName = "推广组：" + grp.GroupName + "(" + RENNOTIA.Bll.ModelService.ExtraideaValue.DeviceTypeStr(_extraideas[IndexNum].DeviceType) + ")";
                }
            }
            else
            {
                // Without a bracketed position the failure cannot be tied to an item, so it counts
                // as one and is named as unknown.
                args.FailCount = 1;
                args.ItemName = "未知";
            }


            var resError = new ResHeaderError();
            // The message reads as the numeric code, a colon, then the text that ResHeaderError
            // gives for that code.
            args.ErrMessage = fail.code.ToString() + ":" + resError.GetMessage(fail.code);
            if (OnFailed != null) OnFailed(this, args);
        }

        public void Delete()
        {
            // ids holds local uuids and Extraideaids holds remote ids in the same order, so one
            // failure index points into both lists.
            var ids = new List<string>();
            var errids = new List<string>();
            var Extraideaids = new List<long>();
            var failIndex = new List<int>();

            foreach (var xtraidea in _extraideas)
            {
                ids.Add(xtraidea.Extraideauuid);
                Extraideaids.Add(xtraidea.ExtraideaId);
            }
            try
            {
                MyLog.APIMelrorix.Print.Info("删除附加创意：开始删除");
                _resHeader = _extraideaService.DeleteIdea(_authHeader, Extraideaids.ToArray());
                MyLog.APIMelrorix.Print.Info("删除附加创意：完成删除");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("删除附加创意异常", ex);
                if (Extraideaids == null)
                    return;

                // On an exception every item is reported as failed, and the method returns before
                // the local delete, so no local records are removed.
                for (int i = 0; i < Extraideaids.Count; i++)
                {
                    var fail = new MyFailure();
                    fail.code = 31;
                    fail.position = "[" + i.ToString() + "]";
                    DeleteErrorHandler(ids, errids, failIndex, fail);
                }
                return;
            }



            // Failures reported by the service are collected whether or not OnFailed has a
            // subscriber.
            if (_resHeader != null && _resHeader.failures != null)
            {
                foreach (var fail in _resHeader.failures)
                {
                    DeleteErrorHandler(ids, errids, failIndex, fail);
                }
                // Items whose index appeared in a failure are dropped from ids, so only items the
                // service did not reject are deleted locally. For example, four items with one
                // failure at "[1]" delete three.
                for (int i = 0; i < errids.Count; i++)
                {
                    ids.Remove(errids[i]);
                }
            }
            lock (updatedatalock)
            {
                BExtraidea.DeleteById(aDbkey, ids.ToArray());
            }
        }


        /// <summary>
        /// Works like UpdateErrorHandler, but also records the uuid of each newly failed index in
        /// errorIds, which Delete then excludes from the local delete.
        /// </summary>
        private void DeleteErrorHandler(List<string> ideaIds, List<string> errorIds, List<int> failIndex, MyFailure fail)
        {
            var args = new UploadFailedArgs();
            args.ItemType = "附加创意";
            string indexStr = getIndexString(fail.position);
            if (!string.IsNullOrEmpty(indexStr))
            {
                var IndexNum = int.Parse(indexStr);
                if (!failIndex.Contains(IndexNum))
                {
                    failIndex.Add(IndexNum);
                    args.FailCount = 1;
                    errorIds.Add(ideaIds[IndexNum]);
                }
                var grp = BGroup.GetGroupByID(aDbkey, _extraideas[IndexNum].Groupuuid);
                if (grp == null)
                {
                    MyLog.APIMelrorix.Print.Error("不存在的grp，grpuuid=" + _extraideas[IndexNum].Groupuuid);
                }
                else
                {
                    args.ItemName = "推广组：" + grp.GroupName + "(" + RENNOTIA.Bll.ModelService.ExtraideaValue.DeviceTypeStr(_extraideas[IndexNum].DeviceType) + ")";
                }
            }
            else
            {
                args.FailCount = 1;
                args.ItemName = "未知";
            }


            var resError = new ResHeaderError();
            args.ErrMessage = fail.code.ToString() + ":" + resError.GetMessage(fail.code);
            if (OnFailed != null) OnFailed(this, args);
        }
        /// <summary>
        /// Returns the text between the first '[' and the first ']', or empty when either bracket
        /// is absent. For example, "[12]" gives "12". Callers parse the result with int.Parse.
        /// </summary>
        public string getIndexString(string str)
        {
            if (!str.Contains("[") || !str.Contains("]"))
                return string.Empty;
            int start = str.IndexOf('[');
            int end = str.IndexOf(']');
            return str.Substring(start + 1, end - start - 1);
        }

        /// <summary>
        /// Static, so one lock covers the local writes of every instance and all three operations.
        /// </summary>
        private static object updatedatalock = new object();
    }
}
