// Stands in for the update server that the updater (006) and the main program's start check
// (001 ShowLogo, through 001's UpdateConfig) ask: it serves the version config config.xml
// (<config><versions><version>...) and the update package melrorix.cab (a zip archive, as the
// updater's TCabinetFile unpacks it) on http://127.0.0.1:<port>/.
// Usage: UpdateServer.exe <port> [folder]
//   with a folder: serves that folder's files (config.xml, melrorix.cab ...); without a
//     melrorix.cab there, it zips the files of the folder's files/ subfolder (flat) into one;
//   without: serves version 2.0.0 (or $UPDATE_VERSION) and a package of one file, ReadMe.txt.
// The package's entry names are in the system code page, as real packages have them and as the
// updater's unzip (003 MyZipCode) reads names; config.xml without a folder is written in the
// system code page, which UpdateConfig.Loading reads it in.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;

class Program
{
    static void Main(string[] args)
    {
        int port = int.Parse(args[0]);
        string folder = args.Length > 1 ? args[1] : null;
        string version = Environment.GetEnvironmentVariable("UPDATE_VERSION") ?? "2.0.0";
        string prefix = "http://127.0.0.1:" + port + "/";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("update server on " + prefix);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string name = context.Request.Url.AbsolutePath.TrimStart('/');
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
            byte[] body = null;
            if (folder != null && File.Exists(Path.Combine(folder, name)))
                body = File.ReadAllBytes(Path.Combine(folder, name));
            else if (folder == null && name == "config.xml")
                body = Encoding.Default.GetBytes("<config><versions><version>" +
                    "<versioncode>" + version + "</versioncode><versionmessage>新版本 " + version + "\n修正若干问题</versionmessage>" +
                    "<updateurl>" + prefix + "melrorix.cab</updateurl><needupdate>false</needupdate><needdeletedb>false</needdeletedb>" +
                    "</version></versions><messages /></config>");
            else if (folder != null && name == "melrorix.cab" && Directory.Exists(Path.Combine(folder, "files")))
                body = Package(version, Path.Combine(folder, "files"));
            else if (folder == null && name == "melrorix.cab")
                body = Package(version, null);
            context.Response.StatusCode = body == null ? 404 : 200;
            try
            {
                if (body != null)
                {
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                context.Response.Close();
            }
            catch (IOException e)
            {
                // The client has gone (the updater's 取消): this answer ends, the next request is taken.
                Console.WriteLine(e.Message);
            }
        }
    }

    static byte[] Package(string version, string files)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true, Encoding.Default))
            {
                if (files == null)
                {
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry("ReadMe.txt").Open()))
                        writer.Write("Melrorix " + version);
                }
                else
                {
                    foreach (string file in Directory.GetFiles(files))
                        using (Stream entry = zip.CreateEntry(Path.GetFileName(file)).Open())
                        using (FileStream input = File.OpenRead(file))
                            input.CopyTo(entry);
                }
            }
            return stream.ToArray();
        }
    }
}
