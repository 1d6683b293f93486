/*
 * Starts the web site once for the test collection and gives the tests a cookie-keeping HTTP
 * client for it. Site copies the built site from src into a temp root and runs the repository's
 * start script with SITE_ROOT, PORT and FCGI_PORT set. It then polls / until the site answers 200,
 * and Dispose stops the script and removes the copy. SiteCollection makes xUnit share that one
 * Site among the classes marked Collection("Site"), and each Browser acts as a separate visitor to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SweetSurvey.Tests
{
    /// <summary>
    /// The site as the README starts it (./start), serving a copy of src/ with fresh databases on
    /// free loopback ports; stopped when the tests are done.
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// The repository root, four levels up from the test output folder.
        /// </summary>
        private static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        private readonly Process process;

        public string Root { get; private set; }
        public string Address { get; private set; }

        public Site()
        {
            Root = Path.Combine(Path.GetTempPath(), "SweetSurvey.Site." + Guid.NewGuid().ToString("N"));
            // App_Data receives only the .sql scripts, so no database from an earlier run is
            // carried over.
            Run("bash", "-c \"mkdir -p '" + Root + "/App_Data' && cd '" + Repo + "/src' && cp -r bin Views Global.asax Web.config NLog.config '" + Root + "' && cp App_Data/*.sql '" + Root + "/App_Data'\"");
            var port = FreePort();
            Address = "http://127.0.0.1:" + port;
            var start = new ProcessStartInfo("bash", "'" + Repo + "/start'") { UseShellExecute = false };
            start.EnvironmentVariables["SITE_ROOT"] = Root;
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["FCGI_PORT"] = FreePort().ToString();
            process = Process.Start(start);
            var browser = new Browser(this);
            // Polls once a second. Browser reports a failed connection as status 0, so the loop
            // keeps waiting until the site answers 200, fails after 120 tries, or fails at once if
            // the script has exited.
            for (var tries = 0; browser.Get("/").Key != HttpStatusCode.OK; tries++)
            {
                Assert.True(tries < 120 && !process.HasExited, "The site did not start.");
                Thread.Sleep(1000);
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick an unused loopback port, which is read and then released
            // for the site to take.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Run(string file, string arguments)
        {
            Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }).WaitForExit();
        }

        public void Dispose()
        {
            // Sends SIGTERM to the start script's process and waits up to 20 seconds for it to end
            // before deleting the copied site.
            Run("kill", "-TERM " + process.Id);
            process.WaitForExit(20000);
            Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }

    /// <summary>
    /// One visitor: keeps its cookies and does not follow redirects.
    /// </summary>
    public class Browser
    {
        private readonly HttpClient client;

        public Browser(Site site)
        {
            // Redirects are not followed so that tests can assert 302 responses, and the cookie
            // container keeps the sign-in cookie across requests.
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            {
                BaseAddress = new Uri(site.Address)
            };
        }

        public KeyValuePair<HttpStatusCode, string> Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, path));
        }

        public KeyValuePair<HttpStatusCode, string> Post(string path, params string[] namesAndValues)
        {
            var form = new List<KeyValuePair<string, string>>();
            // Arguments come in name, value pairs; for example, "email", e, "password", p sends
            // two form fields.
            for (var i = 0; i < namesAndValues.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(namesAndValues[i], namesAndValues[i + 1]));
            }
            return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(form) });
        }

        /// <summary>
        /// Registers a new account with a unique e-mail address, which signs this visitor in.
        /// </summary>
        public string Register()
        {
            // Eight hex characters of a new GUID make the local part unique for each call.
            var email = Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            Assert.Equal("success|" + email, Post("/Account/RegisterByAjax", "email", email, "password", "secret1").Value);
            return email;
        }

        private KeyValuePair<HttpStatusCode, string> Send(HttpRequestMessage request)
        {
            try
            {
                // Blocks on the async calls. A connection failure surfaces as AggregateException
                // and becomes status 0 with an empty body, which the startup poll in Site relies
                // on.
                var response = client.SendAsync(request).Result;
                return new KeyValuePair<HttpStatusCode, string>(response.StatusCode, response.Content.ReadAsStringAsync().Result);
            }
            catch (AggregateException)
            {
                return new KeyValuePair<HttpStatusCode, string>(0, string.Empty);
            }
        }
    }
}
