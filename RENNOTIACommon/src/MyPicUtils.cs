/*
 * Static helpers that map image URLs to local paths, download images into memory or onto disk, and
 * copy, list and delete image files and folders. getPicBytesbycdnUrl keeps every result in a
 * process-wide dictionary keyed by URL, so each URL is fetched once. The other methods share no
 * state and need no call order. The file and folder helpers build on System.IO and mostly return
 * an empty string or null for empty input instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Reflection;
using System.Threading;


namespace RENNOTIA.Common
{
    public class MyPicUtils
    {
        /// <summary>
        /// Cache for getPicBytesbycdnUrl: URL to JPEG bytes, empty arrays included. Nothing is ever
        /// removed.
        /// </summary>
        private static Dictionary<string,byte[]> urlPicDic=new Dictionary<string,byte[]>();

        private static Dictionary<string, int> picNameCountDic = new Dictionary<string, int>();
        public static string changeCdn2Local(string fold,string cdnurl) {
            if (cdnurl == null || cdnurl == string.Empty)
            {
                return "";
            }
            string BLOCK_RATIO = "/app/a/";
            int suffix = cdnurl.IndexOf(BLOCK_RATIO);
            string picName = cdnurl.Substring(suffix+BLOCK_RATIO.Length);
            string localPic = fold + "\\" + "attach" + "\\" + "imgs"+ "\\" + picName;

            return localPic;
        }
        /// <summary>
        /// Builds LocalApplicationData\MelrorixEditor\Attach\imgs\name. Nothing is created on disk
        /// and the file is not checked.
        /// </summary>
        public static string getLocalPath(string name) {
            string p1 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string p2 = "MelrorixEditor";
            string p3 = "Attach";
            string p4 = Path.Combine(p1,p2);
            string p5 = Path.Combine(p4,p3);
            p5 = Path.Combine(p5, "imgs");
            string resulrpath = p5 + "\\" + name;
            return resulrpath;
        }
        
        /// <summary>
        /// Same extraction as changeCdn2Local, without the folder prefix.
        /// </summary>
        public static string getNameFromCdnurl(string cdnurl) {
            if (cdnurl == null || cdnurl == string.Empty)
            {
                return "";
            }
            string BLOCK_RATIO = "/app/a/";
            int suffix = cdnurl.IndexOf(BLOCK_RATIO);
            string picName = cdnurl.Substring(suffix + BLOCK_RATIO.Length);
            return picName;
        }
        /// <summary>
        /// A null URL throws at ContainsKey. A cache hit returns the stored array itself, so
        /// callers share it.
        /// </summary>
        public static byte[] getPicBytesbycdnUrl(string cdnurl) {
            if (urlPicDic.ContainsKey(cdnurl))
            {
                return urlPicDic[cdnurl];
            }
            byte[] buf = new byte[0];
            var getSyntaxMethod = typeof(System.UriParser).GetMethod("GetSyntax", BindingFlags.Static | BindingFlags.NonPublic);
            var flagsFieldInfo = typeof(System.UriParser).GetField("m_Flags", BindingFlags.Instance | BindingFlags.NonPublic);
            // Clears bit 0x1000000 in the private flags of the http and https parsers before the
            // Uri is built. If the private members are not found, the Uri is built with the
            // default parsing.
            if (getSyntaxMethod != null && flagsFieldInfo != null)
            {
                foreach (string scheme in new[] { "http", "https"})
                {
                    UriParser parser = (UriParser)getSyntaxMethod.Invoke(null, new object[] { scheme });
                    if (parser != null)
                    {
                        int flagsValue = (int)flagsFieldInfo.GetValue(parser);
                        // 判断是否设置了禁止解析标志
                        if ((flagsValue & 0x1000000) != 0)
                            // 如果有则移除禁止解析标志
                            flagsFieldInfo.SetValue(parser, flagsValue & ~0x1000000);

                    }
                }
            }
            var uri=new Uri(cdnurl);
            var httt = (HttpWebRequest)WebRequest.Create(uri.ToString());
            WebResponse rponse = httt.GetResponse();
            if (rponse != null)
            {
                using (Stream stream = rponse.GetResponseStream())
                {
                    if (stream != null)
                    {
                        // Whatever the source format, the image is decoded and re-encoded as JPEG,
                        // so the cached bytes differ from the downloaded ones.
                        System.Drawing.Image img = System.Drawing.Image.FromStream(stream);
                        MemoryStream memoryStream = new MemoryStream();
                        img.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        buf = new Byte[memoryStream.Length];
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        memoryStream.Read(buf, 0, (int)memoryStream.Length);
                    }
                }
            }
            else
            {
                buf = new byte[0];
            }
            // Stored even when empty. A second call for the same URL would throw on Add if it got
            // past the ContainsKey check.
            urlPicDic.Add(cdnurl,buf);
            return buf;
        }
        /// <summary>
        /// Streams the response body into filename and reports whether that file exists afterwards.
        /// </summary>
        public static bool getPicFromCdnUrl(string filename,string cdnurl)
        {
            HttpWebRequest httt = (HttpWebRequest)WebRequest.Create(cdnurl);
            httt.Credentials = CredentialCache.DefaultCredentials;
            httt.Method = "GET";
            // Milliseconds, so 3000 seconds.
            httt.Timeout = 3000000;
            WebResponse rponse = httt.GetResponse();
            if (rponse != null)
            {
                long totelength = rponse.ContentLength;
                // An unknown length (-1) or 0 skips the write. The return value then depends only
                // on whether filename already existed.
                if (totelength > 0)
                {
                    using (Stream stream = rponse.GetResponseStream())
                    {
                        using (Stream sfs = new FileStream(filename, FileMode.Create))
                        {
                            byte[] nbytes = new byte[81920];
                            long offset = 0;
                            while (offset < totelength)
                            {
                                // Never asks for more than the remaining bytes, so at most
                                // ContentLength bytes are written even if the stream has more.
                                int read = stream.Read(nbytes, 0, (int)Math.Min(nbytes.Length, totelength - offset));
                                if (read <= 0)
                                    break;
                                sfs.Write(nbytes, 0, read);
                                offset += read;
                            }
                        }
                    }
                }
            }           
            httt.Abort();
            // Also true for a file left from an earlier call, or one cut short when the stream
            // ended early.
            if(File.Exists(filename)){
                return true;
            }
            return false;

        }

        /// <summary>
        /// Completion callback for an asynchronous read. ReadHandle is set before the chunk is
        /// written. CompleteHandle is set only after the write, so a waiter on it sees the data on
        /// disk.
        /// </summary>
        private static void AsyncReadCallback(IAsyncResult result)

        { 
            AsyncState ras = result.AsyncState as AsyncState; 
            int bytesRead = ras.HttpStream.EndRead(result); 
            ras.ReadHandle.Set();
    
            if (bytesRead > 0) 
            { 
       
                ras.FileStream.Write(ras.Buffer, 0, bytesRead); 
  
            } 
    
            ras.CompleteHandle.Set();

        }
   
        
        /// <summary>
        /// Copies and overwrites dstName; the source file is left in place.
        /// </summary>
        public static void movePic(string srcName,string dstName)
        {
            File.Copy(srcName, dstName,true);
        }

        public static Image GetImage(string path)
        {
            if (path == null || path == string.Empty || !File.Exists(path))
            {
                return null;
            }
            Image img = null, bitmap = null;
            try
            {
                img=System.Drawing.Image.FromFile(path);
                if (img != null)
                {
                    // Copying into a new Bitmap lets the finally block dispose the FromFile image,
                    // so the file is no longer held open while the caller keeps the returned
                    // image.
                    bitmap = new Bitmap(img);
                    return bitmap;
                }
                return null;
            }
            catch (System.Exception e )
            {
                // Any load failure, such as a file that is not an image, gives null, the same as a
                // missing path.
                return null;
            }
           
            finally
            {
                if (img != null)
                {
                    img.Dispose();
                }
            }
        }

       
        /// <summary>
        /// Removes any existing dest before copyPic, because copyPic skips an existing target. When
        /// src equals dest or src is missing, nothing changes, but the file name is still returned.
        /// </summary>
        public static string copyPicWithMobileEnabled(string src, string dest, params bool[] isMobile) {
            if (string.IsNullOrEmpty(src) || string.IsNullOrEmpty(dest)) {
                return string.Empty;
            }
            if (src != dest && File.Exists(src)) {
                if (File.Exists(dest)) {
                    File.Delete(dest);
                }
                copyPic(src, dest);
            }
            return Path.GetFileName(dest);
        }

        public static string copyPic(string src, string dest)
        {
            if (string.IsNullOrEmpty(src) || string.IsNullOrEmpty(dest))
            {
                return string.Empty;
            }
            // Never overwrites. The name of the existing file is returned as if the copy had
            // happened.
            if (File.Exists(dest))
            {
                return Path.GetFileName(dest);
            }
            if (!Directory.Exists(Path.GetDirectoryName(dest)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
            }
            if (File.Exists(src))
            {
                File.Copy(src, dest);
            }
            // Returned even when src did not exist and nothing was copied.
            return Path.GetFileName(dest);
        }
        
       

       public static byte[] GetImageByte(string path)
        {
            if (path == null || path == string.Empty || !File.Exists(path))
            {
                return null;
            }
            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing. The whole length is requested in a single Read.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            byte[] fsreader = new byte[fs.Length];
            fs.Read(fsreader,0,fsreader.Length);
            fs.Close();
            return fsreader;
        
        }

       /// <summary>
       /// Returns full paths of all files at any depth, with no extension filter. A missing folder
       /// gives an empty list.
       /// </summary>
       public static List<string> getPicsByFolds(string path)
       {
           DirectoryInfo dir = new DirectoryInfo(path);
           List<string> picList=new List<string>();
           getSubFiles(dir, ref picList);
           return picList;
       }

       private static void getSubFiles(FileSystemInfo info, ref List<string> fileList)
       {
           if (!info.Exists)
               return;
           DirectoryInfo dirInfo = info as DirectoryInfo;
           if (dirInfo == null)
               return;
           FileSystemInfo[] files = dirInfo.GetFileSystemInfos();
           for (int i = 0; i < files.Length; i++)
           {
               FileInfo file = files[i] as FileInfo;
               if (file != null)//文件
                   fileList.Add(file.FullName);
               else//对文件夹进行递归
                   getSubFiles(files[i], ref fileList);
           }
       }

        /// <summary>
        /// Overwrites files that already exist in the destination. A missing source folder throws
        /// when its entries are listed.
        /// </summary>
        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(sourcePath);
            System.IO.Directory.CreateDirectory(destinationPath);
            foreach (System.IO.FileSystemInfo fsi in info.GetFileSystemInfos())
            {
                string destName = System.IO.Path.Combine(destinationPath, fsi.Name);
               if (fsi is System.IO.FileInfo)          
                    System.IO.File.Copy(fsi.FullName, destName,true);             
               else
               {                    
                    System.IO.Directory.CreateDirectory(destName);
                    CopyDirectory(fsi.FullName, destName);
               }
            }
        }

        public static void DeleteFolder(string directoryPath)
        {   try
            {
                if(!Directory.Exists(directoryPath)){
                    return;
                }
                foreach (string d in Directory.GetFileSystemEntries(directoryPath))
                {
                    if (File.Exists(d))
                    {
                        FileInfo fi = new FileInfo(d);
                        // A read-only file would make File.Delete fail, so its attributes are
                        // reset first.
                        if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                            fi.Attributes = FileAttributes.Normal;
                        File.Delete(d);//直接删除其中的文件                       
                    }
                    else
                        DeleteFolder(d);//递归删除子文件夹
                }
                 DirectoryInfo dis = new DirectoryInfo(directoryPath);
                // Clears the folder's own attributes before the delete.
                dis.Attributes = 0;                       
                // The folder is removed only once it is empty.
                if (Directory.GetFileSystemEntries(directoryPath).Length == 0)
                    Directory.Delete(directoryPath);
            }
            catch (Exception )
            { }
        }
    }


}
