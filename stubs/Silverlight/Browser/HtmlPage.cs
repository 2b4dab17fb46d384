// Stand-in for Silverlight's HtmlPage: outside a browser, the hosting page is fetched from the address given as the program's first argument.
using System.Net;
using System.Text.RegularExpressions;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static HtmlDocument _document;

        public static HtmlDocument Document
        {
            get { return _document ?? (_document = new HtmlDocument(new Uri(Environment.GetCommandLineArgs()[1]))); }
        }
    }

    public class HtmlDocument
    {
        private readonly string _html;

        public HtmlDocument(Uri documentUri)
        {
            DocumentUri = documentUri;
            _html = new WebClient().DownloadString(documentUri);
        }

        public Uri DocumentUri { get; private set; }

        /// <summary>
        /// Finds the element with this id that holds only text, as the page's div blocks do; null
        /// when there is none.
        /// </summary>
        public HtmlElement GetElementById(string id)
        {
            Match match = Regex.Match(_html, "<(\\w+)[^>]*\\sid=\"" + Regex.Escape(id) + "\"[^>]*>([^<]*)</\\1>");
            return match.Success ? new HtmlElement(match.Groups[2].Value) : null;
        }
    }

    public class HtmlElement
    {
        private readonly string _innerHtml;

        public HtmlElement(string innerHtml)
        {
            _innerHtml = innerHtml;
        }

        /// <summary>
        /// Only innerHTML is known here.
        /// </summary>
        public object GetProperty(string name)
        {
            return name == "innerHTML" ? _innerHtml : null;
        }
    }
}
