/*
 * Splits text containing brace-delimited keys, such as {鲜花}, into the keys and the text around
 * them, and joins the two lists back together. getDefaultKeyList returns the inside of each {...},
 * and getIdeaList returns the pieces between the keys. buildIdea interleaves those pieces with the
 * keys wrapped in braces again. Braces that directly follow a colon, ASCII or full-width, are
 * masked first so they are not read as keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace RENNOTIA.BizConst.Validator.Businessvalidator
{
    public class SplitString
    {
        public static List<String> getDefaultKeyList(String idea)
        {
            if (String.IsNullOrEmpty(idea)) {
                return new List<string>();
            }
            // For "a:{b}" the ':{' is masked, no '{' is left for the pattern, and no key is
            // returned.
            idea = Regex.Replace(idea, ":{", "：{");
            idea = Regex.Replace(idea, ":}", "：}");
            idea = Regex.Replace(idea, "：{", "@");
            idea = Regex.Replace(idea, "：}", "＠");

            // The class [^{|^}] excludes '{', '}', '|' and '^', so a key is a brace pair with none
            // of these inside; nested braces never match.
            Regex regex = new Regex(@"\{[^{|^}]*\}");
            Match match = regex.Match(idea);
            List<string> keyList = new List<string>();

            while (match.Success) {
                Group group = match.Groups[0];
                String value = group.Value;
                value = Regex.Replace(value, "@", "：{");
                value = Regex.Replace(value, "＠", "：}");
                // Drops the surrounding braces, so "{鲜花}" becomes "鲜花".
                value = value.Substring(1);
                value = value.Substring(0, value.Length - 1);
                keyList.Add(value);
                match = match.NextMatch();
            }
            return keyList;
        }
        
        public static List<String> getIdeaList(String idea)
        {
            return splitWithDk(idea);
        }
        
        private static List<String> splitWithDk(String content)
        {
            if (String.IsNullOrEmpty(content)) {
                return new List<string>();
            }
            String strTemp = content;
            // Each two-character colon-brace sequence is replaced by a two-character placeholder,
            // which keeps match indices valid for the original content used in Substring below.
            strTemp = Regex.Replace(strTemp, ":{", "@@");
            strTemp = Regex.Replace(strTemp, ":}", "＠＠");
            strTemp = Regex.Replace(strTemp, "：{", "@@");
            strTemp = Regex.Replace(strTemp, "：}", "＠＠");

            Regex regex = new Regex(@"\{[^{|^}]*\}");
            Match match = regex.Match(strTemp);
            
            List<String> result = new List<String>();

            int startPos = 0;
            while (match.Success) {
                Group group = match.Groups[0];
                String value = group.Value;
                value = Regex.Replace(value, "@@", "：{");
                value = Regex.Replace(value, "＠＠", "：}");

                result.Add(content.Substring(startPos, group.Index - startPos));

                startPos = group.Index + group.Length;
                match = match.NextMatch();
            }
            // The text after the last key is always added, so the result has one more entry than
            // there are matches: "买{鲜花}送" gives ["买","送"], and "{a}" gives ["",""].
            result.Add(content.Substring(startPos));
            return result;
        }

        /**
         * 
         * @param ideaList 分割后的列表
         * @param defaultKeyList 动态密钥列表
         * @return 返回拼凑后的Idea
         */
        public static String buildIdea(List<String> ideaList, List<String> defaultKeyList) {

            StringBuilder sb = new StringBuilder();

            if (ideaList.Count != 0)
            {
                // Expects ideaList to hold one entry more than defaultKeyList, as the two
                // splitters give for the same text; ["买","送"] with ["鲜花"] yields "买{鲜花}送", and an
                // empty ideaList yields "".
                for (int i = 0; i < defaultKeyList.Count; i ++)
                {
                    sb.Append(ideaList[i]);
                    sb.Append("{" + defaultKeyList[i] + "}");
                }
                sb.Append(ideaList[ideaList.Count - 1]);
            }

            return sb.ToString();
        }
    }
}
