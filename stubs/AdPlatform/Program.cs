// Stand-in for the ad platform's web server (api host of MyConfig): listens on 127.0.0.1 at the port
// given as the first argument and answers the SOAP services under /sem/sms/v1/, the file downloads,
// and the plain calls getkey.do, clientInfo.do, getSampleType.do and getAllRegionCityDesc.do.
// Usage: mono AdPlatform.exe <port> [data.xml]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace AdPlatform
{
    public class Program
    {
        static Platform platform;

        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string dataPath = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            platform = new Platform(PlatformData.Load(dataPath));
            foreach (Type t in typeof(RENNOTIA.API.Melrorix.MyConfig).Assembly.GetTypes()
                .Where(t => t.BaseType == typeof(System.Web.Services.Protocols.SoapHttpClientProtocol)))
                Soap.Register(t);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("AdPlatform stand-in listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            HttpListenerResponse resp = ctx.Response;
            try
            {
                string path = req.Url.AbsolutePath;
                string baseUrl = "http://" + req.Url.Authority;
                if (path.StartsWith("/sem/sms/v1/"))
                {
                    var body = new MemoryStream();
                    resp.StatusCode = Soap.Process(path.Substring("/sem/sms/v1/".Length), req.InputStream, body,
                        (op, auth, a, res) => platform.Handle(op, auth, a, res, baseUrl));
                    resp.ContentType = "text/xml; charset=utf-8";
                    Write(resp, body.ToArray());
                    return;
                }
                NameValueCollection query = HttpUtility.ParseQueryString(req.Url.Query);
                switch (path)
                {
                    case "/getkey.do":
                        Write(resp, Encoding.Default.GetBytes(platform.KeyFor(query["username"])));
                        return;
                    case "/clientInfo.do":
                        using (var r = new StreamReader(req.InputStream))
                            lock (platform.ClientInfos) platform.ClientInfos.Add(r.ReadToEnd());
                        Write(resp, Encoding.UTF8.GetBytes("1"));
                        return;
                    case "/getSampleType.do":
                        {
                            var ids = (query["accountids"] ?? "").Split(',');
                            string json;
                            lock (platform.Sync)
                                json = "[{" + string.Join(",", platform.Data.Accounts.Where(a => ids.Contains(a.Info.accountid.ToString()))
                                    .Select(a => "\"" + a.Info.accountid + "\":[" + string.Join(",", a.SampleTypes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                        .Select(s => "\"" + s.Trim() + "\"")) + "]")) + "}]";
                            Write(resp, Encoding.UTF8.GetBytes(json));
                            return;
                        }
                    case "/getAllRegionCityDesc.do":
                        Write(resp, Encoding.UTF8.GetBytes("[{" + string.Join(",", platform.Data.Regions.Select(r => "\"" + r.Code + "\":\"" + r.Name + "\"")) + "}]"));
                        return;
                    case "/download/account":
                    case "/download/report":
                        {
                            byte[] file;
                            lock (platform.Sync)
                                platform.Files.TryGetValue(path.Substring("/download/".Length) + ":" + query["fid"], out file);
                            if (file == null) { resp.StatusCode = 404; Write(resp, new byte[0]); return; }
                            resp.ContentType = "application/octet-stream";
                            Write(resp, file);
                            return;
                        }
                }
                resp.StatusCode = 404;
                Write(resp, new byte[0]);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try { resp.StatusCode = 500; Write(resp, Encoding.UTF8.GetBytes(e.Message)); } catch { }
            }
        }

        static void Write(HttpListenerResponse resp, byte[] data)
        {
            resp.ContentLength64 = data.Length;
            resp.OutputStream.Write(data, 0, data.Length);
            resp.OutputStream.Close();
        }
    }
}
