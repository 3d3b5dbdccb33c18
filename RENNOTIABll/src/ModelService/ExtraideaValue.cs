/*
 * Checks an MExtraidea against rules on its SubchainList entries (ranks, names, URLs, domains,
 * byte lengths) and on its first picture (file size, 128 × 128 pixels), returning the first
 * failing MelrorixEnum.ErrorCode or Succeed. Several helpers turn status, device type, validity
 * and pause values into display strings. CompleteChainAndPic pads the sub-chain and picture lists
 * and sorts the sub-chains by rank. GetTag and UpdateTag derive the idea's OnlineType tag from
 * per-field ColumnState flags, and UpdateTag first recomputes those flags from backup values.
 * CopyPropertiesRecursive copies same-named properties between objects by reflection. All members
 * are static and keep no state; the padding and tag methods change the MExtraidea passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using RENNOTIA.Model;
using RENNOTIA.DalSqlite;
using RENNOTIA.Log;
using RENNOTIA.Common;
using RENNOTIA.BizConst.utils.charprocess;
using System.Drawing;
using System.IO;
using Melrorix.Language;

namespace RENNOTIA.Bll.ModelService
{
    /// <summary>
    /// 推广想法域模型值服务
    /// </summary>
    public class ExtraideaValue
    {
        /// <summary>
        /// 推广想法非法校验
        /// </summary>
        /// <param name="extraidea">推广想法</param>
        /// <param name="domainUrls">推广域名</param>
        /// <param name="picIsAbsolutePath">判断物理图片路径是否合法</param>
        /// <returns>错误枚举：若成功返回EnumErrCode.SUCCESS</returns>
        public static MelrorixEnum.ErrorCode Validate(MExtraidea extraidea, string[] domainUrls, params bool[] picIsAbsolutePath)
        {
            //转发计算机子链基础校验
            if (extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Pc && extraidea.SubchainList == null)
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainIsNull;
            }
            // Ranks 1, 2 and 3 must each occur exactly once. The SingleOrDefault lookups below
            // rely on this: with a missing rank they would return null, and with a repeated rank
            // they would throw.
            if (extraidea.SubchainList.Count(r => r.Rank == 1) != 1
                || extraidea.SubchainList.Count(r => r.Rank == 2) != 1
                || extraidea.SubchainList.Count(r => r.Rank == 3) != 1)
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainRankInvalide;
            }

            // Names of the first three ranks. Only the PC check below uses them; the mobile branch
            // looks rank 1 up again.
            string name = extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 1).Name;
            string name1 = extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 2).Name;
            string name2 = extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 3).Name;
            if (extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Pc)
            {
                // A PC idea needs all three leading names, while the later ranks may stay empty.
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(name1) || string.IsNullOrEmpty(name2))
                {
                    return MelrorixEnum.ErrorCode.ExtraideaPcSubchainExceedMin;
                }
            }
            //移动子链、子链子链名称
            if (extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Mobile)
            {
                // A mobile idea passes when it has either a rank-1 name or a first picture. This
                // reads PicList[0], so PicList must hold at least one entry here.
                if ((String.IsNullOrEmpty(extraidea.SubchainList.Cast<MExtraideaSubchain>().SingleOrDefault(sc => sc.Rank == 1).Name))
                    && String.IsNullOrEmpty(extraidea.PicList[0].Pic))
                {
                    return MelrorixEnum.ErrorCode.ExtraideaMobileSubchainExceedMin;
                }           
            }
            ////检查子链名称和ULR数量，名称必须只要有一个，URL必须和名称一一对应      
            if (extraidea.SubchainList.Count(m => !(string.IsNullOrEmpty(m.Name))) != extraidea.SubchainList.Count(m => !(string.IsNullOrEmpty(m.Url))))
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainIncomplete;
            }       
            //检查子链子链图片参数
            if (extraidea.PicList.Count > 0 && !string.IsNullOrEmpty(extraidea.PicList[0].Pic) && string.IsNullOrEmpty(extraidea.PicList[0].PicUrl))
            {
                return MelrorixEnum.ErrorCode.ExtraideaHasPicNoUrl;
            }
            //检查子链子链图片推广域名参数
            if (extraidea.PicList.Count > 0 && string.IsNullOrEmpty(extraidea.PicList[0].Pic) && !string.IsNullOrEmpty(extraidea.PicList[0].PicUrl))
            {
                return MelrorixEnum.ErrorCode.ExtraideaHasUrlNoPic;
            }
            ////校验重复子链
            if (extraidea.SubchainList.Select(m => m.Name == null ? "" : m.Name.ToLower()).Where(n => !string.IsNullOrEmpty(n)).Distinct().Count()
                                                    + extraidea.SubchainList.Count(m => string.IsNullOrEmpty(m.Name)) < 5)
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainNameDuplicate;
            }
            ////检查子链rank
            if (extraidea.SubchainList.Select(m => m.Rank).Distinct().Count() < 5)
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainRankInvalide;
            }
            ////检查子链子链URL格式合法性
            if (extraidea.SubchainList.Count(m => Encoding.Default.GetBytes(m.Url ?? "").Length > 1024) > 0)
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainOutLen;
            }
            ////检查子链子链URL域名合法性
            var chainNum = extraidea.SubchainList.Count(m => !string.IsNullOrEmpty(m.Name));
            extraidea.SubchainList.Count(m => !string.IsNullOrEmpty(BizUrlUtils.validateDomain(m.Url)));
            var chainNum2 = extraidea.SubchainList.Count(m =>
                        !string.IsNullOrEmpty(m.Name) && !string.IsNullOrEmpty(BizUrlUtils.validateDomain(m.Url)));
            if (chainNum != chainNum2)
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainUrlInvalid;
            }
            //检查图片URL域名合法性
            if (extraidea.PicList.Count > 0 && !string.IsNullOrEmpty(extraidea.PicList[0].Pic) && string.IsNullOrEmpty(BizUrlUtils.validateDomain(extraidea.PicList[0].PicUrl)))
            {
                return MelrorixEnum.ErrorCode.ExtraideaPicUrlInvalid;
            }
            ////检查子链子链URL域名合法性
            if (extraidea.SubchainList.Count(m => !string.IsNullOrEmpty(m.Url) && domainUrls.ToList().Count(url =>
                        !string.IsNullOrEmpty(BizUrlUtils.getMainDomain(m.Url))
                            && url.Contains(BizUrlUtils.getMainDomain(m.Url))) == 0) > 0)
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainUrlDomainInvalid;
            }

            //检查图片URL域名合法性
            if (extraidea.PicList.Count(m => !string.IsNullOrEmpty(m.PicUrl) && domainUrls.ToList().Count(url =>
                        !string.IsNullOrEmpty(BizUrlUtils.getMainDomain(m.PicUrl))
                            && url.Contains(BizUrlUtils.getMainDomain(m.PicUrl))) == 0) > 0)
            {
                return MelrorixEnum.ErrorCode.ExtraideaPicUrlDomainInvalid;
            }

            //检查子链图片URL的域名格式合法性
            if (extraidea.PicList.Count > 0)
            {
                // The limit is measured on the string validateDomain returns for the first PicUrl,
                // not on PicUrl itself. A null result counts as zero bytes.
                if (Encoding.Default.GetBytes(BizUrlUtils.validateDomain(extraidea.PicList[0].PicUrl ?? "") ?? "").Length > 1024)
                {
                    return MelrorixEnum.ErrorCode.ExtraideaPicUrlOutLen;
                }
            }

            //新增子链和子链子链名称长度需限制校验
            #region 新增子链和子链子链名称长度需限制校验
            //如果移动的子链子链只有一个，长度不能少于8字节
            if (extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Mobile)
            {
                // With exactly one named entry, that name must be at least 8 bytes. Empty names
                // are 0 bytes, so only the named entry can satisfy the count below.
                if (extraidea.SubchainList.Count(m => !String.IsNullOrEmpty(m.Name)) == 1)
                {
                    if (extraidea.SubchainList.Count(m => Encoding.Default.GetBytes(m.Name ?? "").Length >= 8) == 0)
                    {
                        return MelrorixEnum.ErrorCode.ExtraideaSubchainUrlSingleMinLenInvalid;
                    }
                }
            }
            //子链名称不超过16字节
            if (extraidea.SubchainList.Count(m => Encoding.Default.GetBytes(m.Name ?? "").Length > 16) > 0)
            {
                return MelrorixEnum.ErrorCode.ExtraideaSubchainNameExceedMaxLenInvalid;
            }
            //计算机子链，子链名称总长度不能大于44字节
            if (extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Pc)
            {
                // The sum runs over all entries, and empty or null names add zero.
                if (extraidea.SubchainList.Select(m => Encoding.Default.GetBytes(m.Name ?? "").Length).Sum() > 44)
                {
                    return MelrorixEnum.ErrorCode.ExtraideaPcSubchainNameExceedMaxLen;
                }
            }
            //移动子链，不指定子链和子链子链时，子链子链总长度不能大于32字节
            if (extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Mobile)
            {
                // The 32-byte total applies only when more than one name is set. A single name is
                // bounded by the 8-byte and 16-byte rules above.
                if(extraidea.SubchainList.Count(m => Encoding.Default.GetBytes(m.Name ?? "").Length > 0) > 1)
                {
                    if (extraidea.SubchainList.Select(m => Encoding.Default.GetBytes(m.Name ?? "").Length).Sum() > 32)
                    {
                        return MelrorixEnum.ErrorCode.ExtraideaMobileSubchainNameExceedMaxLen;
                    }
                }
            }
            //检查物理图片格式大小
            if (extraidea.PicList != null && extraidea.PicList.Count > 0 && !string.IsNullOrEmpty(extraidea.PicList[0].Pic))
            {
                Image image = null;
                try
                {
                    // When the first picIsAbsolutePath flag is passed and true, Pic is a full file
                    // path and its existence is checked here. Otherwise Pic is resolved through
                    // BAccount.getLocalPath, and a missing file surfaces as an exception from
                    // FileInfo.Length below.
                    if (picIsAbsolutePath.Length > 0 && picIsAbsolutePath[0] && !File.Exists(extraidea.PicList[0].Pic))
                    {
                        return MelrorixEnum.ErrorCode.ExtraideaPicSourceNotExist;
                    }
                    // Both the size check and the image load use filePath. The size limit below,
                    // 56320 bytes, equals 55 × 1024, so a file of exactly 56320 bytes passes.
                    string filePath = picIsAbsolutePath.Length > 0 && picIsAbsolutePath[0] ? extraidea.PicList[0].Pic : BAccount.getLocalPath(extraidea.PicList[0].Pic);
                    //文件大小不能超过55KB
                    if (new FileInfo(filePath).Length > 56320L)
                    {
                        return MelrorixEnum.ErrorCode.ExtraideaPicExceed55KB;
                    }
                    //图片类型校验
                    if (extraidea.PicList[0].PicTag != MelrorixEnum.ColumnState.UnChanged)// 只有图片修改过才需要判断大小
                    {
                        //加载图片
                        image = Image.FromFile(filePath);
                        // PC and mobile both require exactly 128 × 128 pixels, and other device
                        // types skip the dimension check. A picture whose PicTag is UnChanged is
                        // never loaded, so only its byte size is checked.
                        if ((extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Pc && (image.Height != 128 || image.Width != 128)) || 
                            (extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Mobile && (image.Height != 128 || image.Width != 128)))
                        {
                            return MelrorixEnum.ErrorCode.ExtraideaPicInvalidPixel;
                        }
                    }
                }
                catch (Exception)
                { 
                    // Any exception in the block is reported as an invalid format. Examples
                    // include a missing file behind a resolved relative Pic, or an image that
                    // Image.FromFile cannot read.
                    return MelrorixEnum.ErrorCode.ExtraideaPicInvalidFormat; 
                }
                finally
                {
                    // finally also runs on each return inside try, so the loaded image is disposed
                    // on the pixel-error path as well.
                    if (image != null)
                    {
                        //释放资源，否则移动和文件操作会出现无权限或无法访问的情况
                        image.Dispose();
                    }
                }
            }
            #endregion

            // Reached only when every check passes. Checks run in the order above, and the first
            // failure decides the returned code.
            return MelrorixEnum.ErrorCode.Succeed;
        }

        #region 状态管理
        /// <summary>
        /// 设置推广状态
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string StatusStr(MelrorixEnum.OnlineType tag, int status)
        {
            // A locally added idea shows the local-new label whatever its status. Every other tag
            // falls through to the status mapping.
            if ((int)MelrorixEnum.OnlineType.Add == (int)tag)//本地新增
            {
                return AppSetting.LocalNew;
            }
            else
            {
                // Unknown status codes give an empty string.
                switch (status)
                {
                    case (int)MelrorixEnum.StatusAll.ExtraideaSubchainAuditFailed://待审核
                        return AppSetting.Status51String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaSubchainAuditting://审核通过
                        return AppSetting.Status52String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaSubchainNormal://审核不通过
                        return AppSetting.Status53String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaPicAuditFailed://等待激活
                        return AppSetting.Status61String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaPicAuditting://正在激活
                        return AppSetting.Status62String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaPicNormal://等待激活失败
                        return AppSetting.Status63String;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same status-to-label mapping as StatusStr but without the local-new case, so an unknown
        /// status also yields an empty string.
        /// </summary>
        public static string ShadowStatusStr(int status)
        {            
                switch (status)
                {
                    case (int)MelrorixEnum.StatusAll.ExtraideaSubchainAuditFailed://待审核
                        return AppSetting.Status51String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaSubchainAuditting://审核通过
                        return AppSetting.Status52String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaSubchainNormal://审核不通过
                        return AppSetting.Status53String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaPicAuditFailed://等待激活
                        return AppSetting.Status61String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaPicAuditting://正在激活
                        return AppSetting.Status62String;
                    case (int)MelrorixEnum.StatusAll.ExtraideaPicNormal://等待激活失败
                        return AppSetting.Status63String;
                    default:
                        return string.Empty;
                }
            
        }

        /// <summary>
        /// 设置终端状态
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public static string DeviceTypeStr(int deviceType)
        {
            // Only Mobile is mapped explicitly, so PC and any unknown value both display as "计算机".
            switch (deviceType)
            {
                case (int)MelrorixEnum.DeviceType.Mobile:
                    return "移动";
                default:
                    return "计算机";
            }
        }

        /// <summary>
        /// 设置推广状态
        /// </summary>
        /// <param name="validity"></param>
        /// <returns></returns>
        public static string ExtraideaValidityStr(int validity)
        {
            // AllValidity shares the default branch, so an unrecognised validity value displays as
            // "全部有效".
            switch (validity)
            {
                case (int)MelrorixEnum.ExtraideaValidity.SubchainValidity:
                    return "仅文字子链有效";
                case (int)MelrorixEnum.ExtraideaValidity.InValidity:
                    return "全部无效";
                case (int)MelrorixEnum.ExtraideaValidity.PicValidity:
                    return "仅图片有效";
                case (int)MelrorixEnum.ExtraideaValidity.AllValidity:
                default:
                    return "全部有效";
            }
        }

        public static string PauseStr(bool pause)
        {
            if (pause == false)
            {
                return AppSetting.IdeaPauseFalseString;
            }
            return AppSetting.IdeaPauseTrueString;
        }

        #endregion

        #region 标签管理
        /// <summary>
        /// 更新Tag状态
        /// </summary>
        /// <param name="extraidea"></param>
        public static void GetTag(MExtraidea extraidea)
        {
            // Ideas tagged Add or Delete keep their tag, and any other tag is recomputed from the
            // field change flags.
            if (extraidea.Tag != MelrorixEnum.OnlineType.Add && extraidea.Tag != MelrorixEnum.OnlineType.Delete)
            {
                // Any Changed flag among PauseTag, the first picture's PicTag and PicUrlTag, and
                // the NameTag or UrlTag of ranks 1 to 4 marks the idea Update. Rank 5 is consulted
                // only for PC ideas because && short-circuits, so a mobile idea may lack rank 5.
                // Ranks 1 to 4 and PicList[0] are dereferenced unconditionally and must exist.
                if (extraidea.PauseTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.PicList[0].PicTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.PicList[0].PicUrlTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 1).NameTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 1).UrlTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 2).NameTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 2).UrlTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 3).NameTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 3).UrlTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 4).NameTag == MelrorixEnum.ColumnState.Changed ||
                    extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 4).UrlTag == MelrorixEnum.ColumnState.Changed ||
                    (extraidea.DeviceType == (int)MelrorixEnum.DeviceType.Pc && (extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 5).NameTag == MelrorixEnum.ColumnState.Changed ||
                        extraidea.SubchainList.SingleOrDefault(sc => sc.Rank == 5).UrlTag == MelrorixEnum.ColumnState.Changed)))
                {
                    extraidea.Tag = MelrorixEnum.OnlineType.Update;
                    return;
                }
                else
                {
                    // With no change flag set, the idea returns to Default, which also clears an
                    // earlier Update.
                    extraidea.Tag = MelrorixEnum.OnlineType.Default;
                    return;
                }
            }
        }

        /// <summary>
        /// 补全子链和子链子链
        /// </summary>
        /// <param name="extraidea">需要补全的推广想法</param>
        /// <returns>补全后的推广想法</returns>
        public static MExtraidea CompleteChainAndPic(MExtraidea extraidea)
        {
            // A null idea is returned unchanged.
            if (extraidea == null)
            {
                return extraidea;
            }

            if (extraidea.SubchainList == null)
            {
                extraidea.SubchainList = new List<MExtraideaSubchain>();
            }
            // Appends empty entries up to MExtraidea.PC_CHAIN_COUNT and ranks each new one by its
            // list position. With three existing entries, the first appended gets rank 4. This
            // expects the existing entries to already hold ranks 1 to Count.
            for (int i = extraidea.SubchainList.Count; i < MExtraidea.PC_CHAIN_COUNT; i++)
            {
                MExtraideaSubchain newSc = new MExtraideaSubchain();
                newSc.Extraideauuid = extraidea.Extraideauuid;
                newSc.Rank = i + 1;
                newSc.Name = "";
                newSc.Url = "";
                extraidea.SubchainList.Add(newSc);
            }

            // The entries are copied into a new List and sorted by ascending rank, so SubchainList
            // is replaced by a different list instance. A caller holding the old list sees neither
            // the new order nor later additions.
            List<MExtraideaSubchain> sublinkList = new List<MExtraideaSubchain>();
            foreach (MExtraideaSubchain sublink in extraidea.SubchainList)
            {
                sublinkList.Add(sublink);
            }
            sublinkList.Sort((x, y) => x.Rank - y.Rank);
            extraidea.SubchainList = sublinkList;

            if (extraidea.PicList == null)
            {
                extraidea.PicList = new List<MExtraideaPic>();
            }
            // Pads PicList up to MExtraidea.PC_PIC_COUNT with pictures whose Pic, PicUrl and
            // PicCdnUrl are empty strings. Existing pictures are left as they are.
            for (int i = extraidea.PicList.Count; i < MExtraidea.PC_PIC_COUNT; i++)
            {
                MExtraideaPic newSublink = new MExtraideaPic();
                newSublink.Extraideauuid = extraidea.Extraideauuid;
                newSublink.Pic = "";
                newSublink.PicUrl = "";
                newSublink.PicCdnUrl = "";
                extraidea.PicList.Add(newSublink);
            }
            // The instance passed in is returned, changed in place.
            return extraidea;
        }

        /// <summary>
        /// Copies properties by name using reflection. A property type outside the System namespace
        /// and outside MelrorixEnum, and not an array, gets a fresh instance from its parameterless
        /// constructor and is filled recursively. All other properties, including List instances,
        /// are assigned by reference. A null source fills the destination with default values.
        /// </summary>
        public static void CopyPropertiesRecursive(object source, object destination)
        {
            // The destination's runtime type decides which properties are written, and every
            // public property of it is set, so each needs a setter. The source only supplies
            // values for properties of the same name.
            Type type = destination.GetType();
            Type sourceType = null;
            if (source != null)
            {
                sourceType = source.GetType();
            }

            // 得到实例d的所有属性
            var properties = type.GetProperties();
            foreach (var pInfo in properties)
            {
                // 得到类型
                var pType = pInfo.PropertyType;
                // Starts from the type's default: a zeroed value for value types and null
                // otherwise. This default stays when source is null or has no property of that
                // name.
                object value = pType.IsValueType ? Activator.CreateInstance(pType) : null;
                // 得到属性s的值，并赋值给p
                System.Reflection.PropertyInfo sInfo = null;
                if (source != null)
                {
                    sInfo = sourceType.GetProperty(pInfo.Name);
                    if (sInfo != null)
                    {
                        value = sInfo.GetValue(source, null);
                    }
                }


                // The type's full name decides the branch. Types under any namespace starting with
                // "System" (strings, Lists, primitives) and MelrorixEnum's nested types, whose
                // names begin with that prefix, are assigned directly.
                var isPrimitive = !pType.ToString().StartsWith("System") && !pType.ToString().StartsWith("RENNOTIA.Model.MelrorixEnum");
                if (isPrimitive && (!pType.IsArray))
                {
                    // 在 " pType " 定义一个无参数构造函数。
                    var ci = pType.GetConstructor(Type.EmptyTypes);
                    // Each such property gets a new instance even when the source value is null,
                    // so the destination never holds null there. The property type needs a public
                    // parameterless constructor.
                    var item = ci.Invoke(null);
                    pInfo.SetValue(destination, item, null);

                    // The recursion copies from the source's nested value into the new instance. A
                    // null nested value leaves the instance with defaults.
                    CopyPropertiesRecursive(value, item);
                }
                else
                {
                    // 给p赋值
                    pInfo.SetValue(destination, value, null);
                    // 得到p的值
                    var pvalue = pInfo.GetValue(destination, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// 更新子链/子链子链的标签状态
        /// </summary>
        /// <param name="m"></param>
        public static void UpdateTag(ref MExtraidea m)
        {
            // Recomputes the field tags from the backup values. A null Name, Url, Pic or PicUrl
            // keeps its previous tag; a null backup (a sub-link or picture the download padded
            // empty) counts as empty.
            bool unchange = true;
            // Name and Url are compared with their backups using string Equals, which is ordinal
            // and case-sensitive. Example: Name "abc" with a null NameBackup is compared with ""
            // and becomes Changed.
            foreach (var item in m.SubchainList)
            {
                if (item.Name != null)
                {
                    item.NameTag = item.Name.Equals(item.NameBackup ?? "") ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                }
                if (item.Url != null)
                {
                    item.UrlTag = item.Url.Equals(item.UrlBackup ?? "") ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                }
                // unchange drops to false as soon as any tag is Changed. This includes tags kept
                // from before because the current value was null.
                unchange = unchange && (item.NameTag == MelrorixEnum.ColumnState.UnChanged);
                unchange = unchange && (item.UrlTag == MelrorixEnum.ColumnState.UnChanged);
            }           
            // Pictures follow the same rule as the sub-chain entries, applied to every picture in
            // PicList.
            foreach (var item in m.PicList)
            {
                if (item.Pic != null)
                {
                    item.PicTag = item.Pic.Equals(item.PicBackup ?? "") ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                }
                if (item.PicUrl != null)
                {
                    item.PicUrlTag = item.PicUrl.Equals(item.PicUrlBackup ?? "") ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                }                  
                unchange = unchange && (item.PicTag == MelrorixEnum.ColumnState.UnChanged);
                unchange = unchange && (item.PicUrlTag == MelrorixEnum.ColumnState.UnChanged);
            }
          
            // Unlike GetTag, this overwrites any previous Tag, including Add and Delete, and does
            // not consider PauseTag.
            if (unchange)
            {
                m.Tag = MelrorixEnum.OnlineType.Default;
            }
            else
            {
                m.Tag = MelrorixEnum.OnlineType.Update;
            }

        }
    }
}
