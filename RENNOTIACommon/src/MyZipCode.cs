/*
 * Creates zip archives, with an optional password, and extracts zip and gzip files through
 * SharpZipLib. MakeZipFile reports errors as a returned message, with an empty string meaning
 * success, and removes the half-written archive on failure. The zip extractors share one loop:
 * each file entry is resolved through GetEntryPath, which drops any entry whose path would land
 * outside the target folder, and is then copied in 1024-byte chunks. Afterwards the source archive
 * can be deleted on a best-effort basis. The gzip extractor writes its single stream to a file
 * named by the caller and turns any exception into false.
 */
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.Text.RegularExpressions;
using System.IO;
using System;

namespace RENNOTIA.Common
{    
    public class MyZipCode
    {
        /// <summary>
        /// 压缩文件方法 
        /// 调用实例:MakeZipFile(new string[] { @"D:\bb.txt", @"D:\cc.txt", @"D:\dd.txt", @"D:\ff.txt" }, @"D:\aa.txt.zip", 2, "pwd", "备注");
        /// </summary>
        /// <param name="filenameToZip">要压缩的文件，含路径，可以为多个文件 :new string[] { "@"aa.txt" ,"@"bb.doc" }  </param>
        /// <param name="Zipedfiledname">压缩后的文件名，含文件路径 </param>
        /// <param name="CompressionLevel">压缩率 默认可选"2"</param>
        /// <param name="password">设置压缩包密码，调用时可以为null</param>
        /// <param name="comment">添加的备注内容，可以为null</param>
        //压缩文件方法
        public static string MakeZipFile(string[] filenameToZip, string Zipedfiledname, int CompressionLevel, string password, string comment)
        {
            try
            {
                // Accepts only a drive-letter path such as C:\x.zip or a UNC path such as
                // \\host\share\x.zip; a relative path is rejected before any file is created.
                Regex reg = new Regex(@"^(([a-zA-Z]:)|(\\{2}\w+)\$?)(\\(\w[\w ]*.*))");

                if (!reg.Match(Zipedfiledname).Success)
                {
                    return "压缩文件的路径有误!";
                }

                // Create truncates an existing file, so no trailing bytes from an older file remain.
                using (ZipOutputStream s = new ZipOutputStream(File.Open(Zipedfiledname, FileMode.Create)))
                {
                    // The password and comment are set before the first entry, so every entry is
                    // written under them.
                    if (password != null && password.Length > 0)
                        s.Password = password;

                    if (comment != null && comment.Length > 0)
                        s.SetComment(comment);

                    s.SetLevel(CompressionLevel);
                    foreach (string file in filenameToZip)
                    {
                        using (FileStream fs = File.OpenRead(file))
                        {
                            if (!reg.Match(Zipedfiledname).Success)
                            {
                                File.Delete(Zipedfiledname);
                                return "压缩文件目标路径不存在!";
                            }

                            // Each input is read whole into memory, so a file's size is limited by
                            // what one array can hold.
                            byte[] buffer = new byte[fs.Length];

                            fs.Read(buffer, 0, buffer.Length);
                            // Only the file name is kept, without folders, so two inputs with the
                            // same name in different folders give two entries with one name.
                            string tempFile = Path.GetFileName(file);
                            ZipEntry entry = new ZipEntry(tempFile);

                            entry.DateTime = System.DateTime.Now;
                            entry.Size = fs.Length;
                            fs.Close();

                            s.PutNextEntry(entry);
                            s.Write(buffer, 0, buffer.Length);
                        }
                    }
                    // Finish writes the archive's central directory; without it the file would not
                    // open as a zip.
                    s.Finish();
                    s.Close();
                }
            }
            catch (System.Exception exception)
            {
                // Any failure, including an unreadable input, deletes the partial archive and
                // returns the exception text instead of throwing.
                File.Delete(Zipedfiledname);
                return exception.Message.ToString();
            }
            // An empty string signals success to the caller.
            return "";
        }

