/*
 * Wraps the plan operations of the CpcPlanService proxy and maps remote plans into the MPlan
 * model. Every call builds a fresh proxy with a converted auth header, invokes one remote method
 * and reads the response header from that proxy into a MyResHeader. Plans can be fetched
 * synchronously or through getAllCpcPlanAsync, whose completion handler converts the results and
 * raises BeginGetALLPlanCompleted. That event must have a subscriber before the async call
 * completes. Most methods catch exceptions and return MyResHeader.returnError instead, but
 * GetCpcPlanByCpcPlanId lets them propagate.
 */
using System;
using System.Collections.Generic;

using RENNOTIA.Model;
using RENNOTIA.API.Melrorix.CpcPlanService;
using RENNOTIA.Log;
using RENNOTIA.Common;

namespace RENNOTIA.API.Melrorix.Servers
{
    public class ServiceCpcPlan:MyService
    {
        /// <summary>
        /// Same conversion as the other wrappers: on failed validation it returns null, and the
        /// proxy is sent without credentials.
        /// </summary>
        private AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
        {
            if (!ValidationAuthHeader(ref aMyAuthHeader))
            {
                return null;
            }

            AuthHeader _aAuthHeader = new AuthHeader();
            _aAuthHeader.agentusername = aMyAuthHeader.AgentName;
            _aAuthHeader.agentpassword = aMyAuthHeader.AgentPassword;
            _aAuthHeader.username = aMyAuthHeader.UserName;
            _aAuthHeader.password = aMyAuthHeader.UserPassword;
            _aAuthHeader.token = aMyAuthHeader.token;
            return _aAuthHeader;
        }

        /// <summary>
        /// Unlike the sibling wrappers, this never returns null. A missing response header yields a
        /// MyResHeader with IsFail true, which the async handler relies on when it reads IsFail
        /// directly.
        /// </summary>
        private MyResHeader GetMyResHeader(CpcPlanService.CpcPlanService planService)
        {
            MyResHeader _aResHeader = new MyResHeader();
            if (planService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                _aResHeader.IsFail = true;
                return _aResHeader;
            }
            _aResHeader.desc = planService.ResHeaderValue.desc;
            _aResHeader.oprs = planService.ResHeaderValue.oprs;
            _aResHeader.oprtime = planService.ResHeaderValue.oprtime;
            _aResHeader.quota = planService.ResHeaderValue.quota;
            _aResHeader.rquota = planService.ResHeaderValue.rquota;
            _aResHeader.status = planService.ResHeaderValue.status;
            if (planService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(String.Format("API 请求返回成功 {0}", _aResHeader.status.ToString()));
                return _aResHeader;
            }

            _aResHeader.failures = new System.Collections.Generic.List<MyFailure>();
            foreach (RENNOTIA.API.Melrorix.CpcPlanService.Failure item in planService.ResHeaderValue.failures)
            {
                MyFailure _aMyFailure = new MyFailure();
                _aMyFailure.code = item.code;
                _aMyFailure.content = item.content;
                _aMyFailure.message = item.message;
                _aMyFailure.position = item.position;
                _aResHeader.failures.Add(_aMyFailure);
                // Failures are logged at Error level here, where the other wrappers use Debug.
                MyLog.APIMelrorix.Print.Error(String.Format("请求返回的错误信息 {0}", _aMyFailure.ToString()));
            }
            _aResHeader.IsFail = _aResHeader.failures.Count > 0;
            return _aResHeader;
        }



        private CpcPlanService.CpcPlanService GetCpcPlanService(MyAuthHeader aMyAuthHeader)
        {
            CpcPlanService.CpcPlanService _aPlanService = new CpcPlanService.CpcPlanService();
            _aPlanService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return _aPlanService;  
        }

        /// <summary>
        /// Raised with the header and the converted plans, or with an error header and a null list
        /// if conversion throws.
        /// </summary>
        public event AsyncCallbackMethod BeginGetALLPlanCompleted;

