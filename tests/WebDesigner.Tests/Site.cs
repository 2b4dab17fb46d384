/*
 * Site runs the start script under bash with three free ports, for the web server, FastCGI and
 * SQL. It takes the site URL from the script's first line of output and stops the script with
 * SIGTERM on Dispose. Browser imitates a WebForms browser: it scrapes the inputs, selects and
 * textareas from the current Html, overlays changes keyed by control name, sets __EVENTTARGET and
 * __EVENTARGUMENT, and replaces Html with the response. With parallelization off, no two sites or
 * sessions run at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebDesigner.Tests
{
    /// <summary>Runs 003_MiriDor/start (stand-in, fastcgi-mono-server4, nginx) on free ports.</summary>
    public sealed class Site : IDisposable
    {
        /// <summary>
        /// Root is found once, from the test binaries' folder upward, as the first folder that
        /// holds XpdlDesigner.slnx.
        /// </summary>
        public static readonly string Root = FindRoot();
        readonly Process start;
        public readonly string Url;
        /// <summary>Connection string of the site's SQL Server stand-in.</summary>
        public readonly string Database;

        public Site()
        {
            var psi = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "003_MiriDor", "start") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["NOBUILD"] = "1";
            psi.EnvironmentVariables["PORT"] = FreePort();
            psi.EnvironmentVariables["FCGI_PORT"] = FreePort();
            psi.EnvironmentVariables["SQL_PORT"] = FreePort();
            // The connection string uses the same SQL_PORT that is passed to the script, so it
            // reaches this site's own database.
            Database = "Data Source=127.0.0.1," + psi.EnvironmentVariables["SQL_PORT"] + ";User ID=sa;Password=sa;";
            start = Process.Start(psi);
            // The first line the script prints must be the URL; end of output or any other text
            // counts as failure, and the process is stopped before the throw.
            Url = start.StandardOutput.ReadLine();
            if (Url == null || !Url.StartsWith("http://")) { Dispose(); throw new Exception("start failed: " + Url); }
        }

        public void Dispose()
        {
            // kill -TERM signals the script, and Dispose then waits up to 30 seconds for it to
            // exit.
            Process.Start("kill", "-TERM " + start.Id).WaitForExit();
            start.WaitForExit(30000);
        }

        static string FreePort()
        {
            // Binding to port 0 makes the OS pick a free ephemeral port, which is read back and
            // released for the script to use.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint) l.LocalEndpoint).Port;
            l.Stop();
            return port.ToString();
        }

        static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "XpdlDesigner.slnx"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    /// <summary>One browser session: GETs the page and posts its form back as a browser would.</summary>
    public sealed class Browser
    {
        /// <summary>
        /// The timeout is three minutes, and the HttpClient keeps its own cookies, so each Browser
        /// is one session.
        /// </summary>
        readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromMinutes(3) };
        readonly string url;
        /// <summary>
        /// Html holds the last page received; every Post replaces it, and every lookup reads it.
        /// </summary>
        public string Html;

        public Browser(Site site)
        {
            url = site.Url;
            Html = Send(http.GetAsync(url));
        }

        string Send(System.Threading.Tasks.Task<HttpResponseMessage> request)
        {
            // The call blocks on the response, and a non-success status fails the test with the
            // response body as the message.
            var response = request.Result;
            var html = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, html);
            return html;
        }

        /// <summary>Posts the form with its current fields, the given changes, and the event target.</summary>
        public string Post(string target = "", string argument = "", params string[] changes)
        {
            // The changes are name and value pairs laid over the scraped fields: changes {
            // "a$txtName", "x" } sets fields["a$txtName"] = "x".
            var fields = Fields();
            for (int i = 0; i < changes.Length; i += 2) fields[changes[i]] = changes[i + 1];
            fields["__EVENTTARGET"] = target;
            fields["__EVENTARGUMENT"] = argument;
            return Html = Send(http.PostAsync(url, new FormUrlEncodedContent(fields)));
        }

        /// <summary>Clicks a button after changing text boxes: Click("btnUpdate", "txtName", "new name").</summary>
        public string Click(string button, params string[] changes)
        {
            // A browser posts the clicked button's name and value, so the server finds the click
            // from this field while the event target stays empty.
            var posted = new List<string> { Name(button), Attr(Tag("input", button), "value") };
            for (int i = 0; i < changes.Length; i += 2) posted.AddRange(new[] { Name(changes[i]), changes[i + 1] });
            return Post("", "", posted.ToArray());
        }

        public string Pick(string packageId) { return Change("cmbIDs", packageId); }

        /// <summary>Changes an AutoPostBack list: Change("cmbTypes", "ArrayType").</summary>
        public string Change(string id, string value) { return Post(Name(id), "", Name(id), value); }

        /// <summary>Selects the tree node with this text, or the nth of several (a process's folders).</summary>
        public string Node(string text, int nth = 0)
        {
            // Tree node links carry __doPostBack(target, argument) with quotes encoded as &#39;,
            // and the escaped text must match the whole link text.
            var m = Regex.Matches(Html, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;([^&]+)&#39;\)""[^>]*>" + Regex.Escape(text) + "</a>");
            Assert.True(m.Count > nth, "no tree node " + text);
            // Posting the link's target and argument is what clicking the node does.
            return Post(m[nth].Groups[1].Value, m[nth].Groups[2].Value);
        }

        /// <summary>
        /// The first input whose id is id, or ends in _ + id, is read; its value is HTML-decoded.
        /// </summary>
        public string Value(string id) { return WebUtility.HtmlDecode(Attr(Tag("input", id), "value")); }
        public string Selected(string id)
        {
            // This returns the option marked selected, or else the first option, which a drop-down
            // posts when none is marked; it returns an empty string when no select matches.
            var select = Regex.Match(Html, "<select[^>]*id=\"([^\"]*_)?" + id + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[2].Value;
            var m = Regex.Match(select, "<option selected=\"selected\" value=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : Regex.Match(select, "value=\"([^\"]*)\"").Groups[1].Value;
        }
        /// <summary>
        /// Unlike Tag, Name does not assert, so an id not on the page yields an empty name.
        /// </summary>
        public string Name(string id) { return Attr(Regex.Match(Html, "<(input|select)[^>]*id=\"([^\"]*_)?" + id + "\"[^>]*>").Value, "name"); }

        string Tag(string tag, string id)
        {
            // The id may have a prefix ending in an underscore, so "txtId" also matches
            // "fParameter_txtId", and the first such tag in the page wins.
            var m = Regex.Match(Html, "<" + tag + "[^>]*id=\"([^\"]*_)?" + id + "\"[^>]*>");
            Assert.True(m.Success, "no " + tag + " " + id);
            return m.Value;
        }

        static string Attr(string tag, string name)
        {
            // The leading \s keeps a name such as value from matching the end of a longer
            // attribute name; a missing attribute yields an empty string.
            return Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"").Groups[1].Value;
        }

        Dictionary<string, string> Fields()
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                var type = Attr(m.Value, "type");
                // Buttons are left out because only the clicked one is posted, through Click;
                // unchecked check boxes and radio buttons are left out as a browser leaves them
                // out.
                if (type == "submit" || type == "button" || ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked=")))
                    continue;
                fields[Attr(m.Value, "name")] = WebUtility.HtmlDecode(Attr(m.Value, "value"));
            }
            // The select pattern expects name before id in the tag; a later field with the same
            // name overwrites an earlier one.
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*id=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
                if (m.Groups[3].Value.Contains("selected=") || !m.Value.Contains(" size=")) // a list box with nothing selected posts nothing
                    fields[m.Groups[1].Value] = WebUtility.HtmlDecode(Selected(m.Groups[2].Value));
            // Textarea content is taken raw between its tags and HTML-decoded.
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            return fields;
        }
    }
}