        /// <summary>
        /// 调用示例
        /// UnMakeZipFile(@"e:\sample.zip", @"c:\", null)
        /// 用户需指定解压后的目录，解压后删除压缩包
        /// </summary>
        /// <param name="zipfilename">压缩包路径</param>
        /// <param name="UnZipDir">解压到的文件夹</param>
        /// <param name="password">zip包若有密码则指定密码，无则为空</param>
        /// <returns></returns>

        //解压文件方法
        public static bool UnMakeZipFile(string zipfilename, string UnZipDir, string password)
        {
            // Same as the four-argument overload with IsDeleteZip set to true, so the archive is
            // removed after extraction.
            return UnMakeZipFile(zipfilename, UnZipDir, password, true);
        }

        /// <summary>
        /// 调用示例
        /// UnMakeZipFile(@"e:\sample.zip", @"c:\", null, false)
        /// 用户需指定解压后的目录
        /// </summary>
        /// <param name="zipfilename">压缩包路径</param>
        /// <param name="UnZipDir">解压到的文件夹</param>
        /// <param name="IsDeleteZip">是否删除压缩包,用户不指定则默认值为true,删除压缩包</param>
        /// <param name="password">zip包若有密码则指定密码，无则为空</param>
        /// <returns></returns>

        //解压文件方法
        public static bool UnMakeZipFile(string zipfilename, string UnZipDir, string password, bool IsDeleteZip)
        {
            // With no archive, a file sitting at the target folder's path is deleted and false is
            // returned; nothing else is touched.
            if (!System.IO.File.Exists(zipfilename))
            {
                if (System.IO.File.Exists(UnZipDir))
                    System.IO.File.Delete(UnZipDir);
                return false;
            }

            // Unlike the gzip method, this one has no catch: a wrong password or a damaged archive
            // throws to the caller, possibly after some entries have already been written.
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipfilename)))
            {
                if (!string.IsNullOrEmpty(password))
                {
                    s.Password = password;
                }

                // Created before any entry is read, so the target folder exists even for an empty
                // archive.
                if (!Directory.Exists(UnZipDir))
                {
                    Directory.CreateDirectory(UnZipDir);
                }

                ZipEntry theEntry;

                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (!Directory.Exists(UnZipDir))
                    {
                        Directory.CreateDirectory(UnZipDir);
                    }

                    // Directory entries and entries with empty names are skipped; folders are
                    // created on demand from the file paths instead.
                    if (!string.IsNullOrEmpty(theEntry.Name) && theEntry.IsFile)
                    {
                        string entryPath = GetEntryPath(UnZipDir, theEntry.Name);
                        // An entry that would resolve outside UnZipDir is skipped silently, and
                        // the method still returns true.
                        if (entryPath == null)
                        {
                            continue;
                        }

                        // Entries are written under the target folder; subfolders named in an
                        // entry are created as needed.
                        Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                        using (FileStream streamWriter = File.Create(entryPath))
                        {
                            // One 1024-byte buffer is reused, and only the bytes actually read are
                            // written.
                            int size = 1024;
                            byte[] data = new byte[size];

                            while (true)
                            {
                                // Read returns 0 at the end of the current entry, not of the
                                // archive, which ends this copy loop.
                                size = s.Read(data, 0, data.Length);

                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            streamWriter.Close();
                        }
                    }
                }
                s.Close();
            }
            // Deleting the archive is best effort: a failure, such as the file still being locked,
            // is swallowed and does not change the result.
            if (IsDeleteZip && System.IO.File.Exists(zipfilename))
            {
                try
                {
                    System.IO.File.Delete(zipfilename);
                }
                catch { }
            }
            return true;
        }
        /// <summary>
        /// Same extraction as UnMakeZipFile, but returns the name of the last file entry written,
        /// as stored in the archive and possibly with folders. It returns an empty string when the
        /// archive is missing or yields no file.
        /// </summary>
        public static string UnMakeZipFileWithName(string zipfilename, string UnZipDir, string password, bool IsDeleteZip)
        {
            string fileName = string.Empty;

            if (!System.IO.File.Exists(zipfilename))
            {
                if (System.IO.File.Exists(UnZipDir))
                    System.IO.File.Delete(UnZipDir);
                return string.Empty;
            }

            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipfilename)))
            {
                if (!string.IsNullOrEmpty(password))
                {
                    s.Password = password;
                }

                if (!Directory.Exists(UnZipDir))
                {
                    Directory.CreateDirectory(UnZipDir);
                }

                ZipEntry theEntry;

                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (!Directory.Exists(UnZipDir))
                    {
                        Directory.CreateDirectory(UnZipDir);
                    }

                    if (!string.IsNullOrEmpty(theEntry.Name) && theEntry.IsFile)
                    {
                        string entryPath = GetEntryPath(UnZipDir, theEntry.Name);
                        if (entryPath == null)
                        {
                            continue;
                        }

                        Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                        using (FileStream streamWriter = File.Create(entryPath))
                        {
                            int size = 1024;
                            byte[] data = new byte[size];

                            while (true)
                            {
                                size = s.Read(data, 0, data.Length);

                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            streamWriter.Close();
                        }
                        // Overwritten for each entry, so an archive holding a.txt and then b.txt
                        // reports b.txt.
                        fileName = theEntry.Name;
                    }
                }
                s.Close();
            }
            if (IsDeleteZip && System.IO.File.Exists(zipfilename))
            {
                try
                {
                    System.IO.File.Delete(zipfilename);
                }
                catch { }
            }
            return fileName;
        }
        /// <summary>
        /// 调用示例
        /// UnMakeGZipFile(@"e:\sample.gz", @"c:\", "1", out fileName)
        /// 用户需指定解压后的目录
        /// </summary>
        /// <param name="zipfilename">压缩包路径</param>
        /// <param name="UnZipDir">解压到的文件夹</param>
        /// <returns></returns>
        //解压GZIP文件
        public static bool UnMakeGZipFile(string zipfilename, string UnZipDir, string rID, out string UnZipFileName)
        {
            // Delegates with IsDeleteZip set to true.
            return UnMakeGZipFile(zipfilename, UnZipDir, rID, out UnZipFileName, true);
        }
        /// <summary>
        /// Decompresses one gzip stream into UnZipDir\rID and reports that full path through
        /// UnZipFileName; a missing source returns false with an empty name.
        /// </summary>
        public static bool UnMakeGZipFile(string zipfilename, string UnZipDir, string rID, out string UnZipFileName, bool IsDeleteZip)
        {
            UnZipFileName = string.Empty;
            if (!System.IO.File.Exists(zipfilename))
            {
                return false;
            }

            try
            {
                using (GZipInputStream s = new GZipInputStream(File.OpenRead(zipfilename)))
                {
                    if (!Directory.Exists(UnZipDir))
                    {
                        Directory.CreateDirectory(UnZipDir);
                    }
                    // The output name comes from rID, not from the gzip header, and an existing
                    // file with that name is overwritten.
                    UnZipFileName = Path.Combine(UnZipDir, rID);
                    using (FileStream streamWriter = File.Create(UnZipFileName))
                    {
                        int size = 1024;
                        byte[] data = new byte[size];

                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                    s.Close();
                }
                if (IsDeleteZip && System.IO.File.Exists(zipfilename))
                {
                    try
                    {
                        System.IO.File.Delete(zipfilename);
                    }
                    catch { }
                }
                return true;
            }
            catch
            {
                // Any exception, such as a corrupt stream, yields false, but UnZipFileName may
                // already hold the path of a partly written file.
                return false;
            }
        }

        private static string GetEntryPath(string baseDir, string entryName)
        {
            // Making the root end with a separator keeps C:\out from matching a sibling folder
            // such as C:\outside.
            string root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }

            string fullPath = Path.GetFullPath(Path.Combine(root, entryName));
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }
    }
}
