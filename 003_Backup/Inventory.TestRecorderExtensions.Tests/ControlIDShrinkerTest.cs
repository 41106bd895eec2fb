/*
 * Unit tests for ControlIDShrinker, a web-test recorder plug-in. Each test builds a
 * DeclarativeWebTest and a matching WebTestResult by hand from recorded HTML responses, calls
 * PostWebTestDynamicParameterDetection, and checks how the recording was rewritten.
 * RunPluginOnRecording runs before each test and stores its processed recording in the recording
 * field, which the first two tests inspect; the other two tests build and process their own
 * recordings. The expectations cover several behaviours: the host is replaced by a data-bound
 * placeholder, form-post names are shortened to {{#...}} form, ScriptResource.axd requests and
 * some hidden fields are removed, and plug-in references and a data source are added to the test.
 */
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TestTools.WebTesting;

namespace Inventory.TestRecorderExtensions.Tests
{
    [TestClass]
    public class ControlIDShrinkerTest
    {
        #region Fields

        /// <summary>
        /// Placeholder the tests expect in place of the recorded scheme, host and port; it binds to
        /// the ServerURL column of the TestParameters table in the Config data source that
        /// AddsPluginReferencesAndConfigDataSource checks.
        /// </summary>
        private const string ServerUrl = "{{Config.TestParameters.ServerURL}}";
        /// <summary>
        /// Sign-in URL as recorded; the tests expect its path and encoded query string to survive
        /// unchanged after the host part.
        /// </summary>
        private const string LoginUrl = "http://localhost:3812/Inventory.UI/Login.aspx?ReturnUrl=%2fInventory.UI%2fPages%2fCompany.aspx";
        private const string CompanyUrl = "http://localhost:3812/Inventory.UI/Pages/Company.aspx";

        /// <summary>
        /// Response recorded for the first request; its inputs carry the same ctl00$Main$Login1$
        /// names that the following sign-in post sends.
        /// </summary>
        private const string LoginHtml = @"<html><body><form name=""aspnetForm"" method=""post"" action=""Login.aspx?ReturnUrl=%2fInventory.UI%2fPages%2fCompany.aspx"" id=""aspnetForm"">
<input type=""hidden"" name=""__LASTFOCUS"" id=""__LASTFOCUS"" value="""" />
<input name=""ctl00$Main$Login1$UserName"" type=""text"" id=""ctl00_Main_Login1_UserName"" />
<input name=""ctl00$Main$Login1$Password"" type=""password"" id=""ctl00_Main_Login1_Password"" />
<input type=""submit"" name=""ctl00$Main$Login1$LoginButton"" value=""Log In"" id=""ctl00_Main_Login1_LoginButton"" />
</form></body></html>";

        /// <summary>
        /// Page recorded after sign-in: two inputs whose names both end in txtName, under the Main
        /// and Side containers, a ScriptManager and UpdatePanel set up in script, and hidden fields
        /// for tree-view expand state and scroll position.
        /// </summary>
        private const string CompanyHtml = @"<html><body><form name=""aspnetForm"" method=""post"" action=""Company.aspx"" id=""aspnetForm"">
<input type=""hidden"" name=""ctl00_Side_tvMenu_ExpandState"" id=""ctl00_Side_tvMenu_ExpandState"" value=""ennn"" />
<input type=""hidden"" name=""__EVENTTARGET"" id=""__EVENTTARGET"" value="""" />
<script type=""text/javascript"">
Sys.WebForms.PageRequestManager._initialize('ctl00$ScriptManager1', document.getElementById('aspnetForm'));
Sys.WebForms.PageRequestManager.getInstance()._updateControls(['tctl00$Main$UpdatePanel1'], [], [], 90);
</script>
<div id=""ctl00_Main_UpdatePanel1"">
<input name=""ctl00$Main$txtName"" type=""text"" id=""ctl00_Main_txtName"" />
<input type=""submit"" name=""ctl00$Main$btnSave"" value=""Save"" id=""ctl00_Main_btnSave"" />
</div>
<input name=""ctl00$Side$txtName"" type=""text"" id=""ctl00_Side_txtName"" />
<input type=""hidden"" name=""__SCROLLPOSITIONX"" id=""__SCROLLPOSITIONX"" value=""0"" />
<input type=""hidden"" name=""__SCROLLPOSITIONY"" id=""__SCROLLPOSITIONY"" value=""0"" />
</form></body></html>";

