using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RENNOTIA.API.Melrorix;
using Xunit;
using static RENNOTIA.Model.MelrorixEnum;

namespace Tests.APIMelrorix
{
    /// <summary>
    /// Starts the ad platform stand-in (stubs/AdPlatform) on a free port and points MyConfig at it
    /// through MELRORIX_API_HOST before MyConfig is first read.
    /// </summary>
    public class AdPlatformFixture : IDisposable
    {
        readonly Process process;
        public readonly string Host;

        public AdPlatformFixture()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Host = "http://127.0.0.1:" + port;
            Environment.SetEnvironmentVariable("MELRORIX_API_HOST", Host);
            Assert.Equal(Host, ConfiguredHost());

            string testDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            string config = Path.GetFileName(Path.GetDirectoryName(testDir));
            string root = Path.GetFullPath(Path.Combine(testDir, "..", "..", "..", ".."));
            string exe = Path.Combine(root, "stubs", "AdPlatform", "bin", config, "net48", "AdPlatform.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.StandardOutput.ReadLine(); // "listening on ..."
        }

        // MyConfig is read in a method of its own: the runtime may set up its static fields as soon
        // as a method that names it is compiled, which must come after the variable is set.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string ConfiguredHost() { return MyConfig.Host; }

        public static MyAuthHeader User(string name = "demo", string password = "demo123")
        {
            return new MyAuthHeader { UserName = name, Password = password, MyRole = MyRole.User, LoginTime = DateTime.Now, AccountId = "1001" };
        }

        public void Dispose()
        {
            try { process.Kill(); } catch { }
        }
    }

    [CollectionDefinition("AdPlatform")]
    public class AdPlatformCollection : ICollectionFixture<AdPlatformFixture> { }
}
