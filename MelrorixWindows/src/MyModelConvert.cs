/*
 * Maps the client's plan, group, keyword, idea, extra idea and account models to the request types
 * of the RENNOTIA API services, and runs model text through MyConvert.ConvertCHTToCHS. For plans,
 * groups, keywords and ideas there are two overloads. The one-argument form copies a column only
 * when its tag is ColumnState.Changed, leaving other strings null and Specified flags false. The
 * overload with a bool copies every column and marks it specified; the bool itself is not read.
 * Ids are always copied and marked specified. The Convert methods change the given models in place
 * and return the same object or list.
 */
using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;

using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix.AccountService;
using RENNOTIA.API.Melrorix.CpcPlanService;
using RENNOTIA.API.Melrorix.CpcGrpService;
using RENNOTIA.API.Melrorix.CpcIdeaService;
using RENNOTIA.API.Melrorix.CpcExtraIdeaService;
using RENNOTIA.API.Melrorix.CpcService;

namespace Melrorix.Windows
{
    /// <summary>
    /// Every member is static and keeps no state; the To-conversions return null for a null input
    /// and an empty list for an empty one.
    /// </summary>
    public class MyModelConvert
    {
        #region 关键字 创意 组 计划 转换

        /// <summary>
        /// eg.cpc model -> CpcIdea ，默认都是update操作
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcIdeaType> ModelIdeaToCpcIdeaType(System.Collections.Generic.List<MIdea> models)
        {
            if (models == null) return null;
            var ideaCpcList = new System.Collections.Generic.List<CpcIdeaType>();

            foreach (MIdea item in models)
            {
                var ideaCpc = new CpcIdeaType();
                // Convert.ToInt64 throws on a value it cannot convert, which ends the conversion
                // of the whole list.
                ideaCpc.cpcGrpId = Convert.ToInt64(item.GroupID);
                ideaCpc.cpcGrpIdSpecified = true;
                // Unchanged text columns become null, so only edited columns carry values; e.g. an
                // idea whose only changed column is Title gets title set while both descriptions
                // and all URLs are null.
                ideaCpc.title = item.TitleTag == MelrorixEnum.ColumnState.Changed ? item.Title : null;
                ideaCpc.description1 = item.Description1Tag == MelrorixEnum.ColumnState.Changed ? item.Description1 : null;
                ideaCpc.description2 = item.Description2Tag == MelrorixEnum.ColumnState.Changed ? item.Description2 : null;
                ideaCpc.visitUrl = item.VisitUrlTag == MelrorixEnum.ColumnState.Changed ? item.VisitUrl : null;
                ideaCpc.showUrl = item.ShowUrlTag == MelrorixEnum.ColumnState.Changed ? item.ShowUrl : null;
                ideaCpc.mobileVisitUrl = item.MobileVisitUrlTag == MelrorixEnum.ColumnState.Changed ? item.MobileVisitUrl : null;
                ideaCpc.mobileShowUrl = item.MobileShowUrlTag == MelrorixEnum.ColumnState.Changed ? item.MobileShowUrl : null;
                ideaCpc.pause = item.Pause;
                // pause is always copied, but pauseSpecified is true only when PauseTag is
                // Changed.
                ideaCpc.pauseSpecified = item.PauseTag == MelrorixEnum.ColumnState.Changed;
                ideaCpc.cpcIdeaId = Convert.ToInt64(item.IdeaID);
                ideaCpc.cpcIdeaIdSpecified = true;
                ideaCpcList.Add(ideaCpc);
            }
            return ideaCpcList;
        }

