/*
 * Uploads one plan to the remote plan service and mirrors the result locally for the current
 * account. Add and Update send the plan as a one-item array. They report a thrown call as code 31
 * and a service failure as one OnFailed event built from the first failure. On success they store
 * the plan under its returned id, together with the Groups, Keywords, Ideas and Extraideas set on
 * this object. Delete removes the plan remotely and clears the plan and its dependent local
 * records only when no failures list comes back.
 */
using System;
using Melrorix.Windows.MyClass;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.API.Melrorix.CpcPlanService;
using RENNOTIA.Log;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Bll;

namespace Melrorix.Windows
{
    public class PlanUploader : IUploader
    {
        private DBKey aDbkey;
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
        private ServiceCpcPlan _planService;
        private MyAuthHeader _authHeader;
        private MyResHeader _resHeader;
        private MPlan _plan;
        /// <summary>
        /// Set by the caller before Add or Update, and passed to the local store along with the
        /// uploaded plan.
        /// </summary>
        public List<MGroup> Groups { get; set; }
        public List<MKeyWord> Keywords { get; set; }
        public List<MIdea> Ideas { get; set; }
        public List<MExtraidea> Extraideas { get; set; }

        public PlanUploader(MPlan plan, bool isFirst)
        {
            _plan = plan;
            _authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            _planService = new ServiceCpcPlan();
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
        }

        /// <summary>
        /// 添加计划
        /// </summary>
        public void Add()
        {
            // The ref call may replace this array with the service result, whose first element
            // supplies the new id and status.
            RENNOTIA.API.Melrorix.CpcPlanService.CpcPlanType[] _cpcPlanType = MyModelConvert.ModelPlanToCpcPlanType(new List<MPlan>() { _plan }, true).ToArray();
            // One args object is reused for every event raised in this call, so a listener that
            // keeps a reference sees later changes to it.
            UploadFailedArgs args = new UploadFailedArgs();
            try
            {
                MyLog.APIMelrorix.Print.Info("添加计划:开始添加");
                _resHeader = _planService.AddPlan(_authHeader, ref _cpcPlanType);
                MyLog.APIMelrorix.Print.Info("添加计划:完成添加");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("添加计划异常", ex);
                // A thrown call raises one code 31 event per converted plan, with the message
                // taken from MyExceptionErrorCode. It then returns without touching the local
                // store.
                if (_cpcPlanType != null)
                {
                    for (int i = 0; i < _cpcPlanType.Length; i++)
                    {
                        args.ItemType = "推广计划";
                        args.ItemName = _cpcPlanType[i].cpcPlanName;
                        args.FailCount = 1;
                        args.ErrMessage = "31:" + MyExceptionErrorCode.GetErrorMessage(31);
                        if (_failed != null)
                            _failed(this, args);
                    }
                    _cpcPlanType = null;
                }
                return;
            }
            
            // A missing result or a negative cpcPlanId on the first element means the add failed.
            if (_cpcPlanType == null || _cpcPlanType[0].cpcPlanId < 0)
            {
                // Both the logging and the event sit behind the listener check, so with no
                // subscriber the failure only ends the call. Only failures[0] is reported.
                if (_failed != null && _resHeader != null && _resHeader.failures != null)
                {
                    MyLog.APIMelrorix.Print.Error("添加计划失败:" + MyJson.SerializeObject(_resHeader.failures));
                    MyLog.APIMelrorix.Print.Debug("添加计划失败。ResHeader:" + MyJson.SerializeObject(_resHeader))
                        ;
                    args.ItemType = "推广计划";
                    args.ItemId = _plan.Planuuid;
                    args.ItemName = _plan.CpcPlanName;
                    args.FailCount = 1;
                    ResHeaderError resHeaderError = new ResHeaderError();
                    args.ErrMessage = _resHeader.failures[0].code + ":" + resHeaderError.GetMessage(_resHeader.failures[0].code);
                    _failed(this, args);
                }
                return;
            }
            // The plan takes the status the service returned before it is stored locally.
            _plan.Status = (MelrorixEnum.StatusAll)_cpcPlanType[0].status;
            MyUploadService.SetUploadedPlan(aDbkey, _cpcPlanType[0].cpcPlanId, _plan, Groups, Keywords, Ideas, Extraideas);
        }
        /// <summary>
        /// 更改计划
        /// </summary>
        public void Update()
        {
            RENNOTIA.API.Melrorix.CpcPlanService.CpcPlanType[] _cpcPlanType = MyModelConvert.ModelPlanToCpcPlanType(new List<MPlan>() { _plan }).ToArray();
            UploadFailedArgs args = new UploadFailedArgs();
            try
            {
                MyLog.APIMelrorix.Print.Info("更新计划:开始更新");
                _resHeader = _planService.UpdatePlan(_authHeader, ref _cpcPlanType);
                MyLog.APIMelrorix.Print.Info("更新计划:完成更新");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("更新计划异常", ex);
                if (_cpcPlanType != null)
                {
                    for (int i = 0; i < _cpcPlanType.Length; i++)
                    {
                        args.ItemType = "推广计划";
                        args.ItemName = _cpcPlanType[i].cpcPlanName;
                        args.FailCount = 1;
                        args.ErrMessage = "31:" + MyExceptionErrorCode.GetErrorMessage(31);
                        if (_failed != null)
                            _failed(this, args);
                    }
                    _cpcPlanType = null;
                }
                return;
            }
            // Only a missing result counts as failure here: neither id nor status is checked, and
            // Status is not refreshed from the result.
            if (_cpcPlanType == null)
            {
                if (_failed != null && _resHeader != null && _resHeader.failures != null)
                {
                    MyLog.APIMelrorix.Print.Error("更新计划失败:" + MyJson.SerializeObject(_resHeader.failures));
                    MyLog.APIMelrorix.Print.Debug("更新计划失败。ResHeader:" + MyJson.SerializeObject(_resHeader))
                        ;
                    args.ItemType = "推广计划";
                    args.ItemName = _plan.CpcPlanName;
                    args.FailCount = 1;
                    ResHeaderError resHeaderError = new ResHeaderError();
                    args.ErrMessage = _resHeader.failures[0].code + ":" + resHeaderError.GetMessage(_resHeader.failures[0].code);
                    _failed(this, args);
                }
                return;
            }
            // Stored under the id returned by the service.
            MyUploadService.SetUploadedPlan(aDbkey, _cpcPlanType[0].cpcPlanId, _plan, Groups, Keywords, Ideas, Extraideas);
        }

