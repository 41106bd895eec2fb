/*
 * Builds a recorded web test and its result in memory, returned as PostWebTestRecordingEventArgs.
 * Create adds each request to the DeclarativeWebTest's items and, through AddPage, adds a result
 * page holding the canned response under the same request id, so requests and responses stay
 * paired in order. The form posts repeat the hidden field values found in the canned HTML. The
 * asynchronous postback responses are built as UpdatePanel delta text by AsyncPostBackResponse.
 */
using System;
using Microsoft.VisualStudio.TestTools.WebTesting;

namespace Inventory.TestRecorderExtensions.Example
{
    // A recording of: sign in (redirected from Company.aspx), the browser loading a ScriptResource.axd,
    // then two asynchronous postbacks of Company.aspx (country drop-down, Save button).
    public static class RecordedCompanyTest
    {
        #region Fields

        /// <summary>
        /// The sign-in page reached by the redirect, with the company page as its return URL. The
        /// first two requests both use it.
        /// </summary>
        private const string LoginUrl = "http://localhost:3812/Inventory.UI/Login.aspx?ReturnUrl=%2fInventory.UI%2fPages%2fCompany.aspx";
        /// <summary>
        /// Both asynchronous postbacks post to this page.
        /// </summary>
        private const string CompanyUrl = "http://localhost:3812/Inventory.UI/Pages/Company.aspx";
        /// <summary>
        /// The script resource requested third. Its query string matches the src of the script tag
        /// in CompanyHtml, where the ampersand is written as an HTML entity.
        /// </summary>
        private const string ScriptResourceUrl = "http://localhost:3812/Inventory.UI/ScriptResource.axd?d=Yq3nB0oLw5e1Zx6p2rV9KQ2&t=633679815385000000";