        /// <summary>
        /// 转换创意 1--新增， false--修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcIdeaType> ModelIdeaToCpcIdeaType(System.Collections.Generic.List<MIdea> models, bool isNew)
        {
            if (models == null) return null;
            var ideaCpcList = new System.Collections.Generic.List<CpcIdeaType>();

            foreach (MIdea item in models)
            {
                var ideaCpc = new CpcIdeaType();
                // Here every column is copied as it is, changed or not, and pause is always marked
                // specified.
                ideaCpc.cpcGrpId = Convert.ToInt64(item.GroupID);
                ideaCpc.cpcGrpIdSpecified = true;
                ideaCpc.title = item.Title;
                ideaCpc.description1 = item.Description1;
                ideaCpc.description2 = item.Description2;
                ideaCpc.visitUrl = item.VisitUrl;
                ideaCpc.showUrl = item.ShowUrl;
                ideaCpc.mobileVisitUrl = item.MobileVisitUrl;
                ideaCpc.mobileShowUrl = item.MobileShowUrl;
                ideaCpc.pause = item.Pause;
                ideaCpc.pauseSpecified = true;
                ideaCpc.cpcIdeaId = Convert.ToInt64(item.IdeaID);
                ideaCpc.cpcIdeaIdSpecified = true;
                ideaCpcList.Add(ideaCpc);
            }
            return ideaCpcList;
        }