        /// <summary>
        /// Returns at once; the result arrives only through BeginGetALLPlanCompleted. The proxy
        /// stays alive through its event subscription until completion.
        /// </summary>
        public void BeginGetALLPlan(MyAuthHeader authHeader)
        {
            CpcPlanService.CpcPlanService _aPlanService = GetCpcPlanService(authHeader);
            _aPlanService.getAllCpcPlanCompleted +=new CpcPlanService.getAllCpcPlanCompletedEventHandler(beginGetAllCpcPlanCompleted);
            _aPlanService.getAllCpcPlanAsync();
        }

        void beginGetAllCpcPlanCompleted(object sender, getAllCpcPlanCompletedEventArgs e)
        {
            // This throw sits outside the try, so the catch below cannot turn it into an error
            // callback; it surfaces on the completion callback.
            if (BeginGetALLPlanCompleted == null)
            {
                throw (new Exception("使用异步方法必须 实例 BeginGetALLPlanCompleted 事件"));
            }
            try
            {
                List<MPlan> _aMyPlans = new List<MPlan>();
                // The header must be read from the proxy that made the call, which is passed as
                // sender.
                CpcPlanService.CpcPlanService _aService = (CpcPlanService.CpcPlanService)sender;

                MyResHeader _aResHeader = GetMyResHeader(_aService);
                // On a failed header, subscribers get the header and an empty list rather than
                // null.
                if (_aResHeader.IsFail)
                {
                    BeginGetALLPlanCompleted(_aResHeader, _aMyPlans);
                    return;
                }

                // If the async call failed, reading Result throws; a null result makes the foreach
                // throw. Either way the catch reports an error with a null list.
                CpcPlanType[] _aResult = e.Result;
                foreach (CpcPlanType planType in _aResult)
                {
                    MPlan _aPlan = CpcPlanTypeToMPlan(planType);
                    _aMyPlans.Add(_aPlan);
                }

                // An exception thrown by a subscriber here also lands in the catch, which raises
                // the event a second time with an error header.
                BeginGetALLPlanCompleted(_aResHeader, _aMyPlans);

            }
            catch (Exception error)
            {
                BeginGetALLPlanCompleted(MyResHeader.returnError(error), null);
            }
        }

        /// <summary>
        /// A null result from the service leaves APIPlans empty rather than null. Conversion
        /// happens before the header is checked, so callers should still test IsFail. On any
        /// exception APIPlans is null.
        /// </summary>
        public MyResHeader GetAllPlan(MyAuthHeader authHeader, out List<RENNOTIA.Model.MPlan> APIPlans)
        {
            try
            {
                APIPlans = new List<RENNOTIA.Model.MPlan>();
                CpcPlanService.CpcPlanService _aService = GetCpcPlanService(authHeader);
                CpcPlanType[] _aResult = _aService.getAllCpcPlan();
                if (_aResult != null)
                {
                    foreach (CpcPlanType planType in _aResult)
                    {
                        MPlan _aPlan = CpcPlanTypeToMPlan(planType);
                        APIPlans.Add(_aPlan);
                    }
                }

                return GetMyResHeader(_aService);
            }
            catch (Exception error)
            {
                APIPlans = null;
                return MyResHeader.returnError(error);
            }
        }