        /// <summary>
        /// Recording processed by RunPluginOnRecording; MSTest runs that initializer before each
        /// test method, so each test gets a fresh one.
        /// </summary>
        private PostWebTestRecordingEventArgs recording;
        #endregion

        #region Methods

        // Records sign-in (redirected to Company.aspx), a ScriptResource.axd and a Save postback of Company.aspx,
        // then runs the plug-in.
        [TestInitialize]
        public void RunPluginOnRecording()
        {
            // Each AddPage call appends a request and a result page with the same request Id, so
            // Items and result Children stay in step.
            var webTest = new DeclarativeWebTest();
            var result = new WebTestResult();
            // First request: the GET of the sign-in page, answered with LoginHtml.
            AddPage(webTest, result, new WebTestRequest(LoginUrl), "text/html; charset=utf-8", LoginHtml);

            // The sign-in post goes to the same URL, but its recorded response is Company.aspx's
            // HTML, as after a followed redirect.
            var login = new WebTestRequest(LoginUrl);
            var loginBody = new FormPostHttpBody();
            // The test expects __LASTFOCUS to be dropped and the three ctl00$ names shortened.
            loginBody.Add("__LASTFOCUS", "");
            loginBody.Add("ctl00$Main$Login1$UserName", "storekeeper");
            loginBody.Add("ctl00$Main$Login1$Password", "secret");
            loginBody.Add("ctl00$Main$Login1$LoginButton", "Log In");
            login.Body = loginBody;
            AddPage(webTest, result, login, "text/html; charset=utf-8", CompanyHtml);

            // Script resource request, which the tests expect to be removed together with its
            // result.
            AddPage(webTest, result, new WebTestRequest("http://localhost:3812/Inventory.UI/ScriptResource.axd?d=Yq3nB0oLw5e1&t=633679815385000000"),
                    "application/x-javascript", "// ScriptResource");

            // Partial postback of Company.aspx; its text/plain response holds no HTML form.
            var save = new WebTestRequest(CompanyUrl);
            var saveBody = new FormPostHttpBody();
            // The value names the UpdatePanel and the button, separated by '|'; both halves are
            // expected to be rewritten, giving {{#UpdatePanel1}}|{{#btnSave}}.
            saveBody.Add("ctl00$ScriptManager1", "ctl00$Main$UpdatePanel1|ctl00$Main$btnSave");
            saveBody.Add("ctl00_Side_tvMenu_ExpandState", "ennn");
            saveBody.Add("__EVENTTARGET", "");
            saveBody.Add("ctl00$Main$txtName", "Acme Trading");
            // Second field whose name ends in txtName; the test expects {{#txtName.2}} so the two
            // stay apart.
            saveBody.Add("ctl00$Side$txtName", "");
            saveBody.Add("__SCROLLPOSITIONX", "0");
            // Scroll Y differs from the page's 0, yet the expected names drop both scroll fields,
            // as they drop the expand state.
            saveBody.Add("__SCROLLPOSITIONY", "240");
            saveBody.Add("ctl00$Main$btnSave", "Save");
            save.Body = saveBody;
            AddPage(webTest, result, save, "text/plain; charset=utf-8", "1|#||4|0|updatePanel|ctl00_Main_UpdatePanel1||");

            recording = new PostWebTestRecordingEventArgs(result, webTest);
            // Sender is null; the plug-in gets only the event arguments, which wrap the recorded
            // test and its result.
            new ControlIDShrinker().PostWebTestDynamicParameterDetection(null, recording);
        }