        /// <summary>
        /// 创意扩展点到cpc model转换，isUpdate:ture-更符，false-新增
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcExIdeaType> ModelExtraideaToCpcExIdeaType(System.Collections.Generic.List<MExtraidea> models, bool isUpdate)
        {
            if (models == null) return null;
            var exIdeaCpcList = new System.Collections.Generic.List<CpcExIdeaType>();

            foreach (MExtraidea item in models)
            {
                var exIdeaCpc = new CpcExIdeaType();
                // An ExtraideaId of 0 marks a new extra idea; the checks below keep every
                // qualifying sub-link and picture of a new one, but only the changed ones of an
                // existing one.
                exIdeaCpc.cpcExtraIdeaId = Convert.ToInt64(item.ExtraideaId);
                exIdeaCpc.cpcExtraIdeaIdSpecified = true;
                exIdeaCpc.cpcGrpId = Convert.ToInt64(item.GroupId);
                exIdeaCpc.cpcGrpIdSpecified = true;
                exIdeaCpc.cpcExtraIdeaDeviceType = item.DeviceType;
                exIdeaCpc.cpcExtraIdeaDeviceTypeSpecified = true;
                exIdeaCpc.pause = item.Pause;
                exIdeaCpc.pauseSpecified = true;
                // A null SubchainList is treated the same as an empty one.
                if (item.SubchainList != null && item.SubchainList.Count > 0)
                {
                    var exIdeaSubchainList = new System.Collections.Generic.List<ExIdeaSubChainType>();
                    foreach (var subchainItem in item.SubchainList)
                    {
                        // A sub-link is kept when it has a name, a URL and a non-zero rank, or
                        // when it has an id with an empty name and URL; e.g. {id 5, name "", url
                        // ""} is kept, while {id 0, name "a", url "b", rank 0} is dropped.
                        if ((!string.IsNullOrEmpty(subchainItem.Name) && !string.IsNullOrEmpty(subchainItem.Url) && subchainItem.Rank != 0) || (subchainItem.SubchainId != 0 && string.IsNullOrEmpty(subchainItem.Name) && string.IsNullOrEmpty(subchainItem.Url)))
                        {
                            // For an existing extra idea, a sub-link whose name and URL tags are
                            // both UnChanged is skipped; its rank is not checked.
                            if (item.ExtraideaId != 0 && (subchainItem.NameTag == MelrorixEnum.ColumnState.UnChanged && subchainItem.UrlTag == MelrorixEnum.ColumnState.UnChanged))
                                continue;
                            var exISubchainpc = new ExIdeaSubChainType();
                            exISubchainpc.cpcExtraIdeaId = exIdeaCpc.cpcExtraIdeaId;
                            exISubchainpc.cpcExtraIdeaIdSpecified = true;
                            exISubchainpc.exIdeaSubChainId = subchainItem.SubchainId;
                            exISubchainpc.exIdeaSubChainIdSpecified = true;
                            // A null name or URL is sent as an empty string rather than null.
                            exISubchainpc.name = subchainItem.Name ?? "";
                            exISubchainpc.url = subchainItem.Url ?? "";
                            exISubchainpc.rank = subchainItem.Rank;
                            exISubchainpc.rankSpecified = true;
                            exIdeaSubchainList.Add(exISubchainpc);
                        }
                    }
                    // The array is assigned only if at least one sub-link survived, so a fully
                    // filtered list leaves exIdeaSubChains as it was.
                    if (exIdeaSubchainList.Count > 0)
                        exIdeaCpc.exIdeaSubChains = exIdeaSubchainList.ToArray();
                }

                //++ 版本2图片的操作，获取图片数据
                if (item.PicList.Count > 0)
                {
                    var picList = new System.Collections.Generic.List<ExIdeaPicType>();
                    // picCdnUrl keeps the last CDN address used in this extra idea, so the error
                    // log below shows that address, or an empty one if no CDN download has
                    // happened yet.
                    string picCdnUrl = string.Empty;
                    foreach (MExtraideaPic picItem in item.PicList)
                    {
                        // Each picture has its own try, so a failing picture is logged and skipped
                        // while the rest still convert.
                        try
                        {
                            // A picture is kept when it has both a local name and a visit URL, or
                            // an existing PicId.
                            if ((!string.IsNullOrEmpty(picItem.Pic) && !string.IsNullOrEmpty(picItem.PicUrl)) || picItem.PicId != 0)
                            {
                                // As with sub-links, an existing extra idea skips pictures whose
                                // Pic and PicUrl tags are both UnChanged.
                                if (item.ExtraideaId != 0 && (picItem.PicTag == MelrorixEnum.ColumnState.UnChanged && picItem.PicUrlTag == MelrorixEnum.ColumnState.UnChanged))
                                    continue;
                                var exIdeaPic = new ExIdeaPicType();
                                exIdeaPic.cpcExtraIdeaId = exIdeaCpc.cpcExtraIdeaId;
                                exIdeaPic.cpcExtraIdeaIdSpecified = true;
                                exIdeaPic.exIdeaPicId = picItem.PicId;
                                exIdeaPic.exIdeaPicIdSpecified = true;

                                // The byte source depends on the case. An empty Pic gives an empty
                                // array. A new extra idea with an UnChanged Pic and a CDN URL
                                // downloads from that URL. A new one or a changed Pic reads the
                                // local file. Otherwise, e.g. an existing idea where only PicUrl
                                // changed, picBytes is left unset.
                                if (string.IsNullOrEmpty(picItem.Pic))
                                {
                                    exIdeaPic.picBytes = new byte[0];
                                }
                                else if (item.ExtraideaId == 0 && (picItem.PicTag == MelrorixEnum.ColumnState.UnChanged) && !string.IsNullOrEmpty(picItem.PicCdnUrl))
                                {
                                    picCdnUrl = picItem.PicCdnUrl;
                                    exIdeaPic.picBytes = MyPicUtils.getPicBytesbycdnUrl(picItem.PicCdnUrl);
                                }
                                else if (item.ExtraideaId == 0 || picItem.PicTag == MelrorixEnum.ColumnState.Changed)
                                {
                                    // If the local file is missing, no bytes are set but the
                                    // picture is still added.
                                    string path = RENNOTIA.Bll.BAccount.getLocalPath(picItem.Pic);
                                    if (System.IO.File.Exists(path))
                                        exIdeaPic.picBytes = MyPicUtils.GetImageByte(path);
                                }
                                exIdeaPic.picVisitUrl = picItem.PicUrl ?? "";
                                picList.Add(exIdeaPic);
                            }
                        }
                        catch (Exception ex)
                        {
                            RENNOTIA.Log.MyLog.Windows.Print.Error(string.Format("Url:{0},Message:{1},Stack:{2}", picCdnUrl, ex.Message, ex.StackTrace));
                        }
                    }
                    // Only the first kept picture is sent; any others are dropped.
                    if (picList.Count > 0)
                        exIdeaCpc.exIdeaPic = picList[0];
                }
                //-- 版本2图片的操作，获取图片数据
                exIdeaCpcList.Add(exIdeaCpc);
            }
            return exIdeaCpcList;
        }

