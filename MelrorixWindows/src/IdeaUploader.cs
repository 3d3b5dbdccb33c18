/*
 * Sends a batch of local ideas to the Melrorix idea service to add, update or delete them, and
 * writes the outcome to the local database. Add and Update convert the ideas to API objects and
 * call the service with an auth header built from the current user's login details. They report
 * failures mapped to ideas by the index in the position string. They then pass the returned array
 * and the local list to SetUploadIdea inside a lock shared by all instances. Delete removes
 * locally only those ideas the service did not report as failed.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Bll;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Log;
using RENNOTIA.Common;
using System.Windows.Forms;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    public class IdeaUploader : IUploader
    {
        /// <summary>
        /// Failure positions index into this list, so it must keep the order it was converted in.
        /// </summary>
        public List<MIdea> _ideas;
        public event EventHandler<UploadFailedArgs> OnFailed;
        ServiceCpcIdea _ideaService;
        MyAuthHeader _authHeader;
        MyResHeader _resHeader;
        /// <summary>
        /// 数据库对象
        /// </summary>
        DBKey aDbkey;

        public IdeaUploader(List<MIdea> ideas, Boolean isFirst)
        {
           
            _ideas = ideas;
            _authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            _ideaService = new ServiceCpcIdea();
            aDbkey = new DBKey
            {
                Type = DBType.Melrorix,
                Key = BUser.CurrentUser.AccountID.ToString()
            };
        }
        public void Add()
        {
          // The true argument picks the add form of the conversion. The array goes to the service
          // by ref, and the entries it holds afterwards are checked for ids below.
          RENNOTIA.API.Melrorix.CpcIdeaService.CpcIdeaType[] _Ideas = MyModelConvert.ModelIdeaToCpcIdeaType(_ideas,true).ToArray();
            List<int> failIndex = new List<int>();
            try
            {
                MyLog.APIMelrorix.Print.Info("添加创意：开始添加");
                _resHeader = _ideaService.AddIdea(_authHeader, ref _Ideas);
                MyLog.APIMelrorix.Print.Info("添加创意：完成添加");
            }
            catch (Exception e)
            {
                MyLog.APIMelrorix.Print.Error("添加推广创意异常", e);
                if (_Ideas != null)
                {
                    // With no response to read, one code 31 failure is built for each position,
                    // and every idea is reported before returning.
                    for (int i = 0; i < _Ideas.Length; i++)
                    {
                        MyFailure er = new MyFailure();
                        er.code = 31;
                        er.position = "[" + i.ToString() + "]";
                        UpdateErrorHandler(failIndex, er);
                    }
                    _Ideas = null;
                }
                return;
            }

            // An add is treated as failed when no array returns, fewer entries return than ideas
            // were sent, or the first id is negative. Listed failures are reported only if
            // OnFailed has a subscriber.
            if (_Ideas == null || _Ideas.Length < _ideas.Count || _Ideas[0].cpcIdeaId < 0)
            {
                if (OnFailed != null && _resHeader != null && _resHeader.failures != null)
                {
                    foreach (MyFailure fail in _resHeader.failures)
                    {
                        MyLog.APIMelrorix.Print.Error("添加推广创意失败:" + MyJson.SerializeObject(_resHeader.failures));
                        MyLog.APIMelrorix.Print.Debug("添加推广创意失败。AuthHeader:" + MyJson.SerializeObject(_authHeader) + ";ResHeader:" + MyJson.SerializeObject(_resHeader));
                        UpdateErrorHandler(failIndex, fail);
                    }
                }
            }

            lock (updatedatalock)
            {
                MyUploadService.SetUploadIdea(aDbkey, _Ideas, _ideas, false, null);
            }
        }

        /// <summary>
        /// Static, so SetUploadIdea calls from every IdeaUploader instance run one at a time.
        /// </summary>
        private static object updatedatalock = new object();

        public void Update()
        {
            RENNOTIA.API.Melrorix.CpcIdeaService.CpcIdeaType[] _Ideas = MyModelConvert.ModelIdeaToCpcIdeaType(_ideas).ToArray();
            List<int> failIndex = new List<int>();
            try
            {
                MyLog.APIMelrorix.Print.Info("更新创意：开始更新");
                _resHeader = _ideaService.UpdateIdea(_authHeader, ref _Ideas);
                MyLog.APIMelrorix.Print.Info("更新创意：完成更新");
            }
            catch (Exception e)
            {
                MyLog.APIMelrorix.Print.Error("更新推广创意异常", e);
                if (_Ideas != null)
                {
                    for (int i = 0; i < _Ideas.Length; i++)
                    {
                        MyFailure er = new MyFailure();
                        er.code = 31;
                        er.position = "[" + i.ToString() + "]";
                        UpdateErrorHandler(failIndex, er);
                    }
                    _Ideas = null;
                }
                return;
            }

            // Update has no id check; only a missing or short result counts as a failure here.
            if (_Ideas == null || _Ideas.Length < _ideas.Count)
            {
                if (OnFailed != null && _resHeader != null && _resHeader.failures != null)
                {
                    foreach (MyFailure fail in _resHeader.failures)
                    {
                        MyLog.APIMelrorix.Print.Error("更新推广创意失败:" + MyJson.SerializeObject(_resHeader.failures));
                        MyLog.APIMelrorix.Print.Debug("更新推广创意失败。AuthHeader:" + MyJson.SerializeObject(_authHeader) + ";ResHeader:" + MyJson.SerializeObject(_resHeader));
                        UpdateErrorHandler(failIndex, fail);
                    }
                }
            }

            lock (updatedatalock)
            {
                MyUploadService.SetUploadIdea(aDbkey, _Ideas, _ideas, false, null);
            }
        }


        /// <summary>
        /// The first failure at an index records the index and sets FailCount to 1; later failures
        /// for that idea leave it unset. An entry without a bracketed index is counted and named
        /// 未知. The message joins the code and ResHeaderError's text for it.
        /// </summary>
        private void UpdateErrorHandler(List<int> failIndex, MyFailure fail)
        {
            UploadFailedArgs failArgs = new UploadFailedArgs();
            failArgs.ItemType = "推广创意";
            string temp = getIndexString(fail.position);
            if (!string.IsNullOrEmpty(temp))
            {
                int index = int.Parse(temp);
                if (!failIndex.Contains(index))
                {
                    failIndex.Add(index);
                    failArgs.FailCount = 1;
                }
                failArgs.ItemName = _ideas[index].Title;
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

        public void Delete()
        {
            // Local uuids and service ids are filled in the same order, so a failure at position
            // [i] names the same idea in both lists.
            var deleteIdeaIds = new List<string>();
            var errorIds = new List<string>();
            List<long> ideaIds = new List<long>();
            List<int> failIndex = new List<int>();//失败的数组
            foreach (var i in _ideas)
            {
                deleteIdeaIds.Add(i.Ideauuid);
                ideaIds.Add(i.IdeaID);
            }
            try
            {
                MyLog.APIMelrorix.Print.Info("删除创意：开始删除");
                _resHeader = _ideaService.DeleteIdea(_authHeader, ideaIds.ToArray());
                MyLog.APIMelrorix.Print.Info("删除创意：完成删除");
            }
            catch (Exception e)
            {
                MyLog.APIMelrorix.Print.Error("删除推广创意异常", e);
                // On an exception every idea is reported with code 31 and the method returns, so
                // no local rows are removed.
                if (ideaIds != null)
                {
                    for (int i = 0; i < deleteIdeaIds.Count; i++)
                    {
                        MyFailure er = new MyFailure();
                        er.code = 31;
                        er.position = "[" + i.ToString() + "]";
                        DeleteErrorHandler(deleteIdeaIds, errorIds, failIndex, er);
                    }
                }
                return;
            }
            if (_resHeader != null && _resHeader.failures != null)
            {
                foreach (MyFailure fail in _resHeader.failures)
                {

                    DeleteErrorHandler(deleteIdeaIds, errorIds, failIndex, fail);
                }
                // Ideas the service rejected are dropped from the list, and the rest are removed
                // locally. Unlike group deletion, there is no early return when none remain.
                for (int i = 0; i < errorIds.Count; i++)
                {
                    deleteIdeaIds.Remove(errorIds[i]);
                }
            }

            lock (updatedatalock)
            {
                //删除已添加的新建
                BIdea.DeleteById(aDbkey, deleteIdeaIds.ToArray(), null);
            }
        }

        /// <summary>
        /// Counts like UpdateErrorHandler. In addition, the first failure at an index copies that
        /// idea's uuid from ideaIds into errorIds, so Delete keeps that idea.
        /// </summary>
        private void DeleteErrorHandler(List<string> ideaIds, List<string> errorIds, List<int> failIndex, MyFailure fail)
        {
            UploadFailedArgs failArgs = new UploadFailedArgs();
            failArgs.ItemType = "推广创意";
            string temp = getIndexString(fail.position);
            if (!string.IsNullOrEmpty(temp))
            {
                int index = int.Parse(temp);
                if (!failIndex.Contains(index))
                {
                    failIndex.Add(index);
                    failArgs.FailCount = 1;
                    errorIds.Add(ideaIds[index]);
                }
                failArgs.ItemName = _ideas[index].Title;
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
        /// Returns the text between the first '[' and the first ']', for example "0" for "[0]". It
        /// returns an empty string when either bracket is missing, and the handlers then skip
        /// int.Parse.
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
    }
}