        [TestMethod]
        public void RewritesRequestsAndFormPostParameters()
        {
            // The plug-in must report that it changed the recording.
            Assert.IsTrue(recording.RecordedWebTestModified);

            var requests = recording.RecordedWebTest.Items.Cast<WebTestRequest>().ToList();
            // Four requests were recorded; removing the ScriptResource.axd one leaves three, and
            // its result must go too so items and results still pair up.
            Assert.AreEqual(3, requests.Count, "the ScriptResource.axd request is removed");
            Assert.AreEqual(3, recording.RecordedWebTestResult.Children.Count);
            Assert.IsFalse(requests.Any(r => r.Url.Contains("ScriptResource.axd")));

            // Only the scheme, host and port are replaced; the path and encoded query are kept
            // verbatim.
            Assert.AreEqual(ServerUrl + "/Inventory.UI/Login.aspx?ReturnUrl=%2fInventory.UI%2fPages%2fCompany.aspx", requests[0].Url);
            Assert.AreEqual(ServerUrl + "/Inventory.UI/Login.aspx?ReturnUrl=%2fInventory.UI%2fPages%2fCompany.aspx", requests[1].Url);
            Assert.AreEqual(ServerUrl + "/Inventory.UI/Pages/Company.aspx", requests[2].Url);

            var login = ((FormPostHttpBody)requests[1].Body).FormPostParameters;
            // Each name is cut to its last $ segment and wrapped in {{#...}}; for example,
            // ctl00$Main$Login1$UserName becomes {{#UserName}}.
            CollectionAssert.AreEqual(new[] { "{{#UserName}}", "{{#Password}}", "{{#LoginButton}}" }, login.Select(p => p.Name).ToArray());
            // Values are left as recorded.
            Assert.AreEqual("storekeeper", login[0].Value);

            // The IDs of Company.aspx come from the sign-in's redirected response (the postback's answer has none).
            var save = ((FormPostHttpBody)requests[2].Body).FormPostParameters;
            // The order of the remaining fields is kept, and __EVENTTARGET stays as it is while
            // the expand-state and scroll fields are gone; the Side container's txtName gets the
            // .2 suffix because it comes second.
            CollectionAssert.AreEqual(new[] { "{{#ScriptManager1}}", "__EVENTTARGET", "{{#txtName}}", "{{#txtName.2}}", "{{#btnSave}}" },
                                      save.Select(p => p.Name).ToArray());
            Assert.AreEqual("{{#UpdatePanel1}}|{{#btnSave}}", save[0].Value);
            Assert.AreEqual("Acme Trading", save[2].Value);
        }

        [TestMethod]
        public void AddsPluginReferencesAndConfigDataSource()
        {
            var references = recording.RecordedWebTest.WebTestPluginReferences;
            // Exactly two references, in this order: the ASP.NET plug-in, then the date plug-in.
            CollectionAssert.AreEqual(new[] { "ASPNETWebTestPlugin", "Generate Date" }, references.Select(r => r.DisplayName).ToArray());
            // Generate Date refers to GenerateDatesPlugin, which puts Today, Yesterday and
            // Tomorrow into the context before each run.
            Assert.AreEqual(typeof(Inventory.Test.Library.Plugin.GenerateDatesPlugin), references[1].Type);

            // Single fails unless exactly one data source was added.
            var dataSource = recording.RecordedWebTest.DataSources.Single();
            Assert.AreEqual("Config", dataSource.Name);
            Assert.AreEqual("Microsoft.VisualStudio.TestTools.DataSource.XML", dataSource.Provider);
            // The XML file is looked up two folders above the data directory.
            Assert.AreEqual("|DataDirectory|\\..\\..\\TestParameters.xml", dataSource.Connection);
            // Random access picks a random TestParameters row for each iteration.
            Assert.AreEqual(DataBindingAccessMethod.Random, dataSource.AccessMethod);
            CollectionAssert.AreEqual(new[] { "TestParameters" }, dataSource.Tables);
        }

