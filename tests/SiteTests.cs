/*
 * End-to-end tests that launch the web site through the repository's bash start script, wait for
 * it to answer on port 8080, and drive its pages over HTTP. Site is an xUnit class fixture, so one
 * server process serves every test in SiteTests and is killed on dispose. Post copies the hidden
 * double-underscore fields out of a previous HTML response before adding the test's own fields, so
 * each post must be given the page HTML it submits from. Saved forms land as .ascx files under
 * src/mypages, and the tests delete the files they expect to create.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace generate_page_runtime.Tests
{
    // Starts the site with the README's start command and drives it over HTTP.
    public class Site : IDisposable
    {
        /// <summary>
        /// Four directories above the test binaries' folder; the start script and src/mypages are
        /// both resolved from here.
        /// </summary>
        public static readonly string Root = Path.GetFullPath("../../../../", AppContext.BaseDirectory);
        readonly HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };
        readonly Process server = Process.Start("bash", Path.Combine(Root, "start"));

        public Site()
        {
            // Polls up to 120 times, one second apart. Result wraps connection failures in
            // AggregateException. If every attempt fails, the constructor still returns and the
            // first test request fails instead.
            for (int i = 0; i < 120; i++)
            {
                try { Get(""); return; }
                catch (AggregateException) { Thread.Sleep(1000); }
            }
        }

        /// <summary>
        /// Kill(true) ends the whole process tree, which includes the server that bash started as a
        /// child.
        /// </summary>
        public void Dispose() => server.Kill(true);

        public string Get(string page) => client.GetStringAsync(page).Result;

        public string Post(string page, string html, params (string, string)[] fields)
        {
            // Captures hidden fields such as view state, whose attributes appear in name, id,
            // value order. Values are HTML-decoded because FormUrlEncodedContent encodes them
            // again.
            var form = Regex.Matches(html, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // Test fields overwrite or add to the copied hidden fields.
            foreach (var (name, value) in fields)
                form[name] = value;
            return client.PostAsync(page, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }
    }

    public class SiteTests : IClassFixture<Site>
    {
        readonly Site site;
        readonly string mypages = Path.Combine(Site.Root, "src/mypages/");

        public SiteTests(Site site) => this.site = site;

        /// <summary>
        /// Fetches Default2.aspx fresh on each call, so every save posts current hidden state.
        /// </summary>
        string Save(string name, string content) => site.Post("Default2.aspx", site.Get("Default2.aspx"),
            ("fbform", name), ("HiddenField1", content), ("Button1", "Save Form"));

        [Fact]
        public void HomeLinksReachTheirPages()
        {
            string home = site.Get("");
            foreach (var (link, page, title) in new[] { ("LinkButton1", "Home.aspx", "Home"),
                ("LinkButton2", "Default2.aspx", "Create Form"), ("LinkButton3", "Default3.aspx", "View Forms") })
            {
                // The link's postback options must name the target page, which is HTML-encoded in
                // the attribute.
                Assert.Contains($"&quot;{link}&quot;,&quot;&quot;,&quot;{page}&quot;", home);
                Assert.Matches($"<title>\\s*{title}\\s*</title>", site.Post(page, home, ("__EVENTTARGET", link)));
            }
        }

        [Fact]
        public void SaveFormWritesValidFormsOnly()
        {
            string form = "<p>" + new string('x', 247) + "</p>";
            Assert.Contains("Form Saved Successfully...", Save("TestSaved", form + "<b onclick=\"print()\">b</b>"));
            // The onclick attribute must be stripped from the saved markup.
            Assert.Contains(form + "<b>b</b>", File.ReadAllText(mypages + "TestSaved.ascx"));
            Assert.Contains("class TestSaved", File.ReadAllText(mypages + "TestSaved.ascx.cs"));
            Assert.Contains("<title>Home</title>", site.Post("Home.aspx", site.Get("Default2.aspx"), ("HiddenField1", form), ("Button2", "Cancel")));
            foreach (var (name, content) in new[] { ("1x", form), ("TestRunat", form + "<b runat=server/>") })
                Assert.Contains("Please enter a valid form name and form content", Save(name, content));
            Assert.Contains("Form Not Saved Properly. Press Save Form Again...", Save("TestShort", form.Substring(1)));
            Assert.False(File.Exists(mypages + "TestRunat.ascx") || File.Exists(mypages + "TestShort.ascx"));
            File.Delete(mypages + "TestSaved.ascx");
            File.Delete(mypages + "TestSaved.ascx.cs");
        }

        [Fact]
        public void ViewFormsShowsOneFormAndResets()
        {
            Save("TestShown", "<p id=\"shown\">" + new string('x', 250) + "</p>");
            string page = site.Get("Default3.aspx");
            Assert.Matches(">Select Pattern</option>[\\s\\S]*>TestShown</option>", page);
            Assert.Contains("Please select Proper Pattern", site.Post("Default3.aspx", page, ("Button1", "Show")));
            string shown = site.Post("Default3.aspx", page, ("DropDownList1", "TestShown"), ("Button1", "Show"));
            string again = site.Post("Default3.aspx", shown, ("Button1", "Show"));
            foreach (string html in new[] { shown, again })
            {
                // Exactly one match, also after a second Show posted from the already-shown page.
                Assert.Single(Regex.Matches(html, "id=\"shown\""));
                Assert.Matches("testshown</h1>[\\s\\S]*value=\"Print\"[\\s\\S]*value=\"Cancel\"", html);
                Assert.Matches("<select[^>]*disabled", html);
            }
            string reset = site.Post("Default3.aspx", again, ("Button2", "Reset"));
            Assert.DoesNotContain("id=\"shown\"", reset);
            Assert.Contains("<select name=\"DropDownList1\" id=\"DropDownList1\">", reset);
            // After reset, no option stays selected.
            Assert.DoesNotContain("selected=", reset);
            File.Delete(mypages + "TestShown.ascx");
            File.Delete(mypages + "TestShown.ascx.cs");
        }
    }
}
