using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace BusMapProject.Tests
{
    /// <summary>
    /// A browser's session on the started site (./site.sh test): keeps the cookies and the last page's
    /// hidden fields, and posts back an image button as a click on it would.
    /// </summary>
    public class SiteClient
    {
        public const string strSite = "http://127.0.0.1:8080";
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        private string strPage = "";
        private string strUrl = "";

        public string Get(string strPath)
        {
            strUrl = strSite + strPath;
            return strPage = client.GetStringAsync(strUrl).Result;
        }

        public string PostBack(string strImageButton)
        {
            var fields = new Dictionary<string, string> { { strImageButton + ".x", "1" }, { strImageButton + ".y", "1" } };
            foreach (Match m in Regex.Matches(strPage, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            HttpResponseMessage response = client.PostAsync(strUrl, new FormUrlEncodedContent(fields)).Result;
            return strPage = response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
        }
    }
}
