using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gcm.Tests
{
    /// <summary>
    /// The started site (GCM_URL) and its database (GCM_DB), as test.sh hands them on. A browser
    /// session: keeps the cookies and the last page, and posts back as the page's own script does.
    /// </summary>
    public class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("GCM_URL") ?? "http://127.0.0.1:8080/";
        public static readonly string Db = Environment.GetEnvironmentVariable("GCM_DB") ?? "Server=127.0.0.1;Port=3307;Database=gcm;User ID=gcm;Password=gcm;SslMode=None";
        public static readonly string Folder = Environment.GetEnvironmentVariable("GCM_SITE") ?? "web";

        private CookieContainer Cookies = new CookieContainer();
        private string PageUrl;
        public string Html;
        public int Status;
        public string Location;

        public static void Sql(string Sql, params object[] Values)
        {
            using (MySqlConnection Connection = new MySqlConnection(Db))
            {
                Connection.Open();
                MySqlCommand Command = new MySqlCommand(Sql, Connection);
                for (int i = 0; i < Values.Length; i++)
                    Command.Parameters.AddWithValue("@" + i, Values[i] ?? DBNull.Value);
                Command.ExecuteNonQuery();
            }
        }

        public static object Scalar(string Sql)
        {
            using (MySqlConnection Connection = new MySqlConnection(Db))
            {
                Connection.Open();
                return new MySqlCommand(Sql, Connection).ExecuteScalar();
            }
        }

        public Site Open(string Page)
        {
            PageUrl = Url + Page;
            Send(null);
            return this;
        }

        /// <summary>
        /// Posts the form back as __doPostBack(Target, '') does, with the given fields changed.
        /// </summary>
        public Site PostBack(string Target, params string[] Fields)
        {
            Dictionary<string, string> Form = new Dictionary<string, string>();
            foreach (Match Input in Regex.Matches(Html, "<input [^>]*>"))
            {
                string Name = Attribute(Input.Value, "name");
                string Type = Attribute(Input.Value, "type");
                if (Name != null && Type != "button" && Type != "submit" && Type != "checkbox")
                    Form[Name] = WebUtility.HtmlDecode(Attribute(Input.Value, "value") ?? "");
            }
            foreach (Match Select in Regex.Matches(Html, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match Selected = Regex.Match(Select.Groups[2].Value, "<option [^>]*selected[^>]*value=\"([^\"]*)\"|<option value=\"([^\"]*)\"[^>]*selected");
                Form[Select.Groups[1].Value] = Selected.Success ? Selected.Groups[1].Value + Selected.Groups[2].Value : "";
            }
            Form["__EVENTTARGET"] = Target;
            Form["__EVENTARGUMENT"] = "";
            for (int i = 0; i < Fields.Length; i += 2)
                Form[Fields[i]] = Fields[i + 1];
            Send(String.Join("&", Form.Select(Field => WebUtility.UrlEncode(Field.Key) + "=" + WebUtility.UrlEncode(Field.Value))));
            return this;
        }

        /// <summary>
        /// Adds a row through the grid Grid1: opens its insert row and posts it with the given
        /// editors (named within the row) set.
        /// </summary>
        public Site GridInsert(params string[] Editors)
        {
            return PostBack("Grid1$CommandItem$InitInsert").PostBack("Grid1$Insert$PerformInsert", InRow("Grid1$Insert$", Editors));
        }

        /// <summary>
        /// Edits the row at the given index of Grid1 and saves it with the given editors set.
        /// </summary>
        public Site GridUpdate(int Row, params string[] Editors)
        {
            string Item = "Grid1$Item" + Row + "$";
            return PostBack(Item + "Edit").PostBack(Item + "Update", InRow(Item, Editors));
        }

        private static string[] InRow(string Item, string[] Editors)
        {
            return Editors.Select((Field, i) => i % 2 == 0 ? Item + Field : Field).ToArray();
        }

        private static string Attribute(string Tag, string Name)
        {
            Match Value = Regex.Match(Tag, " " + Name + "=\"([^\"]*)\"");
            return Value.Success ? Value.Groups[1].Value : null;
        }

        private void Send(string Body)
        {
            HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(PageUrl);
            Request.CookieContainer = Cookies;
            Request.AllowAutoRedirect = false;
            Request.Timeout = 120000;
            if (Body != null)
            {
                Request.Method = "POST";
                Request.ContentType = "application/x-www-form-urlencoded";
                byte[] Bytes = Encoding.UTF8.GetBytes(Body);
                using (var Stream = Request.GetRequestStream())
                    Stream.Write(Bytes, 0, Bytes.Length);
            }
            HttpWebResponse Response;
            try
            {
                Response = (HttpWebResponse)Request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                Response = (HttpWebResponse)ex.Response;
            }
            using (Response)
            using (var Reader = new System.IO.StreamReader(Response.GetResponseStream()))
            {
                Status = (int)Response.StatusCode;
                Location = Response.Headers["Location"];
                string Text = Reader.ReadToEnd();
                if (Status != 302)
                    Html = Text;
            }
            Assert.True(Status == 200 || Status == 302, "HTTP " + Status + ": " + Html);
        }

        /// <summary>
        /// The texts of the labels whose id starts with the given prefix, in page order.
        /// </summary>
        public List<string> Texts(string IdPattern)
        {
            return Regex.Matches(Html, "<span id=\"" + IdPattern + "\">(?<text>[^<]*)</span>").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups["text"].Value)).ToList();
        }

        /// <summary>
        /// The texts of the cells of each data row of the grid Grid1, in page order.
        /// </summary>
        public List<List<string>> GridRows()
        {
            return Regex.Matches(Html, "<tr id=\"Grid1_Item\\d+\">(?<row>.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(Row => Regex.Matches(Row.Groups["row"].Value, "<td[^>]*>(?<cell>.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(Cell => WebUtility.HtmlDecode(Regex.Replace(Cell.Groups["cell"].Value, "<[^>]*>", "")).Trim()).ToList()).ToList();
        }

        /// <summary>
        /// The UniqueIDs of the controls that post back, whose UniqueID matches the pattern.
        /// </summary>
        public List<string> Targets(string Pattern)
        {
            return Regex.Matches(Html, "__doPostBack\\(&#39;(?<target>" + Pattern + ")&#39;").Cast<Match>().Select(m => m.Groups["target"].Value).ToList();
        }
    }
}
