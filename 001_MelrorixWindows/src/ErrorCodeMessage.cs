using static RENNOTIA.Model.MelrorixEnum;

namespace Melrorix.Windows
{
    /// <summary>
    /// Maps validation error codes to user-facing messages. The hundreds digit gives the area: 1xx
    /// budget, 2xx plan, 3xx group, 4xx ad text and URLs, 5xx keywords and 55x crown limits, and
    /// 6xx add-ons with their sublinks and images.
    /// </summary>
    public class ErrorCodeMessage
    {
        /// <summary>
        /// Returns an empty string both for code 0 and for any code without a case. Callers
        /// therefore cannot tell success from an unmapped error by the text alone; compare the code
        /// itself.
        /// </summary>
        public static string GetMessage(ErrorCode aErrorCode)
        {
            switch (aErrorCode)
            {
                case ErrorCode.ErrorCode0:
                    return string.Empty;
                // Code 101 (budget change) and code 205 (plan budget) share the same 50 yuan to
                // 1,000,000 yuan range text. Edit both together to keep them consistent.
                case ErrorCode.ErrorCode101:
                    return "预算取值不能小于50元或者大于100万元";
                case ErrorCode.ErrorCode120:
                    return "预算每天修改次数不能超过10次";
                case ErrorCode.ErrorCode201:
                    return "推广计划名未填写";
                case ErrorCode.ErrorCode202:
                    return "推广计划数目超过100";
                case ErrorCode.ErrorCode203:
                    return "推广计划名称重复";
                // Name length limits are given in bytes, not characters. A multi-byte Chinese
                // character counts as more than one toward the 36-byte limit.
                case ErrorCode.ErrorCode204:
                    return "推广计划名称长度超过36字节";
                case ErrorCode.ErrorCode205:
                    return "预算取值不能小于50元或者大于100万元";
                case ErrorCode.ErrorCode206:
                    return "推广出价格式填写错误";
                case ErrorCode.ErrorCode207:
                    return "推广计划名称包含非法字节";
                case ErrorCode.ErrorCode208:
                    return "移动出价比例需在0.10~100.00之间";
                case ErrorCode.ErrorCode209:
                    return "移动出价比例小数位不正确";
                case ErrorCode.ErrorCode301:
                    return "请填写推广组名称";
                case ErrorCode.ErrorCode302:
                    return "同一推广计划推广组名称重复";
                case ErrorCode.ErrorCode303:
                    return "推广组名称长度不对";
                case ErrorCode.ErrorCode304:
                    return "推广组最大值出价范围错误";
                case ErrorCode.ErrorCode305:
                    return "推广组名称包含非法字节";
                case ErrorCode.ErrorCode401:
                    return "推广创意标题不能为空";
                case ErrorCode.ErrorCode402:
                    return "推广创意同组内已有创意重复";
                case ErrorCode.ErrorCode403:
                    return "推广创意标题长度不符合要求";
                // The cases are not in numeric order; 415 sits among the 40x title codes. Check
                // the whole switch for an existing code before adding one, because a duplicate
                // case label will not compile.
                case ErrorCode.ErrorCode415:
                    return "推广创意标题包含非法字节";
                case ErrorCode.ErrorCode405:
                    return "推广创意描述1不能为空";
                case ErrorCode.ErrorCode406:
                    return "推广创意描述1长度不对";
                case ErrorCode.ErrorCode408:
                    return "推广创意描述2内容长度不对";
                case ErrorCode.ErrorCode410:
                    return "推广创意访问Url不能为空";
                case ErrorCode.ErrorCode412:
                    return "推广创意访问Url长度不对";
                case ErrorCode.ErrorCode411:
                    return "推广创意访问Url与主域名不匹配";
                case ErrorCode.ErrorCode413:
                    return "推广创意显示URL长度不对";
                case ErrorCode.ErrorCode414:
                    return "推广创意显示URL与主域名不匹配";
                case ErrorCode.ErrorCode439:
                    return "推广创意移动访问Url长度不对";
                case ErrorCode.ErrorCode438:
                    return "推广创意移动访问Url与主域名不匹配";
                case ErrorCode.ErrorCode440:
                    return "推广创意移动显示URL长度不对";
                case ErrorCode.ErrorCode441:
                    return "推广创意移动显示URL与主域名不匹配";
                case ErrorCode.ErrorCode436:
                    return "推广创意移动访问URL无效";
                case ErrorCode.ErrorCode442:
                    return "推广创意移动显示URL无效";
                case ErrorCode.ErrorCode443:
                    return "推广创意默认显示URL出现汉字";
                case ErrorCode.ErrorCode444:
                    return "推广创意移动显示URL出现汉字";
                case ErrorCode.ErrorCode416:
                    return "推广创意描述1包含非法字符";
                case ErrorCode.ErrorCode417:
                    return "推广创意描述2包含非法字符";
                case ErrorCode.ErrorCode421:
                    return "推广创意显示Url不能为空";
                // Codes 418 to 420 and 426 to 432 cover wildcard default keywords in the title and
                // in descriptions 1 and 2. Each of the three fields has its own code.
                case ErrorCode.ErrorCode426:
                    return "请在通配符中填写默认关键词！";
                case ErrorCode.ErrorCode418:
                    return "创意标题通配符必须成对出现，且不能嵌套。";
                case ErrorCode.ErrorCode419:
                    return "创意描述1通配符必须成对出现，且不能嵌套。";
                case ErrorCode.ErrorCode420:
                    return "创意描述2通配符必须成对出现，且不能嵌套。";
                case ErrorCode.ErrorCode423:
                    return "创意显示URL中含有特殊字符";
                case ErrorCode.ErrorCode422:
                    return "创意访问URL中含有特殊字符";
                case ErrorCode.ErrorCode424:
                    return "创意访问URL无效";
                case ErrorCode.ErrorCode425:
                    return "创意显示URL无效";
                case ErrorCode.ErrorCode427:
                    return "标题默认关键词超长";
                case ErrorCode.ErrorCode428:
                    return "描述1默认关键词超长";
                case ErrorCode.ErrorCode429:
                    return "描述2默认关键词超长";
                case ErrorCode.ErrorCode430:
                    return "标题默认关键词含有特殊字符";
                case ErrorCode.ErrorCode431:
                    return "描述1默认关键词含有特殊字符";
                case ErrorCode.ErrorCode432:
                    return "描述2默认关键词含有特殊字符";
                case ErrorCode.ErrorCode501:
                    return "关键词不能为空";
                case ErrorCode.ErrorCode502:
                    return "同一推广组关键词相同";
                case ErrorCode.ErrorCode503:
                    return "关键词长度不对";
                case ErrorCode.ErrorCode504:
                    return "关键词出价错误";
                case ErrorCode.ErrorCode505:
                    return "关键词中包含非法字符";
                case ErrorCode.ErrorCode506:
                    return "关键词访问Url与主域名不匹配";
                case ErrorCode.ErrorCode521:
                    return "关键词移动访问Url与主域名不匹配";
                case ErrorCode.ErrorCode507:
                    return "关键词为否定关键词";
                case ErrorCode.ErrorCode508:
                    return "关键词访问Url无效";
                case ErrorCode.ErrorCode518:
                    return "关键词移动访问Url无效";
                case ErrorCode.ErrorCode510:
                    return "关键词访问Url长度不对";
                case ErrorCode.ErrorCode519:
                    return "关键词移动访问Url不能为空";
                case ErrorCode.ErrorCode520:
                    return "关键词移动访问Url长度不对";
                // Codes 551 and 552 limit each group to one crown per device type, computer and
                // mobile.
                case ErrorCode.ErrorCode551:
                    return"每个推广组下最多只能有1条计算机皇冠";
                case ErrorCode.ErrorCode552:
                    return"每个推广组下最多只能有1条移动皇冠";
                case ErrorCode.ErrorCode600:
                    return "移动附加创意的子链和图片请至少添加1个";
                case ErrorCode.ErrorCode601:
                    return "计算机附加创意的子链一、二、三名称均不能为空";
                case ErrorCode.ErrorCode602:
                    return "每一个推广组下最多添加一个计算机附加创意和一个移动附加创意";
                case ErrorCode.ErrorCode603:
                    return "计算机附加创意请至少输入3条子链";
                case ErrorCode.ErrorCode604:
                    return "移动附加创意请至少输入1条子链";
                case ErrorCode.ErrorCode605:
                    return "请将子链补充完整";
                case ErrorCode.ErrorCode606:
                    return "您已填写图片，请补充图片访问URL";
                case ErrorCode.ErrorCode607:
                    return "您已填写了图片访问URL，请补充图片";
                case ErrorCode.ErrorCode608:
                    return "附加创意子链名称不能为空";
                case ErrorCode.ErrorCode609:
                    return "子链名称相同";
                case ErrorCode.ErrorCode610:
                    return "附加创意子链rank字段为空";
                case ErrorCode.ErrorCode611:
                    return "附加创意子链rank顺序错误";
                case ErrorCode.ErrorCode612:
                    return "附加创意子链访问URL为空";
                case ErrorCode.ErrorCode613:
                    return "子链的URL中含有特殊字符";
                case ErrorCode.ErrorCode614:
                    return "子链访问URL超长";
                case ErrorCode.ErrorCode615:
                    return "子链访问URL无效";
                case ErrorCode.ErrorCode616:
                    return "子链访问url的主域名与推广主域名不一致";
                case ErrorCode.ErrorCode617:
                    return "图片访问url和推广主域名不一致";
                case ErrorCode.ErrorCode618:
                    return "附加创意图片访问URL有特殊字符";
                case ErrorCode.ErrorCode619:
                    return "附加创意图片访问URL超长";
                case ErrorCode.ErrorCode620:
                    return "附加创意图片访问URL无效";
                // Byte limits for add-on sublinks: each name at most 16 bytes, computer names at
                // most 44 bytes in total, mobile names at most 32 bytes in total, and a single
                // mobile sublink at least 8 bytes.
                case ErrorCode.ErrorCode621:
                    return "移动附加创意子链只填一个时长度不能小于8个字节";
                case ErrorCode.ErrorCode622:
                    return "附加创意单个子链名称长度不能大于16个字节";
                case ErrorCode.ErrorCode623:
                    return "附加创意子链名称存在非法字符";
                case ErrorCode.ErrorCode624:
                    return "计算机文字子链名称的总字节数超过最大限制44个字节";
                case ErrorCode.ErrorCode625:
                    return "移动附加创意文字子链名称的总字节数超过最大限制32个字节";
                case ErrorCode.ErrorCode627:
                    return "图片格式错误";
                // Image limits are 55k in size and exactly 128 by 128 pixels.
                case ErrorCode.ErrorCode628:
                    return "图片大小超过55k";
                case ErrorCode.ErrorCode629:
                    return "图片尺寸不等于128*128像素";
                case ErrorCode.ErrorCode630:
                    return "输入的图片地址不正确";
                default:
                    break;
            }
            return string.Empty;
        }
    }
}