        /// <summary>
        /// eg.cpc model -> Cpc ，默认都是update操作
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcType> ModelKeywordToCpcType(System.Collections.Generic.List<MKeyWord> models)
        {
            if (models == null) return null;
            var cpcList = new System.Collections.Generic.List<CpcType>();

            foreach (MKeyWord item in models)
            {
                var cpc = new CpcType();
                cpc.cpc = item.Cpc;
                cpc.cpcGrpId = Convert.ToInt64(item.GroupID);
                cpc.cpcGrpIdSpecified = true;
                // A keyword that uses the group price gets price 0. That price is marked specified
                // for every Tag except Add, so a new keyword leaves the price unsent and an
                // existing one sends 0.
                if (item.IsGroupPrice)
                {
                    cpc.price = 0;
                    cpc.priceSpecified = (MelrorixEnum.OnlineType.Add == item.Tag) ? false : true;
                }
                else
                {
                    cpc.price = item.Price;
                    // Otherwise, the keyword's own price is marked specified only when PriceTag is
                    // Changed.
                    cpc.priceSpecified = item.PriceTag == MelrorixEnum.ColumnState.Changed;
                }
                cpc.visitUrl = item.VisitUrlTag == MelrorixEnum.ColumnState.Changed ? item.VisitUrl : null;
                cpc.mobileVisitUrl = item.MobileVisitUrlTag == MelrorixEnum.ColumnState.Changed ? item.MobileVisitUrl : null;
                // MatchType is converted to its int value and is marked specified only when
                // MatchTypeTag is Changed.
                cpc.matchType = Convert.ToInt32(item.MatchType);
                cpc.matchTypeSpecified = item.MatchTypeTag == MelrorixEnum.ColumnState.Changed;
                cpc.pause = item.Pause;
                cpc.pauseSpecified = item.PauseTag == MelrorixEnum.ColumnState.Changed;
                cpc.cpcId = Convert.ToInt64(item.CpcId);
                cpc.cpcIdSpecified = true;
                cpcList.Add(cpc);
            }
            return cpcList;
        }

        /// <summary>
        /// 关键字转换,默认都是update操作
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcType> ModelKeywordToCpcType(System.Collections.Generic.List<MKeyWord> models, bool isNew)
        {
            if (models == null) return null;
            var cpcList = new System.Collections.Generic.List<CpcType>();

            foreach (MKeyWord item in models)
            {
                var cpc = new CpcType();
                cpc.cpc = item.Cpc;
                cpc.cpcGrpId = Convert.ToInt64(item.GroupID);
                cpc.cpcGrpIdSpecified = true;
                // Group-price handling matches the other overload; only the own price and the
                // remaining columns are now always specified.
                if (item.IsGroupPrice)
                {
                    cpc.price = 0;
                    cpc.priceSpecified = (MelrorixEnum.OnlineType.Add == item.Tag) ? false : true;
                }
                else
                {
                    cpc.price = item.Price;
                    cpc.priceSpecified = true;
                }
                cpc.visitUrl = item.VisitUrl;
                cpc.mobileVisitUrl = item.MobileVisitUrl;
                cpc.matchType = Convert.ToInt32(item.MatchType);
                cpc.matchTypeSpecified = true;
                cpc.pause = item.Pause;
                cpc.pauseSpecified = true;
                cpc.cpcId = Convert.ToInt64(item.CpcId);
                cpc.cpcIdSpecified = true;
                cpcList.Add(cpc);
            }
            return cpcList;
        }