        // An ImageButton of a GridView row posts its click as "name.x" and "name.y"
        [TestMethod]
        public void RewritesImageButtonCoordinates()
        {
            const string GridUrl = "http://localhost:3812/Inventory.UI/Pages/Warehouses.aspx";
            // Own recording: a GET of a grid page, then a post of an image button click, run
            // through a fresh plug-in instance.
            var webTest = new DeclarativeWebTest();
            var result = new WebTestResult();
            AddPage(webTest, result, new WebTestRequest(GridUrl), "text/html; charset=utf-8",
                    @"<html><body><form method=""post""><input type=""image"" name=""ctl00$ContentPlaceHolder1$gvWarehouses$ctl03$ibtnEdit"" src=""edit.png"" /></form></body></html>");
            var click = new WebTestRequest(GridUrl);
            var clickBody = new FormPostHttpBody();
            // The browser posts the click as the control name plus .x and .y; the expected result
            // keeps these suffixes outside the braces.
            clickBody.Add("ctl00$ContentPlaceHolder1$gvWarehouses$ctl03$ibtnEdit.x", "9");
            clickBody.Add("ctl00$ContentPlaceHolder1$gvWarehouses$ctl03$ibtnEdit.y", "7");
            click.Body = clickBody;
            AddPage(webTest, result, click, "text/html; charset=utf-8", "<html><body></body></html>");

            new ControlIDShrinker().PostWebTestDynamicParameterDetection(null, new PostWebTestRecordingEventArgs(result, webTest));

            // The expected names are {{#ibtnEdit}}.x and {{#ibtnEdit}}.y, even though the page's
            // input has a name and no id.
            CollectionAssert.AreEqual(new[] { "{{#ibtnEdit}}.x", "{{#ibtnEdit}}.y" }, clickBody.FormPostParameters.Select(p => p.Name).ToArray());
            // Click coordinates stay as recorded.
            Assert.AreEqual("9", clickBody.FormPostParameters[0].Value);
        }

        // A comment recorded before the pages (an item without a result), a transaction's result after them, and a site at
        // the server's root, whose URLs are kept.
        [TestMethod]
        public void KeepsCommentsAndRootSiteUrls()
        {
            const string RootUrl = "http://inventory/Login.aspx";
            var webTest = new DeclarativeWebTest();
            var result = new WebTestResult();
            // A non-request item first means Items and result Children no longer line up by index.
            webTest.Items.Add(new Comment());
            AddPage(webTest, result, new WebTestRequest(RootUrl), "text/html; charset=utf-8", LoginHtml);
            // ScriptResource.axd at the root site, expected to be removed as in the first
            // recording.
            AddPage(webTest, result, new WebTestRequest("http://inventory/ScriptResource.axd?d=Yq3n"), "application/x-javascript", "// ScriptResource");
            AddPage(webTest, result, new WebTestRequest(RootUrl), "text/html; charset=utf-8", CompanyHtml);
            // A result that is not a page, appended after the pages.
            result.Children.Add(new TransactionResult());

            new ControlIDShrinker().PostWebTestDynamicParameterDetection(null, new PostWebTestRecordingEventArgs(result, webTest));

            // The comment stays in place as the first item.
            Assert.IsInstanceOfType(webTest.Items[0], typeof(Comment));
            // Both remaining URLs are expected unchanged, with no Config placeholder put in.
            CollectionAssert.AreEqual(new[] { RootUrl, RootUrl }, webTest.Items.Skip(1).Cast<WebTestRequest>().Select(r => r.Url).ToArray());
        }

        /// <summary>
        /// Minimal WebTestItem that is not a request, standing for a recorded comment.
        /// </summary>
        private class Comment : WebTestItem
        {
        }

        /// <summary>
        /// Minimal result unit that is not a WebTestResultPage, standing for a transaction's
        /// result.
        /// </summary>
        private class TransactionResult : WebTestResultUnit
        {
        }

        /// <summary>
        /// Appends the request to the test and a result page keyed by the request's Id, holding a
        /// response with the given content type and body; calling it in order keeps items and
        /// results aligned.
        /// </summary>
        private static void AddPage(DeclarativeWebTest webTest, WebTestResult result, WebTestRequest request, string contentType, string body)
        {
            webTest.Items.Add(request);
            result.Children.Add(new WebTestResultPage(request.Id, new WebTestResponse(contentType, body)));
        }
        #endregion
    }
}
