using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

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
            Root = new Uri("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            listener.Stop();
            var info = new ProcessStartInfo("bash", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../start") + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["PORT"] = Root.Port.ToString();
            start = Process.Start(info);
            // nginx answers 502 until the FastCGI server listens.
            for (int i = 0; i < 240 && !start.HasExited; i++, Thread.Sleep(500))
            {
                try
                {
                    if (Client().GetAsync(Root).Result.StatusCode != HttpStatusCode.BadGateway) return;
                }
                catch (AggregateException)
                {
                }
            }
            Dispose();
            throw new InvalidOperationException("./start did not serve " + Root);
        }

        /// <summary>
        /// A browser of its own: cookies kept, redirects followed.
        /// </summary>
        public HttpClient Client()
        {
            return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = Root };
        }

        public static Page Open(HttpClient client, string path)
        {
            return new Page(client.GetAsync(path).Result);
        }

        /// <summary>
        /// Posts the page's form back as a browser would: its inputs, the given fields (by the end
        /// of their names) changed, and of its buttons only the one whose name ends with button.
        /// </summary>
        public static Page Submit(HttpClient client, Page page, string button, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            foreach (Match input in Regex.Matches(page.Html, "<input [^>]*>"))
            {
                string name = Regex.Match(input.Value, "name=\"([^\"]*)\"").Groups[1].Value;
                string value = Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value;
                for (int i = 0; i < fields.Length; i += 2)
                {
                    if (name == fields[i] || name.EndsWith("$" + fields[i])) value = fields[i + 1];
                }
                if (!input.Value.Contains("type=\"submit\"") || name.EndsWith(button))
                {
                    form.Add(new KeyValuePair<string, string>(name, value));
                }
            }
            return new Page(client.PostAsync(page.Uri, new FormUrlEncodedContent(form)).Result);
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + start.Id).WaitForExit();
            start.WaitForExit();
        }
    }

    public class Page
    {
        public readonly Uri Uri;
        public readonly string Html;

        public Page(HttpResponseMessage response)
        {
            Uri = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
        }
    }
}
