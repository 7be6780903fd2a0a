using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace GameWebRole.Tests
{
    /// <summary>
    /// Starts the site with ./start on a spare loopback port and stops it when the tests end.
    /// </summary>
    public class Site : IDisposable
    {
        private readonly Process start;
        public readonly Uri Root;

        public Site()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Root = new Uri("http://127.0.0.1:" + port + "/");

            var info = new ProcessStartInfo("bash", "start") { UseShellExecute = false };
            info.WorkingDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            info.EnvironmentVariables["PORT"] = port.ToString();
            start = Process.Start(info);
            for (int i = 0; ; i++)
            {
                try
                {
                    Client().GetAsync(Root).Result.Dispose();
                    return;
                }
                catch (AggregateException) when (i < 240 && !start.HasExited)
                {
                    Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// A browser of its own: cookies kept, redirects followed.
        /// </summary>
        public HttpClient Client()
        {
            return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = Root };
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + start.Id).WaitForExit();
            start.WaitForExit();
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