        /// <summary>
        /// Builds an MPlan whose Backup fields equal the loaded values and whose Tag fields are
        /// UnChanged, so a freshly loaded plan counts as unmodified. For reference-typed values the
        /// backup shares the same object as the live field.
        /// </summary>
        private static MPlan CpcPlanTypeToMPlan(CpcPlanType item)
        {
            MPlan aPlan = new MPlan();
            aPlan.Budget = item.budget;
            // Budget is already set from item.budget here, so the backup equals the remote budget.
            aPlan.BudgetBackup = aPlan.Budget;
            aPlan.BudgetTag = MelrorixEnum.ColumnState.UnChanged;
            aPlan.CpcPlanId = item.cpcPlanId;
            aPlan.CpcPlanName = item.cpcPlanName;
            aPlan.CpcPlanNameBackup = aPlan.CpcPlanName;
            aPlan.CpcPlanNameTag = MelrorixEnum.ColumnState.UnChanged;

            // CreateTime and UpdateTime are local load time, not values from the service.
            aPlan.CreateTime = DateTime.Now;
            // Both ExactNegativeWords and NegativeWords are filled from the same
            // item.negativeWords.
            aPlan.ExactNegativeWords = item.negativeWords;
            aPlan.ExactNegativeWordsBackup = aPlan.ExactNegativeWords;
            aPlan.ExactNegativeWordsTag = MelrorixEnum.ColumnState.UnChanged;

            aPlan.ExcludeIps = item.excludeIps;
            aPlan.ExcludeIpsBackup = aPlan.ExcludeIps;
            aPlan.ExcludeIpsTag = MelrorixEnum.ColumnState.UnChanged;

            aPlan.IsNew = 0;

            aPlan.JoinUnion = item.joinUnion;
            aPlan.JoinUnionBackup = item.joinUnion;
            aPlan.JoinUnionTag = MelrorixEnum.ColumnState.UnChanged;
            aPlan.LocalState = MelrorixEnum.ErrorCode.Succeed;

            aPlan.NegativeWords = item.negativeWords;
            aPlan.NegativeWordsBackup = aPlan.NegativeWords;
            aPlan.NegativeWordsTag = MelrorixEnum.ColumnState.UnChanged;

            // A null budgetOfflineTime gives an empty list, never null.
            aPlan.OfflineTime = new List<MPlan.MOfflineTime>();
            if (item.budgetOfflineTime != null)
            {
                foreach (CpcPlanService.OfflineTimeType offlineTime in item.budgetOfflineTime)
                {
                    aPlan.OfflineTime.Add(new MPlan.MOfflineTime()
                    {
                        Flag = offlineTime.flag,
                        Time = offlineTime.time
                    }
                    );
                }
            }

            // The backup is the same List instance, so adding to OfflineTime in place also changes
            // OfflineTimeBackup. The same holds for ScheduleBackup below.
            aPlan.OfflineTimeBackup = aPlan.OfflineTime;
            aPlan.OfflineTimeTag = MelrorixEnum.ColumnState.UnChanged;

            aPlan.Pause = item.pause;
            aPlan.PauseBackup = aPlan.Pause;
            aPlan.PauseTag = MelrorixEnum.ColumnState.UnChanged;

            aPlan.Regions = item.regions;
            aPlan.RegionsBackup = aPlan.Regions;
            aPlan.MobilePriceRate = item.mobilePriceRate;
            aPlan.MobilePriceRateBackUp = aPlan.MobilePriceRate;
            aPlan.RegionsTag = MelrorixEnum.ColumnState.UnChanged;
            aPlan.MobilePriceRateTag = MelrorixEnum.ColumnState.UnChanged;
            // RepeatTag is computed from the plan name alone.
            aPlan.RepeatTag = MyTools.GetRepeatTag(aPlan.CpcPlanName);

            aPlan.Schedule = new List<MPlan.MSchedule>();
            if (item.schedule != null)
            {
                foreach (CpcPlanService.ScheduleType schedule in item.schedule)
                {
                    aPlan.Schedule.Add(new MPlan.MSchedule()
                    {
                        StartHour = schedule.startHour,
                        EndHour = schedule.endHour,
                        WeekDay = schedule.weekDay
                    }
                    );
                }
            }
            aPlan.ScheduleBackup = aPlan.Schedule;
            aPlan.ScheduleTag = MelrorixEnum.ColumnState.UnChanged;

            // ShowProb gets a backup but no tag, and UntionPrice gets neither.
            aPlan.ShowProb = item.showProb;
            aPlan.ShowProbBackup = aPlan.ShowProb;
            // Direct cast, so the numeric status codes from the service must line up with
            // StatusAll's values.
            aPlan.Status = (MelrorixEnum.StatusAll)item.status;
            aPlan.Tag = MelrorixEnum.OnlineType.Default;
            aPlan.TagBackup = aPlan.Tag;
            aPlan.UntionPrice = item.unionPrice;
            aPlan.UpdateTime = DateTime.Now;
            return aPlan;
        }