        /// <summary>
        /// 组转换
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcGrpType> ModelGroupToCpcGrpType(System.Collections.Generic.List<MGroup> models)
        {
            if (models == null) return null;
            var cpcGrpList = new System.Collections.Generic.List<CpcGrpType>();

            foreach (MGroup grp in models)
            {
                var cpcGrp = new CpcGrpType();
                // The plan and group ids are always sent; the name, max price and pause go only
                // when their tags are Changed.
                cpcGrp.cpcPlanId = Convert.ToInt64(grp.CpcPlanId);
                cpcGrp.cpcPlanIdSpecified = true;
                cpcGrp.cpcGrpName = grp.GroupNameTag == MelrorixEnum.ColumnState.Changed ? grp.GroupName : null;
                cpcGrp.maxPrice = grp.MaxPrice;
                cpcGrp.maxPriceSpecified = grp.MaxPriceTag == MelrorixEnum.ColumnState.Changed;
                cpcGrp.pause = grp.Pause;
                cpcGrp.pauseSpecified = grp.PauseTag == MelrorixEnum.ColumnState.Changed;
                cpcGrp.cpcGrpId = Convert.ToInt64(grp.GroupID);
                cpcGrp.cpcGrpIdSpecified = true;
                cpcGrpList.Add(cpcGrp);
            }
            return cpcGrpList;
        }

        /// <summary>
        /// 组转换,默认都是update操作
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcGrpType> ModelGroupToCpcGrpType(System.Collections.Generic.List<MGroup> models, bool isNew)
        {
            if (models == null) return null;
            var cpcGrpList = new System.Collections.Generic.List<CpcGrpType>();

            foreach (MGroup grp in models)
            {
                var cpcGrp = new CpcGrpType();
                cpcGrp.cpcPlanId = Convert.ToInt64(grp.CpcPlanId);
                cpcGrp.cpcPlanIdSpecified = true;
                // Every column is copied and marked specified regardless of its tag.
                cpcGrp.cpcGrpName = grp.GroupName;
                cpcGrp.maxPrice = grp.MaxPrice;
                cpcGrp.maxPriceSpecified = true;
                cpcGrp.pause = grp.Pause;
                cpcGrp.pauseSpecified = true;
                cpcGrp.cpcGrpId = Convert.ToInt64(grp.GroupID);
                cpcGrp.cpcGrpIdSpecified = true;
                cpcGrpList.Add(cpcGrp);
            }
            return cpcGrpList;
        }

        /// <summary>
        /// 计划转换,默认都是update操作
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcPlanType> ModelPlanToCpcPlanType(System.Collections.Generic.List<MPlan> models)
        {
            if (models == null) return null;
            var cpcPlanList = new System.Collections.Generic.List<CpcPlanType>();

            foreach (MPlan plan in models)
            {
                var cpcPlan = new CpcPlanType();
                // Name, budget, mobile price rate and regions each follow their own tag; a list of
                // negative words is passed on whatever its tag.
                cpcPlan.cpcPlanName = plan.CpcPlanNameTag == MelrorixEnum.ColumnState.Changed ? plan.CpcPlanName : null;
                cpcPlan.budget = plan.Budget;
                cpcPlan.budgetSpecified = plan.BudgetTag == MelrorixEnum.ColumnState.Changed;
                cpcPlan.mobilePriceRate = plan.MobilePriceRate;
                cpcPlan.mobilePriceRateSpecified = plan.MobilePriceRateTag == MelrorixEnum.ColumnState.Changed;
                cpcPlan.regions = plan.RegionsTag == MelrorixEnum.ColumnState.Changed ? plan.Regions : null;

                //计划否定词处理
                #region 增加否定词，当传为""的时候会出现服务器上的否定词硬生生的没了的情况，所以得必须传$，服务器会默认把它转替为""
                if (plan.NegativeWords != null && plan.NegativeWords.Length == 1 && string.IsNullOrEmpty(plan.NegativeWords[0]))
                {
                    cpcPlan.negativeWords = new string[] { "$" };
                }
                else
                {
                    cpcPlan.negativeWords = plan.NegativeWords;
                }
                #endregion

                //计划完全否定词
                #region 增加完全否定词，当传为""的时候会出现服务器上的否定词硬生生的没了的情况，所以得必须传$，服务器会默认把它转替为""
                if (plan.ExactNegativeWords != null && plan.ExactNegativeWords.Length == 1 && string.IsNullOrEmpty(plan.ExactNegativeWords[0]))
                {
                    cpcPlan.exactNegativeWords = new string[] { "$" };
                }
                else
                {
                    cpcPlan.exactNegativeWords = plan.ExactNegativeWords;
                }
                #endregion

                //计划定时处理，Tag == 1--依旧传全空；Tag == 0 ，time为空，传入默认值；不为空时，传入服务器值
                if (plan.Schedule != null && plan.Schedule.Count > 0)
                {
                    // A non-empty schedule is copied entry by entry, with WeekDay converted to
                    // int.
                    var scheduleList = new System.Collections.Generic.List<ScheduleType>();
                    foreach (var mSchedule in plan.Schedule)
                    {
                        scheduleList.Add(new ScheduleType
                        {
                            endHour = mSchedule.EndHour,
                            startHour = mSchedule.StartHour,
                            weekDay = Convert.ToInt32(mSchedule.WeekDay)
                        });
                    }
                    cpcPlan.schedule = scheduleList.ToArray();
                }
                else
                {
                    // With no schedule, a new plan sends null, while any other plan sends a single
                    // all-zero entry {startHour 0, endHour 0, weekDay 0}.
                    if (RENNOTIA.Model.MelrorixEnum.OnlineType.Add == plan.Tag)
                    {
                        cpcPlan.schedule = null;
                    }
                    else
                    {
                        cpcPlan.schedule = new[] { new ScheduleType { endHour = 0, startHour = 0, weekDay = 0 } };
                    }
                }
                // pause and joinUnion are marked specified only when their tags are Changed.
                cpcPlan.pause = plan.Pause;
                cpcPlan.pauseSpecified = plan.PauseTag == MelrorixEnum.ColumnState.Changed;
                cpcPlan.joinUnion = plan.JoinUnion;
                cpcPlan.joinUnionSpecified = plan.JoinUnionTag == MelrorixEnum.ColumnState.Changed;
                cpcPlan.cpcPlanId = Convert.ToInt64(plan.CpcPlanId);
                cpcPlan.cpcPlanIdSpecified = true;
                cpcPlanList.Add(cpcPlan);
            }
            return cpcPlanList;
        }

