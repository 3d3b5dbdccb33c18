/*
 * Appends a timestamped line of text to a file in a folder under the application base directory,
 * creating the folder first if it is absent. The static lock serializes all calls, so concurrent
 * writers never open the same file at once.
 */
using System.IO;
using System.Text;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// 类文件扩展文件
    /// </summary>
    public class MyFile
    {
        public static object thisLock = new object();
        public static void WriteFile(string folder, string filename, string text)
        {
            lock (thisLock)
            {
                folder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, folder);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                string path = folder + filename;
                // Append mode adds to any existing file. An exception thrown by WriteLine is
                // discarded, but a failure to open the file still reaches the caller.
                using (StreamWriter sw = new StreamWriter(path, true, Encoding.UTF8))
                {
                    var dt2 = System.DateTime.Now;
                    try
                    {
                        sw.WriteLine(dt2.ToString("yyyy-MM-dd hh:mm:ss ") + text);
                    }
                    catch { }
                }
            }
        }
    }
}