        /// <summary>
        /// The canned sign-in page. Its __VIEWSTATE and __EVENTVALIDATION values are the ones the
        /// sign-in post in Create sends back.
        /// </summary>
        private const string LoginHtml = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"">
<head><title>Inventory - Sign in</title></head>
<body>
<form name=""aspnetForm"" method=""post"" action=""Login.aspx?ReturnUrl=%2fInventory.UI%2fPages%2fCompany.aspx"" id=""aspnetForm"">
<div>
<input type=""hidden"" name=""__LASTFOCUS"" id=""__LASTFOCUS"" value="""" />
<input type=""hidden"" name=""__VIEWSTATE"" id=""__VIEWSTATE"" value=""/wEPDwULLTEyMjA4NTc1NzVkZKxbO4Uo"" />
</div>
<table id=""ctl00_Main_Login1"" cellspacing=""0"" cellpadding=""1"" border=""0"" style=""border-collapse:collapse;"">
<tr><td><label for=""ctl00_Main_Login1_UserName"">User Name:</label></td>
<td><input name=""ctl00$Main$Login1$UserName"" type=""text"" id=""ctl00_Main_Login1_UserName"" /></td></tr>
<tr><td><label for=""ctl00_Main_Login1_Password"">Password:</label></td>
<td><input name=""ctl00$Main$Login1$Password"" type=""password"" id=""ctl00_Main_Login1_Password"" /></td></tr>
<tr><td colspan=""2""><input id=""ctl00_Main_Login1_RememberMe"" type=""checkbox"" name=""ctl00$Main$Login1$RememberMe"" /><label for=""ctl00_Main_Login1_RememberMe"">Remember me next time.</label></td></tr>
<tr><td colspan=""2""><input type=""submit"" name=""ctl00$Main$Login1$LoginButton"" value=""Log In"" id=""ctl00_Main_Login1_LoginButton"" /></td></tr>
</table>
<div>
<input type=""hidden"" name=""__EVENTVALIDATION"" id=""__EVENTVALIDATION"" value=""/wEWBgKW4NXoBwLB2tiHDgK1qbSRCwKC3IeGDAKk0bSmB"" />
</div>
</form>
</body>
</html>";

        /// <summary>
        /// The canned company page. The country drop-down posts back on change, and the inline
        /// script registers ScriptManager1 and UpdatePanel1 for partial updates. CompanyPostBody
        /// posts its hidden field values back.
        /// </summary>
        private const string CompanyHtml = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"">
<head><title>Inventory - Companies</title></head>
<body>
<form name=""aspnetForm"" method=""post"" action=""Company.aspx"" id=""aspnetForm"">
<div>
<input type=""hidden"" name=""ctl00_Side_tvMenu_ExpandState"" id=""ctl00_Side_tvMenu_ExpandState"" value=""ennn"" />
<input type=""hidden"" name=""ctl00_Side_tvMenu_SelectedNode"" id=""ctl00_Side_tvMenu_SelectedNode"" value="""" />
<input type=""hidden"" name=""__EVENTTARGET"" id=""__EVENTTARGET"" value="""" />
<input type=""hidden"" name=""__EVENTARGUMENT"" id=""__EVENTARGUMENT"" value="""" />
<input type=""hidden"" name=""ctl00_Side_tvMenu_PopulateLog"" id=""ctl00_Side_tvMenu_PopulateLog"" value="""" />
<input type=""hidden"" name=""__LASTFOCUS"" id=""__LASTFOCUS"" value="""" />
<input type=""hidden"" name=""__VIEWSTATE"" id=""__VIEWSTATE"" value=""/wEPDwUKMTY1NDU2MTA1Mg9kFgJmD2QWAgIDD2QWBAIBD2QWAmYPZBYCZg"" />
</div>
<script src=""/Inventory.UI/ScriptResource.axd?d=Yq3nB0oLw5e1Zx6p2rV9KQ2&amp;t=633679815385000000"" type=""text/javascript""></script>
<script type=""text/javascript"">
//<![CDATA[
Sys.WebForms.PageRequestManager._initialize('ctl00$ScriptManager1', document.getElementById('aspnetForm'));
Sys.WebForms.PageRequestManager.getInstance()._updateControls(['tctl00$Main$UpdatePanel1'], [], [], 90);
//]]>
</script>
<div id=""main"">
<div id=""ctl00_Main_UpdatePanel1"">
Name <input name=""ctl00$Main$txtName"" type=""text"" id=""ctl00_Main_txtName"" />
Country <select name=""ctl00$Main$ddlCountry"" onchange=""javascript:setTimeout('__doPostBack(\'ctl00$Main$ddlCountry\',\'\')', 0)"" id=""ctl00_Main_ddlCountry"">
<option selected=""selected"" value=""1"">Egypt</option>
<option value=""2"">Saudi Arabia</option>
</select>
City <select name=""ctl00$Main$ddlCity"" id=""ctl00_Main_ddlCity""><option value=""1"">Cairo</option></select>
<input type=""submit"" name=""ctl00$Main$btnSave"" value=""Save"" id=""ctl00_Main_btnSave"" />
</div>
</div>
<div id=""side"">
<a href=""#ctl00_Side_tvMenu_SkipLink""></a><div id=""ctl00_Side_tvMenu""><a href=""Warehouse.aspx"">Warehouses</a></div>
Search <input name=""ctl00$Side$txtName"" type=""text"" id=""ctl00_Side_txtName"" />
<input type=""submit"" name=""ctl00$Side$btnGo"" value=""Go"" id=""ctl00_Side_btnGo"" />
</div>
<div>
<input type=""hidden"" name=""__SCROLLPOSITIONX"" id=""__SCROLLPOSITIONX"" value=""0"" />
<input type=""hidden"" name=""__SCROLLPOSITIONY"" id=""__SCROLLPOSITIONY"" value=""0"" />
<input type=""hidden"" name=""__EVENTVALIDATION"" id=""__EVENTVALIDATION"" value=""/wEWCALZ8/2GBgKL1KDEBwLs0fbZDALs0bLrBgK/7YmVDwKf"" />
</div>
</form>
</body>
</html>";