        /// <summary>
        /// 计划转换 1--新增，false--修改
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<CpcPlanType> ModelPlanToCpcPlanType(System.Collections.Generic.List<MPlan> models, bool isNew)
        {
            if (models == null) return null;
            var cpcPlanList = new System.Collections.Generic.List<CpcPlanType>();

            foreach (MPlan plan in models)
            {
                var cpcPlan = new CpcPlanType();
                cpcPlan.cpcPlanName = plan.CpcPlanName;

                cpcPlan.budget = plan.Budget;
                // budget is marked specified only when it is positive, so a budget of 0 or below
                // is not sent.
                if (cpcPlan.budget > 0)
                {
                    cpcPlan.budgetSpecified = true;
                }
                else
                {
                    cpcPlan.budgetSpecified = false;
                }

                cpcPlan.mobilePriceRate = plan.MobilePriceRate;
                // The threshold is exclusive: a rate of 0.5 is sent, while 0.01 or below is not.
                if (cpcPlan.mobilePriceRate > 0.01)
                {
                    cpcPlan.mobilePriceRateSpecified = true;
                }
                else
                {
                    cpcPlan.mobilePriceRateSpecified = false;
                }

                //使用账户地域时不传计划地域
                if (!MyConvert.ToBool(plan.IsAccountRegions))
                {
                    // When IsAccountRegions converts to true, regions stays at its default.
                    cpcPlan.regions = plan.Regions;
                }

                //计划否定词处理
                #region MyRegion 否定词，为空时不传
                if (plan.NegativeWords != null && plan.NegativeWords.Length == 1 && string.IsNullOrEmpty(plan.NegativeWords[0]))
                {
                    // Unlike the one-argument overload, a single empty entry becomes null here
                    // instead of "$".
                    cpcPlan.negativeWords = null;
                }
                else
                {
                    cpcPlan.negativeWords = plan.NegativeWords;
                }
                #endregion

                //计划完全否定词
                #region MyRegion 完全否定词，为空时不传
                if (plan.ExactNegativeWords != null && plan.ExactNegativeWords.Length == 1 && string.IsNullOrEmpty(plan.ExactNegativeWords[0]))
                {
                    cpcPlan.exactNegativeWords = null;
                }
                else
                {
                    cpcPlan.exactNegativeWords = plan.ExactNegativeWords;
                }
                #endregion

                //计划定时处理，Tag == 1--依旧传全空；Tag == 0 ，time为空，传入默认值；不为空时，传入服务器值
                if (plan.Schedule != null && plan.Schedule.Count > 0)
                {
                    var scheduleList = new System.Collections.Generic.List<ScheduleType>();
                    foreach (var mSchedule in plan.Schedule)
                    {
                        scheduleList.Add(new ScheduleType
                        {
                            endHour = mSchedule.EndHour,
                            startHour = mSchedule.StartHour,
                            weekDay = Convert.ToInt32(mSchedule.WeekDay)
                        });
                    }
                    cpcPlan.schedule = scheduleList.ToArray();
                }
                else
                {
                    // A new plan with no schedule sends null; any other plan sends one all-zero
                    // entry, as in the other overload.
                    if (RENNOTIA.Model.MelrorixEnum.OnlineType.Add == plan.Tag)
                    {
                        cpcPlan.schedule = null;
                    }
                    else
                    {
                        cpcPlan.schedule = new[] { new ScheduleType { endHour = 0, startHour = 0, weekDay = 0 } };
                    }
                }
                cpcPlan.pause = plan.Pause;
                // pause, joinUnion and the plan id are always marked specified here.
                cpcPlan.pauseSpecified = true;
                cpcPlan.joinUnion = plan.JoinUnion;
                cpcPlan.joinUnionSpecified = true;
                cpcPlan.cpcPlanId = Convert.ToInt64(plan.CpcPlanId);
                cpcPlan.cpcPlanIdSpecified = true;
                cpcPlanList.Add(cpcPlan);
            }
            return cpcPlanList;
        }

