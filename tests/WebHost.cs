/*
 * Hosts the ASP.NET runtime inside the test process and serves requests without a network. Site
 * builds a temporary site folder once and creates an application host in a new application domain.
 * Because Host derives from MarshalByRefObject, calls made on Site run in that domain. Get sends
 * one GET. Post first does a GET to collect __VIEWSTATE and __EVENTVALIDATION, then sends them
 * back with the given fields. Worker feeds the user agent, cookie and form body to HttpRuntime and
 * collects the output bytes and the Set-Cookie headers.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;

namespace VELVOZO.Tests
{
    // ASP.NET hosted in this process: a site made of example/, the tests' own pages in site/,
    // the control's wbTextBox/ and the built assemblies in bin/.
    public class Host : MarshalByRefObject
    {
        /// <summary>
        /// The IE string makes the control render the rich editor; the Chromium string gets the
        /// textarea.
        /// </summary>
        public const string IE = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
        public const string Chromium = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0.0.0 Safari/537.36";

        private static Host _site;
        /// <summary>
        /// Set only in the calling domain when Site first runs, so read it after a Get or Post.
        /// </summary>
        public static string SiteDir;

        public static Host Site
        {
            get
            {
                // The lock keeps tests that xUnit runs in parallel from building the site more
                // than once.
                lock (typeof(Host))
                {
                    if (_site == null)
                    {
                        string root = AppDomain.CurrentDomain.BaseDirectory;
                        // Climbs from the test output folder to the folder that holds
                        // VELVOZO.slnx.
                        while (!File.Exists(Path.Combine(root, "VELVOZO.slnx")))
                        {
                            // TrimEnd drops the trailing slash; GetDirectoryName of "/a/b/" gives
                            // "/a/b", so without it the loop would not climb.
                            root = Path.GetDirectoryName(root.TrimEnd('/'));
                        }
                        // A new folder name per run keeps runs from reusing each other's files.
                        SiteDir = Path.Combine(Path.GetTempPath(), "velvozo-site-" + Guid.NewGuid().ToString("N"));
                        Copy(Path.Combine(root, "example"), SiteDir);
                        // tests/site is copied after example/, and Copy overwrites, so a test page
                        // with the same name replaces the example's.
                        Copy(Path.Combine(root, "tests/site"), SiteDir);
                        Copy(Path.Combine(root, "VELVOZO.Controls/wbTextBox"), Path.Combine(SiteDir, "wbTextBox"));
                        // The test output's files go to bin/ so the pages can load the built
                        // assemblies; Copy skips subfolders named bin at any depth.
                        Copy(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(SiteDir, "bin"));
                        // The result is a proxy to a Host living in the new domain.
                        _site = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", SiteDir);
                    }
                    return _site;
                }
            }
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                if (Path.GetFileName(dir) != "bin")
                {
                    Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
                }
            }
        }

        // One request; cookie is the Cookie header, setCookie gets the Set-Cookie headers.
        public string Request(string page, string agent, string form, string cookie, out string setCookie)
        {
            // page may carry a query after '?'; a null form makes a GET, and any other form makes
            // a POST.
            Worker worker = new Worker(page, agent, form, cookie);
            HttpRuntime.ProcessRequest(worker);
            // Set-Cookie headers come back joined, one per line.
            setCookie = worker.SetCookie.ToString();
            // The response bytes are decoded as UTF-8.
            return Encoding.UTF8.GetString(worker.Output.ToArray());
        }

        public static string Get(string page, string agent)
        {
            string setCookie;
            // No cookie is sent, so each Get starts without cookie state.
            return Site.Request(page, agent, null, null, out setCookie);
        }

        // A postback of the page: its view state and event validation, with the fields given.
        // WebUtility, since Mono's HttpUtility loads the web configuration here and hides App.config's appSettings.
        public static string Post(string page, string agent, NameValueCollection fields, out string setCookie)
        {
            string html = Get(page, agent);
            StringBuilder form = new StringBuilder();
            // The hidden fields are read from the fresh page and HTML-decoded, because their
            // attributes are encoded; they overwrite same-named entries in the caller's
            // collection.
            foreach (Match m in Regex.Matches(html, "name=\"(__VIEWSTATE|__EVENTVALIDATION)\" id=\"\\w+\" value=\"([^\"]*)\""))
            {
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            foreach (string key in fields)
            {
                // UrlEncode writes UTF-8 percent escapes, so Chinese values such as "提交" survive
                // the trip.
                form.Append(WebUtility.UrlEncode(key) + "=" + WebUtility.UrlEncode(fields[key]) + "&");
            }
            // The post carries no cookie, not even one set by the GET before it.
            return Site.Request(page, agent, form.ToString(), null, out setCookie);
        }

        /// <summary>
        /// An in-memory request: the base class gives path and query, and the overrides add the
        /// verb, headers and body and capture the response.
        /// </summary>
        private class Worker : SimpleWorkerRequest
        {
            public MemoryStream Output = new MemoryStream();
            public StringBuilder SetCookie = new StringBuilder();
            private string _agent;
            private string _cookie;
            private byte[] _body;

            /// <summary>
            /// Splits page at '?' into path and query; the base class needs a writer, but the bytes
            /// are captured by SendResponseFromMemory.
            /// </summary>
            public Worker(string page, string agent, string form, string cookie)
                : base(page.Split('?')[0], page.Contains("?") ? page.Split('?')[1] : "", new StringWriter())
            {
                _agent = agent;
                _cookie = cookie;
                // The UTF-8 body bytes also give the Content-Length.
                _body = form == null ? null : Encoding.UTF8.GetBytes(form);
            }

            public override string GetHttpVerbName()
            {
                return _body == null ? "GET" : "POST";
            }

            public override string GetKnownRequestHeader(int index)
            {
                // Only these four request headers are supplied; every other known header reads as
                // missing.
                switch (index)
                {
                    case HeaderUserAgent:
                        return _agent;
                    case HeaderCookie:
                        return _cookie;
                    case HeaderContentType:
                        return _body == null ? null : "application/x-www-form-urlencoded";
                    case HeaderContentLength:
                        return _body == null ? null : _body.Length.ToString();
                }
                return null;
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return _body;
            }

            public override bool IsEntireEntityBodyIsPreloaded()
            {
                // Reporting the whole body as preloaded keeps the runtime from asking to read more
                // of it.
                return _body != null;
            }

            /// <summary>
            /// Set-Cookie may arrive as a known or an unknown header, so both overrides collect it.
            /// </summary>
            public override void SendKnownResponseHeader(int index, string value)
            {
                if (index == HeaderSetCookie)
                {
                    SetCookie.Append(value).Append('\n');
                }
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                if (name == "Set-Cookie")
                {
                    SetCookie.Append(value).Append('\n');
                }
            }

            public override void SendResponseFromMemory(byte[] data, int length)
            {
                // The response can arrive in several chunks, and each is appended in order.
                Output.Write(data, 0, length);
            }
        }
    }
}
