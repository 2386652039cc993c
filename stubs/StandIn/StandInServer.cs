// Stand-in for the maker's web server, which no machine here reaches: it answers the update check
// of the API, serves the download it offers there (a small placeholder text, no program), the
// Street View request templates and the address map page, and a shop page that sells nothing. It
// listens on 127.0.0.1 only; the programs' settings point at it.
//
// Start it for a run on Windows (PowerShell, from bin/Debug; HttpListener may need
// "netsh http add urlacl url=http://127.0.0.1:8642/ user=%USERNAME%"):
//   Add-Type -Path .\AbStubs.dll; $s = New-Object StandIn.StandInServer; $s.Start(); Read-Host
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace StandIn
{
    public class StandInServer : IDisposable
    {
        private readonly HttpListener mListener = new HttpListener();

        /// <param name="prefix">Where it listens, e.g. http://127.0.0.1:8642/ (the settings' default).</param>
        /// <param name="latestVersion">The newest program version the update check knows.</param>
        public StandInServer(string prefix = "http://127.0.0.1:8642/", string latestVersion = "1.0")
        {
            Prefix = prefix;
            LatestVersion = latestVersion;
            mListener.Prefixes.Add(prefix);
        }

        public string Prefix { get; private set; }
        public string LatestVersion { get; set; }

        public void Start()
        {
            mListener.Start();
            new Thread(Serve) { IsBackground = true, Name = "StandInServer" }.Start();
        }

        public void Dispose()
        {
            try
            {
                mListener.Close();
            }
            catch (ObjectDisposedException) { }
        }

        private void Serve()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = mListener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    AbSettings.G.log("Stand-in server: " + ex.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            NameValueCollection query = context.Request.QueryString;
            if (path == "/api/call" && context.Request.HttpMethod == "POST")
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                Write(context, "text/xml", ApiAnswer(ParseForm(body)));
            }
            else if (path == "/api/gc.streetview.tpl" || path == "/api/gc.streetview.plain.tpl")
                Write(context, "text/plain", Resource(path.Substring("/api/".Length)));
            else if (path == "/api/map/map2.php")
                Write(context, "text/html", Resource("map2.html")
                    .Replace("[[STREET]]", WebUtility.HtmlEncode(query["street"] ?? ""))
                    .Replace("[[CITY]]", WebUtility.HtmlEncode(query["city"] ?? "")));
            else if (path.StartsWith("/download/") && path.EndsWith("-" + LatestVersion + ".exe"))
            {
                context.Response.AddHeader("Content-Disposition", "attachment; filename=" + path.Substring("/download/".Length));
                Write(context, "application/octet-stream", "Placeholder download of the stand-in server: no program is offered here.");
            }
            else if (path == "/buy")
                Write(context, "text/html", "<html><body><h1>Shop stand-in</h1><p>Nothing can be bought here: the licence stays unpaid.</p></body></html>");
            else
            {
                context.Response.StatusCode = 404;
                Write(context, "text/plain", "Not found");
            }
        }

        /// <summary>
        /// CheckForUpdates: UpdateAvailableAt when the caller's AppVersion is older than
        /// LatestVersion; any other command or version gets an answer without commands.
        /// </summary>
        private string ApiAnswer(NameValueCollection form)
        {
            Version caller, latest;
            if (form["Command"] == "CheckForUpdates" && Version.TryParse(form["AppVersion"] ?? "", out caller)
                && Version.TryParse(LatestVersion, out latest) && caller < latest)
            {
                return "<AbApi><UpdateAvailableAt>" + Prefix + "download/" + form["AppName"] + "-" + LatestVersion + ".exe</UpdateAvailableAt></AbApi>";
            }
            return "<AbApi />";
        }

        /// <summary>Reads a form body such as "AppName=GoogleClean&amp;AppVersion=1.0".</summary>
        private static NameValueCollection ParseForm(string body)
        {
            var form = new NameValueCollection();
            foreach (string pair in body.Split('&'))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                if (parts.Length == 2) form[Unescape(parts[0])] = Unescape(parts[1]);
            }
            return form;
        }

        private static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        private static string Resource(string name)
        {
            using (Stream stream = typeof(StandInServer).Assembly.GetManifestResourceStream("StandIn." + name))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        private static void Write(HttpListenerContext context, string type, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = type + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