        public void Delete()
        {
            UploadFailedArgs args = new UploadFailedArgs();
            try
            {
                MyLog.APIMelrorix.Print.Info("删除计划:开始删除");
                // CpcPlanId is converted with Convert.ToInt64. A value it cannot convert throws
                // inside the try and is reported as code 31.
                _resHeader = _planService.DeletePlan(_authHeader, new long[] { Convert.ToInt64(_plan.CpcPlanId) });
                MyLog.APIMelrorix.Print.Info("删除计划:完成删除");
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("删除计划异常", ex);
                // Here the code 31 message comes from ResHeaderError, whereas Add and Update use
                // MyExceptionErrorCode.
                if (_plan != null)
                {
                    args.ItemType = "推广计划";
                    args.ItemId = _plan.Planuuid;
                    args.ItemName = _plan.CpcPlanName;
                    args.FailCount = 1;
                    ResHeaderError resHeaderError = new ResHeaderError();
                    args.ErrMessage = "31:" + resHeaderError.GetMessage(31L);
                    if (_failed != null)
                        _failed(this, args);
                }
                return;
            }
            // Success means the header carries no failures list. Ideas, shadow ideas, extra ideas,
            // extra shadow ideas, keywords and groups are then deleted by plan uuid, before the
            // plan row itself.
            if (_resHeader.failures == null)
            {
                BIdea.DeleteByCpcPlanuuid(aDbkey, new string[] { _plan.Planuuid }, null);
                BShadowIdea.DeleteByCpcPlanuuid(aDbkey, new string[] { _plan.Planuuid }, null);
                BExtraidea.DeleteByCpcPlanuuid(aDbkey, new string[] { _plan.Planuuid }, null);
                BExtraShadowIdea.DeleteByCpcPlanuuid(aDbkey, new string[] { _plan.Planuuid }, null);
                BKeyWord.DeleteByCpcPlanuuid(aDbkey, new string[] { _plan.Planuuid }, null);
                BGroup.DeleteByCpcPlanuuid(aDbkey, new string[] { _plan.Planuuid }, null);
                BPlan.DeleteByPlanuuids(aDbkey, new string[] { _plan.Planuuid });
                return;
            }
            else
            {
                // As in Add, only the first failure is reported, and only when a listener is
                // attached. Local data is kept.
                if (_failed != null && _resHeader != null && _resHeader.failures != null)
                {
                    MyLog.APIMelrorix.Print.Error("删除计划失败:" + MyJson.SerializeObject(_resHeader.failures));
                    args.ItemType = "推广计划";
                    args.ItemName = _plan.CpcPlanName;
                    args.FailCount = 1;
                    ResHeaderError resHeaderError = new ResHeaderError();
                    args.ErrMessage = _resHeader.failures[0].code + ":" + resHeaderError.GetMessage(_resHeader.failures[0].code);
                    _failed(this, args);
                }
                return;
            }
        }
    }
}