        /// <summary>
        /// 账户转换
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public static AccountInfoType ModelAccountToCpcAccountType(MAccount account)
        {
            // Only budget, regions and excluded IPs are mapped, each under its own Changed tag.
            if (account == null) return null;
            var cpcAccount = new AccountInfoType
            {
                budget = account.Budget,
                budgetSpecified = account.BudgetTag == MelrorixEnum.ColumnState.Changed,

                regions = account.RegionsTag == MelrorixEnum.ColumnState.Changed ? account.Regions : null,
                excludeIps = account.ExcludeIpsTag == MelrorixEnum.ColumnState.Changed ? account.ExcludeIps : null
            };
            return cpcAccount;
        }
        #endregion

        #region 批量客户端更新转换

        #region 批量转换

        /// <summary>
        /// The list's models are changed in place and the same list is returned; a null list
        /// returns null.
        /// </summary>
        public static System.Collections.Generic.List<MExtraidea> ConvertExtraidea(System.Collections.Generic.List<MExtraidea> extraideaList)
        {
            if (extraideaList != null)
            {
                int countExtraidea = extraideaList.Count;
                for (int i = 0; i < countExtraidea; i++)
                {
                    // Only the first picture is converted, when there is one.
                    if (extraideaList[i].PicList.Count > 0)
                        extraideaList[i].PicList[0].PicCdnUrl = MyConvert.ConvertCHTToCHS(extraideaList[i].PicList[0].PicCdnUrl);
                    // Both the name and the URL of every sub-link are converted.
                    int countSubchainList = extraideaList[i].SubchainList == null ? 0 : extraideaList[i].SubchainList.Count;
                    for (int l = 0; l < countSubchainList; l++)
                    {
                        extraideaList[i].SubchainList[l].Name = MyConvert.ConvertCHTToCHS(extraideaList[i].SubchainList[l].Name);
                        extraideaList[i].SubchainList[l].Url = MyConvert.ConvertCHTToCHS(extraideaList[i].SubchainList[l].Url);
                    }
                }
            }
            return extraideaList;
        }

