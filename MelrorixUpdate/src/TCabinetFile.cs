/*
 * Unpacks the zip upgrade package named by fileName into filePath, and turns the helper's false
 * result into an IOException that names the package.
 */
using System.IO;
using RENNOTIA.Common;

namespace Melrorix.Update.Update
{
    /// <summary>
    /// 升级包解压：升级包是zip压缩包
    /// </summary>
    public class TCabinetFile
    {
        public void ExtractAll(string fileName, string filePath)
        {
            if (!MyZipCode.UnMakeZipFile(fileName, filePath, null, false))
                throw new IOException("升级包解压失败: " + fileName);
        }
    }
}
