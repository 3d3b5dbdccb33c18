/*
 * Sends a batch of keywords to the remote Cpc service to add, update or delete them, then mirrors
 * the outcome into the local store for the current account. Each operation builds an array or id
 * list from the batch and calls the service with the login auth header. Service failures become
 * OnFailed events, and each event finds its keyword from the "[n]" index in the failure's
 * position. When the call throws, every item is reported with code 31 and the local store is left
 * untouched. Otherwise the local write runs under a lock shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Log;
using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix.CpcService;
using RENNOTIA.API.Melrorix.Servers;

namespace Melrorix.Windows
{
    public class KeywordUploader: IUploader
    {
        /// <summary>
        /// The batch being uploaded. Failure positions are looked up in this list by index, e.g.
        /// "[2]" names _keyword[2].Cpc in the event.
        /// </summary>
        public List<MKeyWord> _keyword;
        /// <summary>
        /// Backing delegate for OnFailed. It is raised only after a null check, so with no
        /// subscriber, failures are logged but not reported.
        /// </summary>
        private EventHandler<UploadFailedArgs> _failed;
        public event EventHandler<UploadFailedArgs> OnFailed
        {
            add
            {
                this._failed += value;
            }
            remove
            {
                this._failed -= value;
            }
        }
        private ServiceCpc _keywordService;
        private MyAuthHeader _authHeader;
        private MyResHeader _resHeader;
        /// <summary>
        /// Static, so it serialises local-store writes across every KeywordUploader instance, not
        /// just within one.
        /// </summary>
        private static object updatedatalock = new object();
        /// <summary>
        /// Local store key: type Melrorix with the current user's AccountID as text. It is captured
        /// at construction, so a later change of user does not affect this uploader.
        /// </summary>
        private DBKey aDbkey;

        /// <summary>
        /// Reads BUser.CurrentUser for both the auth header and the store key, so CurrentUser must
        /// be non-null when the uploader is built.
        /// </summary>
        public KeywordUploader(List<MKeyWord> keyword, bool isFirst)
        {
            _keyword = keyword;
            _authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            _keywordService = new ServiceCpc();
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        public void Add()
        {
            // The ref call below may replace this array with the service's result, which the
            // checks after the call then inspect.
            RENNOTIA.API.Melrorix.CpcService.CpcType[] _cpcType = MyModelConvert.ModelKeywordToCpcType(_keyword, true).ToArray();
            // Local to each call, so the de-duplication of failed indexes in UpdateErrorHandler
            // applies per operation.
            List<int> failIndex = new List<int>();
            try
            {
                MyLog.APIMelrorix.Print.Info("关键词添加:开始添加");
                _resHeader = _keywordService.AddCpc(_authHeader, ref _cpcType);
                MyLog.APIMelrorix.Print.Info("关键词添加:完成添加");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("添加关键词异常", ex);
                // A thrown call counts as failure of every keyword: each position gets a code 31
                // failure, e.g. a batch of 3 raises events for "[0]", "[1]" and "[2]". The return
                // skips the local store write.
                if (_cpcType != null)
                {
                    for (int i = 0; i < _cpcType.Length; i++)
                    {
                        MyFailure f = new MyFailure();
                        f.code = 31;
                        f.position = "[" + i + "]";
                        UpdateErrorHandler(failIndex, f);
                    }
                    _cpcType = null;
                }
                return;
            }
            // Failure is inferred from a missing result array, fewer items than were sent, or a
            // negative cpcId on the first item only. For example, sending 5 keywords and getting 4
            // back takes this branch.
            if (_cpcType == null || _cpcType.Length < _keyword.Count || _cpcType[0].cpcId < 0)//如果创建遇到故障，明确的命中故障
            {
                if (_resHeader != null && _resHeader.failures != null)
                {
                    foreach (MyFailure fail in _resHeader.failures)
                    {
                        MyLog.APIMelrorix.Print.Error("添加关键词失败:" + MyJson.SerializeObject(_resHeader.failures));
             
                        MyLog.APIMelrorix.Print.Debug("添加关键词失败。ResHeader:" + MyJson.SerializeObject(_resHeader))
                            ;
                        UpdateErrorHandler(failIndex, fail);
                    }
                }
                MyLog.APIMelrorix.Print.Info("关键词添加错误:" + _keywordService.ToString());
            }
            // The local store is written even after reported failures, using whatever array the
            // service returned, which may be null.
            lock (updatedatalock)
            {
                MyUploadService.SetUploadKeyword(aDbkey, _cpcType, _keyword);
            }
        }

        /// <summary>
        /// 更改关键词
        /// </summary>
        public void Update()
        {
            // Converted without the extra flag passed in Add. The ref call may replace the array
            // with the service result.
            CpcType[] _cpcType = MyModelConvert.ModelKeywordToCpcType(_keyword).ToArray();
            List<int> failIndex = new List<int>();
            try
            {
                MyLog.APIMelrorix.Print.Info("更新关键词：开始更新");
                _resHeader = _keywordService.UpdateCpc(_authHeader, ref _cpcType);
                MyLog.APIMelrorix.Print.Info("更新关键词：完成更新");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("修改关键词异常", ex);
                if (_cpcType != null)
                {
                    for (int i = 0; i < _cpcType.Length; i++)
                    {
                        MyFailure f = new MyFailure();
                        f.code = 31;
                        f.position = "[" + i + "]";
                        UpdateErrorHandler(failIndex, f);
                    }
                    _cpcType = null;
                }
                return;
            }
            // Unlike Add, no cpcId is checked here: only a missing or short result array counts as
            // failure.
            if (_cpcType == null || _cpcType.Length < _keyword.Count)//如果创建遇到故障，明确的命中故障
            {
                if (_resHeader != null && _resHeader.failures != null)
                {
                    foreach (MyFailure fail in _resHeader.failures)
                    {
                        MyLog.APIMelrorix.Print.Error("修改关键词失败:" + MyJson.SerializeObject(_resHeader.failures));
                        MyLog.APIMelrorix.Print.Debug("修改关键词失败。ResHeader:" + MyJson.SerializeObject(_resHeader))
                            ;
                        UpdateErrorHandler(failIndex, fail);
                    }
                }
            }
            // Written regardless of the failures above, as in Add.
            lock (updatedatalock)
            {
                MyUploadService.SetUploadKeyword(aDbkey, _cpcType, _keyword);
            }
        }

        /// <summary>
        /// Turns one service failure into an OnFailed event. For example, position "[4]" gives
        /// index 4 and item name _keyword[4].Cpc. FailCount is set to 1 only the first time an
        /// index is seen in this operation, so a keyword with two failures raises two events but is
        /// counted once. A position without brackets gives the name 未知 and a count of 1.
        /// </summary>
        private void UpdateErrorHandler(List<int> failIndex, MyFailure fail)
        {
            UploadFailedArgs args = new UploadFailedArgs();
            args.ItemType = "关键词";
            string indexStr = getIndexString(fail.position);
            if (!string.IsNullOrEmpty(indexStr))
            {
                // int.Parse throws FormatException if the bracket content is not a number, and the
                // lookup below throws if the index falls outside _keyword.
                int index = int.Parse(indexStr);
                if (!failIndex.Contains(index))
                {
                    failIndex.Add(index);
                    args.FailCount = 1;
                }
                args.ItemName = _keyword[index].Cpc;
            }
            else
            {
                args.FailCount = 1;
                args.ItemName = "未知";
            }
            ResHeaderError resHeaderError = new ResHeaderError();
            // Message format is "code:text", e.g. "31:" followed by ResHeaderError's text for 31.
            args.ErrMessage = fail.code + ":" + resHeaderError.GetMessage(fail.code);
            if (_failed != null) _failed(this, args);
        }
        /// <summary>
        /// 删除关键词
        /// </summary>
        public void Delete()
        {
            // kIds and suuids are filled in _keyword order, so list index i is keyword i, matching
            // the "[i]" positions in failures.
            List<long> kIds = new List<long>();
            List<long> errorIds = new List<long>();
            List<string> suuids = new List<string>();
            List<int> failIndex = new List<int>();
            foreach (MKeyWord key in _keyword)
            {
                kIds.Add(key.CpcId);
                suuids.Add(key.KeyWorduuid);
            }
            long[] _kIds = kIds.ToArray();
            try
            {
                MyLog.APIMelrorix.Print.Info("删除关键词：开始删除");
                _resHeader = _keywordService.DeleteCpc(_authHeader, _kIds);
                MyLog.APIMelrorix.Print.Info("删除关键词：完成删除");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("删除关键词异常", ex);
                // A thrown call reports every id with code 31 and returns, so no keyword is
                // removed locally.
                if (_kIds != null)
                {
                    for (int i = 0; i < _kIds.Length; i++)
                    {
                        MyFailure f = new MyFailure();
                        f.code = 31;
                        f.position = "[" + i + "]";
                        DeleteErrorHandler(kIds, errorIds, failIndex, f);
                    }
                }
                return;
            }
            // Failures are read whether or not a listener is attached, so failed uuids are always
            // blanked.
            if (_resHeader != null && _resHeader.failures != null)
            {
                foreach (MyFailure fail in _resHeader.failures)
                {
                    MyLog.APIMelrorix.Print.Error("删除关键词失败:" + MyJson.SerializeObject(_resHeader.failures));
                    MyLog.APIMelrorix.Print.Debug("删除关键词失败。ResHeader:" + MyJson.SerializeObject(_resHeader));
                    DeleteErrorHandler(kIds, errorIds, failIndex, fail);
                }
                // Failed entries are blanked rather than removed so that positions stay aligned.
                // Removing them one by one would shift the later indexes that failIndex refers to.
                for (int i = 0; i < failIndex.Count; i++)
                {
                    suuids[failIndex[i]] = string.Empty;
                }

            }
            // Drops the blanked uuids, and also any keyword whose uuid was already null or empty,
            // so only keywords the service did not report as failed reach the local delete.
            suuids.RemoveAll((uuid) =>
            {
                return string.IsNullOrEmpty(uuid);
            });
            lock (updatedatalock)
            {
                // Local rows are deleted by keyword uuid, not by cpc id.
                BKeyWord.DeleteById(aDbkey, suuids.ToArray(), null);
            }
        }

        /// <summary>
        /// Works like UpdateErrorHandler. In addition, the first failure at an index records that
        /// keyword's cpc id in errorIds, and failIndex is what Delete later uses to blank uuids.
        /// </summary>
        private void DeleteErrorHandler(List<long> kIds, List<long> errorIds, List<int> failIndex, MyFailure fail)
        {
            UploadFailedArgs args = new UploadFailedArgs();
            args.ItemType = "关键词";
            string indexStr = getIndexString(fail.position);
            if (!string.IsNullOrEmpty(indexStr))
            {
                int index = int.Parse(indexStr);
                if (!failIndex.Contains(index))
                {
                    failIndex.Add(index);
                    args.FailCount = 1;
                    errorIds.Add(kIds[index]);
                }
                args.ItemName = _keyword[index].Cpc;
            }
            else
            {
                args.FailCount = 1;
                args.ItemName = "未知";
            }
            ResHeaderError resHeaderError = new ResHeaderError();
            args.ErrMessage = fail.code + ":" + resHeaderError.GetMessage(fail.code);
            if (_failed != null) _failed(this, args);
        }

        /// <summary>
        /// Returns the text between the first '[' and the first ']', e.g. "keywords[7].price" gives
        /// "7" and "a[1]b[2]" gives "1". Returns empty when either bracket is missing. It throws on
        /// null input, and also when ']' comes before '[', because Substring then gets a negative
        /// length.
        /// </summary>
        public string getIndexString(string str)
        {
            if (!str.Contains("[") || !str.Contains("]"))
            {
                return string.Empty;
            }
            int indexN1 = str.IndexOf('[');
            int indexN2 = str.IndexOf(']');
            return str.Substring(indexN1 + 1, indexN2 - indexN1 - 1);
        }
    }
}
