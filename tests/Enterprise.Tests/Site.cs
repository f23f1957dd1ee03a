using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Enterprise.Tests
{
    /// <summary>
    /// A visitor of the site that scripts/start.sh serves (SITE_URL, else http://127.0.0.1:8080): it
    /// keeps cookies, follows redirects and posts the last page's form back as a browser would.
    /// </summary>
    public sealed class Site : IDisposable
    {
        public const string Home = "/WebApplication/DefaultPage.aspx";
        private static readonly string Root = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        private Uri url;

        public string Html { get; private set; }
        public HttpStatusCode Status { get; private set; }
        public string Charset { get; private set; }

        public string Get(string path)
        {
            return this.Read(this.client.GetAsync(Root + path).Result);
        }

        /// <summary>
        /// Posts the form back with its hidden fields, the event target (a control's name ending in
        /// "$" + targetSuffix, or none) and fields given as name suffix and value in turn.
        /// </summary>
        public string PostBack(string targetSuffix, params string[] fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(this.Html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
            }
            form["__EVENTTARGET"] = targetSuffix == null ? "" : this.Name(this.Html, targetSuffix);
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[this.Name(this.Html, fields[i])] = fields[i + 1];
            }
            return this.Read(this.client.PostAsync(this.url, new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>
        /// Clicks the image button whose name ends in "$" + suffix.
        /// </summary>
        public string Click(string suffix, params string[] fields)
        {
            List<string> all = new List<string>(fields) { suffix + ".x", "4", suffix + ".y", "4" };
            return this.PostBack(null, all.ToArray());
        }

        public string SignIn(string email, string password)
        {
            this.Get(Home);
            return this.Click("ibtn_Login", "email", email, "password", password);
        }

        /// <summary>
        /// The full name of the control in html whose name ends in "$" + suffix (an image button's
        /// ".x" and ".y" are kept); a full name, or a field such as __EVENTARGUMENT, stays as it is.
        /// </summary>
        public string Name(string html, string suffix)
        {
            if (suffix.StartsWith("__") || suffix.Contains("$"))
            {
                return suffix;
            }
            string control = suffix.EndsWith(".x") || suffix.EndsWith(".y") ? suffix.Substring(0, suffix.Length - 2) : suffix;
            Match match = Regex.Match(html, "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + Regex.Escape(control) + ")[\"&]");
            if (!match.Success)
            {
                throw new InvalidOperationException("No control named *$" + control + " on the page:\n" + html);
            }
            return match.Groups[1].Value + suffix.Substring(control.Length);
        }

        private string Read(HttpResponseMessage response)
        {
            this.url = response.RequestMessage.RequestUri;
            this.Status = response.StatusCode;
            this.Charset = response.Content.Headers.ContentType?.CharSet;
            this.Html = response.Content.ReadAsStringAsync().Result;
            return this.Html;
        }

        public void Dispose()
        {
            this.client.Dispose();
        }
    }
}