        /// <summary>
        /// The UpdatePanel content after the country change: the second country is selected and the
        /// city list is refilled with two cities. Both asynchronous responses reuse this content.
        /// </summary>
        private const string CityUpdateHtml = @"
Name <input name=""ctl00$Main$txtName"" type=""text"" value=""Acme Trading"" id=""ctl00_Main_txtName"" />
Country <select name=""ctl00$Main$ddlCountry"" id=""ctl00_Main_ddlCountry""><option value=""1"">Egypt</option><option selected=""selected"" value=""2"">Saudi Arabia</option></select>
City <select name=""ctl00$Main$ddlCity"" id=""ctl00_Main_ddlCity""><option value=""3"">Riyadh</option><option value=""4"">Jeddah</option></select>
<input type=""submit"" name=""ctl00$Main$btnSave"" value=""Save"" id=""ctl00_Main_btnSave"" />
";
        #endregion

        #region Methods

        /// <summary>
        /// Adds five requests in order: the sign-in page, the sign-in post, the script resource,
        /// the country postback and the save postback. The result gets one page per request, in the
        /// same order.
        /// </summary>
        public static PostWebTestRecordingEventArgs Create()
        {
            var webTest = new DeclarativeWebTest();
            var result = new WebTestResult();

            AddPage(webTest, result, new WebTestRequest(LoginUrl), "text/html; charset=utf-8", LoginHtml);

            // The sign-in post goes to the same URL as the first request and sends the login
            // form's fields, with the hidden values copied from LoginHtml.
            var login = new WebTestRequest(LoginUrl);
            var loginBody = new FormPostHttpBody();
            loginBody.Add("__LASTFOCUS", "");
            loginBody.Add("__VIEWSTATE", "/wEPDwULLTEyMjA4NTc1NzVkZKxbO4Uo");
            loginBody.Add("ctl00$Main$Login1$UserName", "storekeeper");
            loginBody.Add("ctl00$Main$Login1$Password", "secret");
            loginBody.Add("ctl00$Main$Login1$LoginButton", "Log In");
            loginBody.Add("__EVENTVALIDATION", "/wEWBgKW4NXoBwLB2tiHDgK1qbSRCwKC3IeGDAKk0bSmB");
            login.Body = loginBody;
            // The sign-in redirects to the ReturnUrl page: the recorded response is Company.aspx.
            AddPage(webTest, result, login, "text/html; charset=utf-8", CompanyHtml);

            AddPage(webTest, result, new WebTestRequest(ScriptResourceUrl), "application/x-javascript", "// Sys.WebForms.PageRequestManager ...");

            // For the country change, ScriptManager1 names the panel and its triggering control
            // after a pipe, and __EVENTTARGET names the drop-down. Country "2" is posted with no
            // city, because this postback refills the city list.
            var countryChanged = new WebTestRequest(CompanyUrl);
            countryChanged.Body = CompanyPostBody("ctl00$Main$UpdatePanel1|ctl00$Main$ddlCountry", "ctl00$Main$ddlCountry", "Acme Trading", "2", null);
            AddPage(webTest, result, countryChanged, "text/plain; charset=utf-8", AsyncPostBackResponse(CityUpdateHtml));

            // For the save, the empty event target makes CompanyPostBody add the Save button's
            // field. City "3" is the first city of the refilled list in CityUpdateHtml.
            var save = new WebTestRequest(CompanyUrl);
            save.Body = CompanyPostBody("ctl00$Main$UpdatePanel1|ctl00$Main$btnSave", "", "Acme Trading", "2", "3");
            AddPage(webTest, result, save, "text/plain; charset=utf-8", AsyncPostBackResponse(CityUpdateHtml));

            return new PostWebTestRecordingEventArgs(result, webTest);
        }

