/*
 * Creates and extracts archives with SharpZipLib. MakeZipFile packs a given list of files as flat
 * entries, and CreateZip packs a whole directory tree through the recursive CreateZipFiles with
 * names relative to the root. UnMakeZipFile extracts a zip into a directory, and UnMakeGZipFile
 * inflates one gzip file into one output file. Each zip writer calls Finish before Close so the
 * archive's central directory is written.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace RENNOTIA.Common
{
    public class MyFileCompress
    {
        /// <summary>

        /// 创建压缩包

        /// </summary>

        /// <param name="aFileNameToZip">要打包的文件列表</param>

        /// <param name="aZipedFiledName">打包后的保存路径</param>

        /// <param name="aCompressionLevel">压缩率0(无压缩),9(压缩率最高)</param>

        /// <param name="aPassword">密码</param>

        /// <param name="aComment">注释</param>

        public static void MakeZipFile(string[] aFileNameToZip, string aZipedFiledName,

                                int aCompressionLevel, string aPassword, string aComment)
        {
            try
            {
                // The target must look like a Windows path, a drive such as C: or a share such as
                // \\host, followed by a backslash and a name; any other path returns without
                // creating anything.
                if (!Regex.IsMatch(aZipedFiledName, @"^(([a-zA-Z]:)|(\\{2}\w+)\$?)(\\(\w[\w   ]*.*))")) return;
                // FileMode.Create replaces an existing archive of that name.
                ZipOutputStream oZipStream = new ZipOutputStream(File.Open(aZipedFiledName, FileMode.Create));

                if (!String.IsNullOrEmpty(aPassword)) oZipStream.Password = aPassword;

                if (!String.IsNullOrEmpty(aComment)) oZipStream.SetComment(aComment);

                // The level runs from 0, stored without compression, through 9, strongest
                // compression.
                oZipStream.SetLevel(aCompressionLevel);


                foreach (string fileName in aFileNameToZip)
                {

                    FileStream oFileStream = File.OpenRead(fileName);

                    // Each file is read whole into memory, so its size must fit in one array.
                    byte[] oBuffer = new byte[oFileStream.Length];

                    oFileStream.Read(oBuffer, 0, oBuffer.Length);

                    // Only the file name is kept, so entries sit at the archive root without
                    // folders.
                    string fName = Path.GetFileName(fileName);

                    ZipEntry zipEntry = new ZipEntry(fName);

                    zipEntry.DateTime = DateTime.Now;

                    zipEntry.Size = oFileStream.Length;

                    oFileStream.Close();

                    // PutNextEntry must precede the Write that supplies the entry's data.
                    oZipStream.PutNextEntry(zipEntry);

                    oZipStream.Write(oBuffer, 0, oBuffer.Length);

                }
                oZipStream.Finish();

                oZipStream.Close();
            }
            catch (Exception)
            {
                throw;
            }

        }



        /// <summary>

        /// 解压缩 压缩包

        /// </summary>

        /// <param name="aZipFileName">压缩包路径</param>

        /// <param name="aUnZipDir">解压文件保存路径</param>

        /// <param name="aPassword">解压密码</param>

        /// <returns></returns>

        public static bool UnMakeZipFile(string aZipFileName, string aUnZipDir, string aPassword = null)
        {

            if (!File.Exists(aZipFileName)) return false;

            using (ZipInputStream oZipStream = new ZipInputStream(File.OpenRead(aZipFileName)))
            {

                if (!String.IsNullOrEmpty(aPassword)) oZipStream.Password = aPassword;

                if (!Directory.Exists(aUnZipDir)) Directory.CreateDirectory(aUnZipDir);

                string baseDir = Path.GetFullPath(aUnZipDir);

                // The base path gets a trailing separator so that, for base C:\out, a resolved
                // path like C:\out2\a.txt fails the prefix check.
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) baseDir += Path.DirectorySeparatorChar;

                ZipEntry oZipEntry;

                while ((oZipEntry = oZipStream.GetNextEntry()) != null)
                {

                    if (String.IsNullOrEmpty((oZipEntry.Name))) continue;

                    string fileFullName = Path.GetFullPath(Path.Combine(aUnZipDir, oZipEntry.Name));

                    // Entries whose resolved path lands outside the base directory, such as
                    // ..\a.txt, are skipped without error.
                    if (!fileFullName.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)) continue;

                    // Directory entries write nothing; folders appear only as parents of extracted
                    // files.
                    if (oZipEntry.IsFile)
                    {

                        FileInfo oFileInfo = new FileInfo(fileFullName);

                        if (!Directory.Exists(oFileInfo.DirectoryName)) Directory.CreateDirectory(oFileInfo.DirectoryName);


                        using (FileStream oFileStream = File.Create(fileFullName))
                        {

                            int oSize = 1024;

                            byte[] oBuffer = new byte[oSize];

                            while (true)
                            {

                                // Read returns 0 at the end of the current entry, which ends the
                                // copy for that file.
                                oSize = oZipStream.Read(oBuffer, 0, oBuffer.Length);

                                if (oSize > 0) oFileStream.Write(oBuffer, 0, oSize);

                                else break;

                            }

                            oFileStream.Close();

                        }

                    }

                }

                oZipStream.Close();

            }

            // True means the archive was opened and read, even if some entries were skipped.
            return true;

        }

        /// <summary>

        /// 解GZ压缩包

        /// </summary>

        /// <param name="aFileName">GZ压缩包路径</param>

        /// <param name="aUnZipFile">解压后保存路径</param>

        /// <returns></returns>

        public static bool UnMakeGZipFile(string aFileName, string aUnZipFile)
        {

            if (!File.Exists(aFileName)) return false;

            // Any exception while reading or writing yields false instead of propagating.
            try
            {

                using (GZipInputStream oZipStream = new GZipInputStream(File.OpenRead(aFileName)))
                {

                    FileInfo oFileInfo = new FileInfo(aUnZipFile);

                    if (!Directory.Exists(oFileInfo.DirectoryName)) Directory.CreateDirectory(oFileInfo.DirectoryName);

                    using (FileStream oFileStream = File.Create(aUnZipFile))
                    {

                        int oSize = 1024;

                        byte[] oBuffer = new byte[oSize];

                        while (true)
                        {

                            oSize = oZipStream.Read(oBuffer, 0, oBuffer.Length);

                            if (oSize > 0) oFileStream.Write(oBuffer, 0, oSize);

                            else break;

                        }

                        oFileStream.Close();

                    }

                    oZipStream.Close();
                }

                return true;

            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// 生成Zip文件的方法
        /// </summary>
        /// <param name="sourceFilePath">文件夹的路径</param>
        /// <param name="destinationZipFilePath">生产的zip文件的存放路径和文件名</param>
        static public void CreateZip(string sourceFilePath, string destinationZipFilePath)
        {
            // The root gets a trailing separator so entry names computed later start just after
            // it.
            if (sourceFilePath[sourceFilePath.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                sourceFilePath += System.IO.Path.DirectorySeparatorChar;
            ZipOutputStream zipStream = new ZipOutputStream(System.IO.File.Create(destinationZipFilePath));
            zipStream.SetLevel(6); //压缩质量和压缩速度的平衡点
            CreateZipFiles(sourceFilePath, zipStream, sourceFilePath);
            zipStream.Finish();
            zipStream.Close();
        }
        static private void CreateZipFiles(string sourceFilePath, ZipOutputStream zipStream,string staticFile)
        {
            Crc32 crc = new Crc32();
            string[] filesArray = Directory.GetFileSystemEntries(sourceFilePath);
            foreach (string file in filesArray)
            {
                // Empty subfolders add no entries, since only files are written.
                if (Directory.Exists(file))//如果当前是文件夹，递归
                {
                    CreateZipFiles(file, zipStream, staticFile);
                }

                else //如果是文件，开始压缩
                {
                    FileStream fileStream = System.IO.File.OpenRead(file);
                    byte[] buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    // Cuts the root prefix: for root C:\src\ the last separator is at 6, so
                    // C:\src\a\b.txt becomes the entry a\b.txt.
                    string tempFile = file.Substring(staticFile.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    ZipEntry entry = new ZipEntry(tempFile);

                    entry.DateTime = DateTime.Now;
                    entry.Size = fileStream.Length;
                    fileStream.Close();
                    // The CRC is computed over the whole buffer and set on the entry before
                    // PutNextEntry.
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    zipStream.PutNextEntry(entry);

                    zipStream.Write(buffer, 0, buffer.Length);
                }
            }
        }

    }
}