        /// <summary>
        /// Unlike the list overload, extraidea must not be null, and only sub-link names are
        /// converted; the URLs stay as given.
        /// </summary>
        public static MExtraidea ConvertExtraidea(MExtraidea extraidea)
        {
            if (extraidea.PicList.Count > 0)
                extraidea.PicList[0].PicCdnUrl = MyConvert.ConvertCHTToCHS(extraidea.PicList[0].PicCdnUrl);
            int countSubchainList = extraidea.SubchainList == null ? 0 : extraidea.SubchainList.Count;
            for (int i = 0; i < countSubchainList; i++)
            {
                extraidea.SubchainList[i].Name = MyConvert.ConvertCHTToCHS(extraidea.SubchainList[i].Name);
            }
            return extraidea;
        }

        /// <summary>
        /// Each keyword is changed in place; its Cpc is also lower-cased, while the URLs are only
        /// converted.
        /// </summary>
        public static System.Collections.Generic.List<MKeyWord> ConvertKeyword(System.Collections.Generic.List<MKeyWord> keywordList)
        {
            if (keywordList != null)
            {
                int countKeyword = keywordList.Count;
                for (int i = 0; i < countKeyword; i++)
                {
                    // ToLower runs on the conversion result, so that result must not be null; e.g.
                    // "ABC" comes back as "abc" if the conversion leaves it otherwise unchanged.
                    keywordList[i].Cpc = MyConvert.ConvertCHTToCHS(keywordList[i].Cpc).ToLower();
                    keywordList[i].MobileVisitUrl = MyConvert.ConvertCHTToCHS(keywordList[i].MobileVisitUrl);
                    keywordList[i].VisitUrl = MyConvert.ConvertCHTToCHS(keywordList[i].VisitUrl);
                }
            }
            return keywordList;
        }

        /// <summary>
        /// This applies the same steps as ConvertKeyword to a single keyword; null is returned
        /// unchanged.
        /// </summary>
        public static MKeyWord ConvertKeyWord(MKeyWord keyword)
        {
            if (keyword != null)
            {
                keyword.Cpc = MyConvert.ConvertCHTToCHS(keyword.Cpc).ToLower();
                keyword.MobileVisitUrl = MyConvert.ConvertCHTToCHS(keyword.MobileVisitUrl);
                keyword.VisitUrl = MyConvert.ConvertCHTToCHS(keyword.VisitUrl);
            }
            return keyword;
        }

        /// <summary>
        /// Converts the title, both descriptions and both visit URLs; the show URLs are left as
        /// given.
        /// </summary>
        public static MIdea ConvertIdea(MIdea idea)
        {
            if (idea != null)
            {
                idea.Title = MyConvert.ConvertCHTToCHS(idea.Title);
                idea.Description1 = MyConvert.ConvertCHTToCHS(idea.Description1);
                idea.Description2 = MyConvert.ConvertCHTToCHS(idea.Description2);
                idea.MobileVisitUrl = MyConvert.ConvertCHTToCHS(idea.MobileVisitUrl);
                idea.VisitUrl = MyConvert.ConvertCHTToCHS(idea.VisitUrl);
            }
            return idea;
        }

        /// <summary>
        /// This is the list form of ConvertIdea, changing each idea in place; a null list returns
        /// null.
        /// </summary>
        public static System.Collections.Generic.List<MIdea> ConvertIdea(System.Collections.Generic.List<MIdea> ideaList)
        {
            if (ideaList != null)
            {
                int countIdea = ideaList.Count;
                for (int i = 0; i < countIdea; i++)
                {
                    ideaList[i].Title = MyConvert.ConvertCHTToCHS(ideaList[i].Title);
                    ideaList[i].Description1 = MyConvert.ConvertCHTToCHS(ideaList[i].Description1);
                    ideaList[i].Description2 = MyConvert.ConvertCHTToCHS(ideaList[i].Description2);
                    ideaList[i].MobileVisitUrl = MyConvert.ConvertCHTToCHS(ideaList[i].MobileVisitUrl);
                    ideaList[i].VisitUrl = MyConvert.ConvertCHTToCHS(ideaList[i].VisitUrl);
                }
            }
            return ideaList;
        }

        #endregion

        #endregion
    }
}