        /// <summary>
        /// Returns the raw proxy types with no mapping, unlike GetAllPlan.
        /// </summary>
        public MyResHeader GetALLPlans(MyAuthHeader authHeader, out CpcPlanType[] cpcplans)
        {
            try
            {
                CpcPlanService.CpcPlanService _aService = GetCpcPlanService(authHeader);
                cpcplans = _aService.getAllCpcPlan();
                return GetMyResHeader(_aService);
            }
            catch (Exception error)
            {
                cpcplans = null;
                return MyResHeader.returnError(error);
            }
        }

        /// <summary>
        /// 获取搜狗计划ID集合
        /// </summary>
        /// <param name="authHeader">搜狗验证</param>
        /// <param name="cpcPlanIds">计划ID集合</param>
        public MyResHeader GetAllPlanIDs(MyAuthHeader authHeader,out long[] cpcPlanIds)
        {
            try
            {
                CpcPlanService.CpcPlanService _aService = GetCpcPlanService(authHeader);
                cpcPlanIds = _aService.getAllCpcPlanId();
                return GetMyResHeader(_aService);
            }
            catch (Exception error)
            {
                cpcPlanIds = null;
                return MyResHeader.returnError(error);
            }
        }

        /// <summary>
        /// The array is passed by ref, so the caller's variable may be replaced by the array the
        /// service sends back.
        /// </summary>
        public MyResHeader AddPlan(MyAuthHeader authHeader, ref CpcPlanType[] cpcPlanTypes)
        {
            try
            {
                CpcPlanService.CpcPlanService _aService = GetCpcPlanService(authHeader);
                _aService.addCpcPlan(ref cpcPlanTypes);
                return GetMyResHeader(_aService);
            }
            catch (Exception error)
            {
                return MyResHeader.returnError(error);
            }
        }
        public MyResHeader UpdatePlan(MyAuthHeader authHeader, ref CpcPlanType[] cpcPlanTypes)
        {
            try
            {
                CpcPlanService.CpcPlanService _aService = GetCpcPlanService(authHeader);
                _aService.updateCpcPlan(ref cpcPlanTypes);
                return GetMyResHeader(_aService);
            }
            catch (Exception error)
            {
                return MyResHeader.returnError(error);
            }
        }
        public MyResHeader DeletePlan(MyAuthHeader authHeader, long[] planIds)
        {
            try
            {
                // A null planIds throws on Length and is reported through returnError.
                CpcPlanService.CpcPlanService _aService = GetCpcPlanService(authHeader);
                MyLog.APIMelrorix.Print.Warn("删除计划：开始删除 Plan Count:" + planIds.Length.ToString() + " PlanIDs:" + MyTools.IntsToString(planIds));
                // Only single-plan deletes go through. With more than one id nothing is sent and
                // null is returned, so callers must null-check. An empty array passes this guard
                // and is sent.
                if (planIds.Length > 1)
                {
                    MyLog.APIMelrorix.Print.Warn("删除计划数目大于1个:" + MyTools.IntsToString(planIds));
                    return null;
                }
                _aService.deleteCpcPlan(planIds);
                MyLog.APIMelrorix.Print.Warn("删除计划：完成删除");
                return GetMyResHeader(_aService);

            }
            catch (Exception error)
            {
                return MyResHeader.returnError(error);
            }
        }

        /// <summary>
        /// No try/catch here, so proxy exceptions reach the caller, unlike the other plan methods.
        /// </summary>
        public MyResHeader GetCpcPlanByCpcPlanId(MyAuthHeader authHeader, long[] planIds, ref CpcPlanType[] cpcPlans)
        {
            CpcPlanService.CpcPlanService _aService = GetCpcPlanService(authHeader);
            cpcPlans = _aService.getCpcPlanByCpcPlanId(planIds);
            return GetMyResHeader(_aService);
        }


    }
}
