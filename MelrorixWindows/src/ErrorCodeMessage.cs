/*
 * Turns a validation error code from the model's MelrorixEnum into the Chinese message shown to
 * the user. One switch returns a fixed literal for each listed case. Succeed and every code
 * without a case both give an empty string, so the text alone cannot tell success from an unlisted
 * code.
 */
using static RENNOTIA.Model.MelrorixEnum;

namespace Melrorix.Windows
{
    public class ErrorCodeMessage
    {
        public static string GetMessage(ErrorCode aErrorCode)
        {
            switch (aErrorCode)
            {
                // An empty string here means there is no message. The default branch at the end
                // returns the same value.
                case ErrorCode.Succeed:
                    return string.Empty;
                // The account and plan budget range errors share one message, which cites a budget
                // between 50 yuan and 1,000,000 yuan. These limits appear only in the text;
                // nothing here checks them.
                case ErrorCode.AccountBudgetRangeError:
                    return "预算取值不能小于50元或者大于100万元";
                // The message cites a maximum of 10 budget changes per day.
                case ErrorCode.AccountBudgetChangeTimesError:
                    return "预算每天修改次数不能超过10次";
                case ErrorCode.PlanNameIsNull:
                    return "推广计划名未填写";
                // The plan messages cite a limit of 100 plans and a name of at most 36 bytes; the
                // wording counts length in bytes, not characters.
                case ErrorCode.PlanNumOverFlow:
                    return "推广计划数目超过100";
                case ErrorCode.PlanNameRepeat:
                    return "推广计划名称重复";
                case ErrorCode.PlanNameLengthError:
                    return "推广计划名称长度超过36字节";
                case ErrorCode.PlanBudgetRangeError:
                    return "预算取值不能小于50元或者大于100万元";
                case ErrorCode.PlanBudgetFormatError:
                    return "推广出价格式填写错误";
                case ErrorCode.PlanNameIllegalCharacters:
                    return "推广计划名称包含非法字节";
                // The mobile bid ratio message gives the range 0.10 to 100.00. The next case
                // covers the number of decimal places.
                case ErrorCode.PlanMobilePriceRateRangeError:
                    return "移动出价比例需在0.10~100.00之间";
                case ErrorCode.PlanMobilePriceDigitalError:
                    return "移动出价比例小数位不正确";
                // The group cases mirror the plan ones: missing name, duplicate name within one
                // plan, bad length, maximum bid out of range, and illegal characters.
                case ErrorCode.GroupNameIsNull:
                    return "请填写推广组名称";
                case ErrorCode.GroupNameRepeat:
                    return "同一推广计划推广组名称重复";
                case ErrorCode.GroupNameLengthError:
                    return "推广组名称长度不对";
                case ErrorCode.GroupMaxPriceError:
                    return "推广组最大值出价范围错误";
                case ErrorCode.GroupNameIllegalCharacters:
                    return "推广组名称包含非法字节";
                // The idea cases follow, grouped by field: title, description 1 and 2, visit URL,
                // display URL and their mobile variants. Each covers empty, length,
                // domain-mismatch or validity errors.
                case ErrorCode.IdeaTitleIsNull:
                    return "推广创意标题不能为空";
                case ErrorCode.IdeaTitleRepeat:
                    return "推广创意同组内已有创意重复";
                case ErrorCode.IdeaTitleLengthError:
                    return "推广创意标题长度不符合要求";
                case ErrorCode.IdeaTitleIllegalCharacters:
                    return "推广创意标题包含非法字节";
                case ErrorCode.IdeaDescription1IsNull:
                    return "推广创意描述1不能为空";
                case ErrorCode.IdeaDescription1LengthError:
                    return "推广创意描述1长度不对";
                case ErrorCode.IdeaDescription2LengthError:
                    return "推广创意描述2内容长度不对";
                case ErrorCode.IdeaVisitUrlIsNull:
                    return "推广创意访问Url不能为空";
                case ErrorCode.IdeaVisitUrlLengthError:
                    return "推广创意访问Url长度不对";
                case ErrorCode.IdeaVisitUrlNotDamain:
                    return "推广创意访问Url与主域名不匹配";
                case ErrorCode.IdeaShowUrlLengthError:
                    return "推广创意显示URL长度不对";
                case ErrorCode.IdeaShowUrlNotDamain:
                    return "推广创意显示URL与主域名不匹配";
                case ErrorCode.IdeaMobileVisitUrlLengthError:
                    return "推广创意移动访问Url长度不对";
                case ErrorCode.IdeaMobileVisitUrlNotDomain:
                    return "推广创意移动访问Url与主域名不匹配";
                case ErrorCode.IdeaMobileShowUrlLengthError:
                    return "推广创意移动显示URL长度不对";
                case ErrorCode.IdeaMobileShowUrlNotDomain:
                    return "推广创意移动显示URL与主域名不匹配";
                case ErrorCode.IdeaMobileVisitURLIsNotValid:
                    return "推广创意移动访问URL无效";
                case ErrorCode.IdeaMobileShowURLIsNotValid:
                    return "推广创意移动显示URL无效";
                // Two cases report Chinese characters in a display URL, one for the default URL
                // and one for the mobile URL.
                case ErrorCode.IdeaShowURLHasChineseChar:
                    return "推广创意默认显示URL出现汉字";
                case ErrorCode.IdeaMobileShowURLHasChineseChar:
                    return "推广创意移动显示URL出现汉字";
                case ErrorCode.IdeaDescription1IllegalCharacters:
                    return "推广创意描述1包含非法字符";
                case ErrorCode.IdeaDescription2IllegalCharacters:
                    return "推广创意描述2包含非法字符";
                case ErrorCode.IdeaShowUrlIsNull:
                    return "推广创意显示Url不能为空";
                // The first message asks for a default keyword inside the wildcard. The three
                // field-specific ones say wildcards must come in pairs and must not be nested.
                case ErrorCode.IdeaWildCardHasNoWord:
                    return "请在通配符中填写默认关键词！";
                case ErrorCode.IdeaTitleWildCardError:
                    return "创意标题通配符必须成对出现，且不能嵌套。";
                case ErrorCode.IdeaDescription1WildCardError:
                    return "创意描述1通配符必须成对出现，且不能嵌套。";
                case ErrorCode.IdeaDescription2WildCardError:
                    return "创意描述2通配符必须成对出现，且不能嵌套。";
                case ErrorCode.IdeaShowURLllegalCharacters:
                    return "创意显示URL中含有特殊字符";
                case ErrorCode.IdeaVisitorURLllegalCharacters:
                    return "创意访问URL中含有特殊字符";
                case ErrorCode.IdeaVisitURLIsNotValid:
                    return "创意访问URL无效";
                case ErrorCode.IdeaShowURLIsNotValid:
                    return "创意显示URL无效";
                // These report length and character errors for the default keyword inside a
                // wildcard, one case per field: title, description 1 and description 2.
                case ErrorCode.IdeaTitleWildCardLengthError:
                    return "标题默认关键词超长";
                case ErrorCode.IdeaDescription1WildCardLengthError:
                    return "描述1默认关键词超长";
                case ErrorCode.IdeaDescription2WildCardLengthError:
                    return "描述2默认关键词超长";
                case ErrorCode.IdeaTitleWildCardlegalCharacters:
                    return "标题默认关键词含有特殊字符";
                case ErrorCode.IdeaDescription1WildCardlegalCharacters:
                    return "描述1默认关键词含有特殊字符";
                case ErrorCode.IdeaDescription2WildCardlegalCharacters:
                    return "描述2默认关键词含有特殊字符";
                // The keyword cases cover an empty keyword, a duplicate within a group, length,
                // bid, illegal characters, a URL off the main domain, a negative keyword, and
                // invalid, missing or overlong URLs.
                case ErrorCode.KeywordCpcIsNull:
                    return "关键词不能为空";
                case ErrorCode.KeywordCpcRepeat:
                    return "同一推广组关键词相同";
                case ErrorCode.KeywordCpcLengthError:
                    return "关键词长度不对";
                case ErrorCode.KeywordPriceError:
                    return "关键词出价错误";
                case ErrorCode.KeywordCpcIllegalCharacters:
                    return "关键词中包含非法字符";
                case ErrorCode.KeywordVisitUrlNotDamain:
                    return "关键词访问Url与主域名不匹配";
                case ErrorCode.KeywordMobileVisitUrlNotDomain:
                    return "关键词移动访问Url与主域名不匹配";
                case ErrorCode.KeywordNegwords:
                    return "关键词为否定关键词";
                case ErrorCode.KeywordVisitUrlIsNotValid:
                    return "关键词访问Url无效";
                case ErrorCode.KeywordMobileVisitUrlIsNotValid:
                    return "关键词移动访问Url无效";
                case ErrorCode.KeywordVisitUrlLengthError:
                    return "关键词访问Url长度不对";
                case ErrorCode.KeywordMobileVisitUrlNull:
                    return "关键词移动访问Url不能为空";
                case ErrorCode.KeywordMobileVisitUrlLengthError:
                    return "关键词移动访问Url长度不对";
                // The extra-idea limits cited are one PC crown and one mobile crown per group. A
                // mobile extra idea needs a picture or a sub-link; a PC one needs at least 3
                // sub-links and a mobile one at least 1.
                case ErrorCode.PCExtraideaExistMoreThanOne:
                    return"每个推广组下最多只能有1条计算机皇冠";
                case ErrorCode.MobileExtraideaExistMoreThanOne:
                    return"每个推广组下最多只能有1条移动皇冠";
                case ErrorCode.ExtraideaEitherPicOrSubchain:
                    return "移动附加创意的子链和图片请至少添加1个";
                case ErrorCode.ExtraideaSubchainIsNull:
                    return "计算机附加创意的子链一、二、三名称均不能为空";
                case ErrorCode.ExtraideaExceedMaxInGrp:
                    return "每一个推广组下最多添加一个计算机附加创意和一个移动附加创意";
                case ErrorCode.ExtraideaPcSubchainExceedMin:
                    return "计算机附加创意请至少输入3条子链";
                case ErrorCode.ExtraideaMobileSubchainExceedMin:
                    return "移动附加创意请至少输入1条子链";
                case ErrorCode.ExtraideaSubchainIncomplete:
                    return "请将子链补充完整";
                // A picture and its picture URL must be given together; each missing half has its
                // own message.
                case ErrorCode.ExtraideaHasPicNoUrl:
                    return "您已填写图片，请补充图片访问URL";
                case ErrorCode.ExtraideaHasUrlNoPic:
                    return "您已填写了图片访问URL，请补充图片";
                case ErrorCode.ExtraideaSubchainNameIsNull:
                    return "附加创意子链名称不能为空";
                // The sub-link cases cover the name, rank order, URL presence, special characters,
                // URL length, validity and domain match.
                case ErrorCode.ExtraideaSubchainNameDuplicate:
                    return "子链名称相同";
                case ErrorCode.ExtraideaSubchainRankNull:
                    return "附加创意子链rank字段为空";
                case ErrorCode.ExtraideaSubchainRankInvalide:
                    return "附加创意子链rank顺序错误";
                case ErrorCode.ExtraideaSubchainUrlBlank:
                    return "附加创意子链访问URL为空";
                case ErrorCode.ExtraideaSubchainUrlIllegalChar:
                    return "子链的URL中含有特殊字符";
                case ErrorCode.ExtraideaSubchainOutLen:
                    return "子链访问URL超长";
                case ErrorCode.ExtraideaSubchainUrlInvalid:
                    return "子链访问URL无效";
                case ErrorCode.ExtraideaSubchainUrlDomainInvalid:
                    return "子链访问url的主域名与推广主域名不一致";
                case ErrorCode.ExtraideaPicUrlDomainInvalid:
                    return "图片访问url和推广主域名不一致";
                case ErrorCode.ExtraideaPicUrlIllegalChar:
                    return "附加创意图片访问URL有特殊字符";
                case ErrorCode.ExtraideaPicUrlOutLen:
                    return "附加创意图片访问URL超长";
                case ErrorCode.ExtraideaPicUrlInvalid:
                    return "附加创意图片访问URL无效";
                // The byte limits cited are at least 8 bytes for a lone mobile sub-link, at most
                // 16 for each sub-link name, 44 for all PC names together, and 32 for all mobile
                // names together.
                case ErrorCode.ExtraideaSubchainUrlSingleMinLenInvalid:
                    return "移动附加创意子链只填一个时长度不能小于8个字节";
                case ErrorCode.ExtraideaSubchainNameExceedMaxLenInvalid:
                    return "附加创意单个子链名称长度不能大于16个字节";
                case ErrorCode.ExtraideaSubchainNameIllegalChar:
                    return "附加创意子链名称存在非法字符";
                case ErrorCode.ExtraideaPcSubchainNameExceedMaxLen:
                    return "计算机文字子链名称的总字节数超过最大限制44个字节";
                case ErrorCode.ExtraideaMobileSubchainNameExceedMaxLen:
                    return "移动附加创意文字子链名称的总字节数超过最大限制32个字节";
                case ErrorCode.ExtraideaPicInvalidFormat:
                    return "图片格式错误";
                // The picture file limits cited are 55 KB and exactly 128 by 128 pixels. The last
                // case covers a picture address that cannot be found.
                case ErrorCode.ExtraideaPicExceed55KB:
                    return "图片大小超过55k";
                case ErrorCode.ExtraideaPicInvalidPixel:
                    return "图片尺寸不等于128*128像素";
                case ErrorCode.ExtraideaPicSourceNotExist:
                    return "输入的图片地址不正确";
                // Leaving the switch here falls through to the empty string returned below.
                default:
                    break;
            }
            return string.Empty;
        }
    }
}