        /// <summary>
        /// Keeps the test and its result in step. The result page carries the request's Id, which
        /// ties the canned response to its request.
        /// </summary>
        private static void AddPage(DeclarativeWebTest webTest, WebTestResult result, WebTestRequest request, string contentType, string body)
        {
            webTest.Items.Add(request);
            result.Children.Add(new WebTestResultPage(request.Id, new WebTestResponse(contentType, body)));
        }

        /// <summary>
        /// Builds a post of the company form from the hidden fields of CompanyHtml, filling in the
        /// given values. A null city leaves the city field out. An empty eventTarget means a button
        /// submit, so the btnSave pair is appended at the end.
        /// </summary>
        private static FormPostHttpBody CompanyPostBody(string scriptManager, string eventTarget, string name, string country, string city)
        {
            var body = new FormPostHttpBody();
            body.Add("ctl00$ScriptManager1", scriptManager);
            body.Add("ctl00_Side_tvMenu_ExpandState", "ennn");
            body.Add("ctl00_Side_tvMenu_SelectedNode", "");
            body.Add("__EVENTTARGET", eventTarget);
            body.Add("__EVENTARGUMENT", "");
            body.Add("ctl00_Side_tvMenu_PopulateLog", "");
            body.Add("__LASTFOCUS", "");
            body.Add("__VIEWSTATE", "/wEPDwUKMTY1NDU2MTA1Mg9kFgJmD2QWAgIDD2QWBAIBD2QWAmYPZBYCZg");
            body.Add("ctl00$Main$txtName", name);
            body.Add("ctl00$Main$ddlCountry", country);
            if (city != null)
                body.Add("ctl00$Main$ddlCity", city);
            body.Add("ctl00$Side$txtName", "");
            body.Add("__SCROLLPOSITIONX", "0");
            body.Add("__SCROLLPOSITIONY", "240");
            body.Add("__EVENTVALIDATION", "/wEWCALZ8/2GBgKL1KDEBwLs0fbZDALs0bLrBgK/7YmVDwKf");
            // The __ASYNCPOST flag marks a partial-page postback. The server answers it with delta
            // text rather than a full page, which is why AddPage records these responses as
            // text/plain.
            body.Add("__ASYNCPOST", "true");
            if (eventTarget == "")
                body.Add("ctl00$Main$btnSave", "Save");
            return body;
        }

        // The delta that an asynchronous postback answers with: the new UpdatePanel content and hidden fields.
        private static string AsyncPostBackResponse(string updatePanelHtml)
        {
            // This view state differs from the one CompanyPostBody posts, so the response's hidden
            // field carries a new value.
            const string viewState = "/wEPDwUKMTY1NDU2MTA1Mg9kFgJmD2QWAgIDD2QWBAIBD2QWAmYPZBYCZh";
            // Each delta entry is written as length|type|id|content|, where the length counts the
            // content's characters. The panel's length comes from updatePanelHtml.Length,
            // "tctl00$Main$UpdatePanel1" gives 24, "ctl00$Main$UpdatePanel1" gives 23, and the
            // timeout "90" gives 2. The leading entry has type # and content 4.
            return "1|#||4|" + updatePanelHtml.Length + "|updatePanel|ctl00_Main_UpdatePanel1|" + updatePanelHtml
                + "|0|hiddenField|__EVENTTARGET||0|hiddenField|__EVENTARGUMENT||" + viewState.Length + "|hiddenField|__VIEWSTATE|" + viewState
                + "|0|asyncPostBackControlIDs|||0|postBackControlIDs|||24|updatePanelIDs||tctl00$Main$UpdatePanel1|0|childUpdatePanelIDs|||23|panelsToRefreshIDs||ctl00$Main$UpdatePanel1|2|asyncPostBackTimeout||90|";
        }
        #endregion
    }
}
