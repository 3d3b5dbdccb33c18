/*
 * Plain holder for the folder and per-object file paths of a downloaded account data set, with no
 * logic besides a ToString that dumps every path as labelled text lines.
 */
using System.Text;
using RENNOTIA.API.Melrorix.Common;

namespace RENNOTIA.API.Melrorix.Common
{
    /// <summary>
    /// No property is validated or derived from another, and FileFolderPath is never combined with
    /// the file paths here.
    /// </summary>
    public class DownFileNames
    {
        /// <summary>
        /// 文件所存路径
        /// </summary>
        public string FileFolderPath
        {
            get;
            set;
        }

        /// <summary>
        /// 账户文件
        /// </summary>
        public string AccountFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// 计划文件
        /// </summary>
        public string PlanFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// 组文件
        /// </summary>
        public string GroupFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// 关键词文件
        /// </summary>
        public string KeywordFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// 创意文件
        /// </summary>
        public string IdeaFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Pc端扩展创意文本文件
        /// </summary>
        public string PCExtraIdeaFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// 移动端扩展创意文本文件
        /// </summary>
        public string MobileExtraIdeaFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Emits one "Label:value" line per property, each ending in CRLF, in declaration order. A
        /// null path leaves nothing after the colon, e.g. "PlanFilePath:\r\n". Labels are literal
        /// strings rather than taken from property names, so renaming a property leaves the output
        /// unchanged.
        /// </summary>
        public override string ToString()
        {
            StringBuilder _strOut = new StringBuilder();
            _strOut.Append("FileFolderPath:" + this.FileFolderPath + "\r\n");
            _strOut.Append("AccountFilePaht:" + this.AccountFilePath + "\r\n");
            _strOut.Append("PlanFilePath:" + this.PlanFilePath + "\r\n");
            _strOut.Append("GroupFilePath:" + this.GroupFilePath + "\r\n");
            _strOut.Append("KeywordFilePath:" + this.KeywordFilePath + "\r\n");
            _strOut.Append("IdeaFilePath:" + this.IdeaFilePath + "\r\n");
            _strOut.Append("PCExtraIdeaFilePath:" + this.PCExtraIdeaFilePath + "\r\n");
            _strOut.Append("MobileExtraIdeaFilePath:" + this.MobileExtraIdeaFilePath + "\r\n");
            return _strOut.ToString();
        }
    }

}
