/*
 * Rewrites a recorded ASP.NET web test after dynamic parameter detection so that its URLs and
 * control names replay with short, stable references. Requests for ScriptResource.axd are dropped
 * first, and every other URL is rebased onto a Config.TestParameters.ServerURL placeholder. Then,
 * for each recorded page, control IDs found in its response (update panels, form elements and
 * script managers) are paired with short '#name' selectors in one shared dictionary. That page's
 * form post names and values are rewritten from the dictionary, which is cleared whenever the next
 * request leaves the page. Last, two plugin references and a "Config" XML data source are added if
 * absent, with every step logged to log.txt in the temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.WebTesting;
using Inventory.TestRecorderExtensions;
using Dropthings.Test.Rules;
using Inventory.Test.Library.Rules;

namespace Inventory.TestRecorderExtensions
{
    /// <summary>
    /// Recorder plugin whose only state across calls is idDictionary, so the order in which
    /// PostWebTestDynamicParameterDetection runs its steps for each page decides which mappings are
    /// visible when a request is rewritten.
    /// </summary>
    public class ControlIDShrinker : WebTestRecorderPlugin
    {
        #region Fields

        /// <summary>
        /// Suffixes matched by ShouldBeRemoved with EndsWith, so a post parameter such as
        /// "ctl00$Main$Tree_ExpandState" is removed whatever naming-container prefix comes before
        /// the suffix.
        /// </summary>
        private string[] noisyParameters = new string[] { 
            "_PopulateLog", 
            "_SelectedNode", 
            "_ExpandState", 
            "__SCROLLPOSITIONX", 
            "__SCROLLPOSITIONY", 
            "__LASTFOCUS", 
            "_ClientState"
        };
        
        private string[] parametersHasNoisyValues = new string[] { 
            "__EVENTTARGET", 
            "__EVENTARGUMENT"
        };

        /// <summary>
        /// Holds entries in both directions: ShrinkID stores selector to full ID (for example
        /// "#btnGo" to "ctl00$Main$btnGo"), while ExtractElements and ExtractUpdatePanelsAndGrids
        /// store full ID to selector. The value rewriting step relies on this by searching both
        /// keys and values.
        /// </summary>
        private Dictionary<string, string> idDictionary = new Dictionary<string, string>();
        #endregion

        #region Methods

        // Called by the WebTest after the recording is performed.
        public override void PostWebTestRecording(object sender, PostWebTestRecordingEventArgs e)
        {
        }

        // Called by the WebTest after the dynamic parameter detection is performed.
        public override void PostWebTestDynamicParameterDetection(object sender, PostWebTestRecordingEventArgs e)
        {
            Debugger.Launch();
            // File.CreateText overwrites the log from any earlier call, and the finally block
            // closes it even when a step throws.
            StreamWriter logger = File.CreateText(Path.Combine(Path.GetTempPath(), "log.txt"));
            try
            {
                logger.WriteLine("Current folder: " + Environment.CurrentDirectory);
                logger.WriteLine("Current Process Name: " + Process.GetCurrentProcess().ProcessName);
                logger.WriteLine("Current Process ID: " + Process.GetCurrentProcess().Id);
                logger.WriteLine("Current Process Started At: " + Process.GetCurrentProcess().StartTime);

                logger.WriteLine("Recorded Web Test Result has " + e.RecordedWebTestResult.Children.Count + " Children");
                logger.WriteLine("Recorded Web Test  has " + e.RecordedWebTest.Items.Count + " Children");

                // Noise is removed over all children before the main loop, so that loop and the
                // counter + 1 look-ahead in ClearSelectorsDictionary see a child list that no
                // longer contains ScriptResource.axd entries.
                ClearNoiseFromRequests(logger, e);

                for (int counter = 0; counter < e.RecordedWebTestResult.Children.Count; counter++)
                {
                    var recordedWebTestResultUnit = e.RecordedWebTestResult.Children[counter];
                    if (recordedWebTestResultUnit == null)
                        continue;
                    logger.Write("Start dealing with Children in index " + counter);
                    var recordedPage = (recordedWebTestResultUnit as WebTestResultPage);
                    if (recordedPage == null)
                        continue;
                    // Result pages point back to editable test items through
                    // DeclarativeWebTestItemId; any item that is not a WebTestRequest is logged
                    // and skipped.
                    var webTestRequest = e.RecordedWebTest.GetItem(recordedPage.DeclarativeWebTestItemId) as WebTestRequest;
                    if (webTestRequest == null)
                    {
                        logger.WriteLine("\twebTestRequest with DeclarativeWebTestItemId = " + recordedPage.DeclarativeWebTestItemId + " is null ");
                        continue;
                    }
                    if (string.IsNullOrEmpty(recordedPage.RequestResult.Response.ContentType))
                    {
                        logger.WriteLine("\tRequestResult.Response.ContentType == null");
                        continue;
                    }
                    
                    // The response is parsed before the body is rewritten, so names posted by this
                    // request can match IDs from this response as well as IDs kept from earlier
                    // responses of the same page.
                    ExtractElements(logger, recordedPage.RequestResult.Response);

                    if (webTestRequest.Body is FormPostHttpBody)
                    {
                        FormPostHttpBody body = ((FormPostHttpBody)webTestRequest.Body);
                        // Names are rewritten before values, and both steps read the same
                        // dictionary entries.
                        ClearNoiseFromFormPostParametersNames(logger, body);

                        ClearNoiseFromFormPostParametersValues(logger, body.FormPostParameters);
                    }

                    // Runs last for each page, so this page's mappings stay available while its
                    // body is rewritten and are dropped only afterwards if the next request goes
                    // elsewhere.
                    ClearSelectorsDictionary(logger, e, counter, webTestRequest);

                    e.RecordedWebTestModified = true;
                }

                // Both plugin checks match on DisplayName, so running the recorder step again on
                // the same test does not add a second reference of either kind.
                if (((WebTest)e.RecordedWebTest).WebTestPluginReferences.Where<WebTestPluginReference>(d => d.DisplayName == "ASPNETWebTestPlugin").Count() == 0)
                {
                    var refs = ((WebTest)e.RecordedWebTest).WebTestPluginReferences;
                    WebTestPluginReference plugin = new WebTestPluginReference();
                    plugin.DisplayName = "ASPNETWebTestPlugin";
                    plugin.Type = Type.GetType("Dropthings.Test.Plugins.ASPNETWebTestPlugin, Inventory.TestExtensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
                    refs.Add(plugin);
                }

                if (((WebTest)e.RecordedWebTest).WebTestPluginReferences.Where<WebTestPluginReference>(d => d.DisplayName == "Generate Date").Count() == 0)
                {
                    var refs = ((WebTest)e.RecordedWebTest).WebTestPluginReferences;
                    WebTestPluginReference plugin = new WebTestPluginReference();
                    plugin.DisplayName = "Generate Date";
                    plugin.Type = typeof(Inventory.Test.Library.Plugin.GenerateDatesPlugin);
                    refs.Add(plugin);
                }
                
                // The "Config" source supplies the Config.TestParameters.ServerURL value that
                // ClearNoiseFromUrl writes into every URL. It is bound to the TestParameters table
                // of an XML file found relative to the data directory, with rows read in random
                // order.
                if (e.RecordedWebTest.DataSources.Where<DataSource>(d => ((d.Name == "Config"))).Count() == 0)
                {
                    e.RecordedWebTest.AddDataSource("Config",
                                                    "Microsoft.VisualStudio.TestTools.DataSource.XML",
                                                    "|DataDirectory|\\..\\..\\TestParameters.xml",
                                                    DataBindingAccessMethod.Random, new String[] {"TestParameters"});
                }
                
                e.RecordedWebTestModified = true;
            }
            catch (Exception ex)
            {
                logger.WriteLine("EXCEPTION: " + ex.ToString());
                if (ex.InnerException != null)
                    logger.WriteLine("INNER EXCEPTION: " + ex.InnerException.ToString());
                // The exception is rethrown after it and any inner exception are logged, so the
                // recorder still sees the failure.
                throw;
            }
            finally
            {
                logger.Close();
            }
        }

        /// <summary>
        /// Fills idDictionary from one response: update panels first, then form elements and script
        /// managers. A form element ID without '$' comes back unchanged from ShrinkID and is
        /// skipped. Otherwise the full ID is mapped to its selector, while ShrinkID has already
        /// stored the reverse entry.
        /// </summary>
        private void ExtractElements(StreamWriter logger, WebTestResponse webTestResponse)
        {
            ExtractUpdatePanelsAndGrids(logger, webTestResponse);

            var formElements = ExtractFormElements.Extract(webTestResponse.BodyString);
            formElements.AddRange(ExtractScriptManagers.Extract(webTestResponse.BodyString));
            foreach (var formElement in formElements)
            {
                logger.WriteLine("\tShrinking form element " + formElement.ControlFullID);
                var shrinkedName = ShrinkID(logger, formElement.ControlFullID);
                if (shrinkedName == formElement.ControlFullID)
                    continue;
                if (!this.idDictionary.ContainsKey(formElement.ControlFullID))
                {
                    this.idDictionary.Add(formElement.ControlFullID, null);
                    logger.WriteLine(String.Format("\t\t\tidDictionary.Add({0}, null);", formElement.ControlFullID));
                }
                logger.WriteLine(String.Format("\t\t\tidDictionary[{0}] = {1}", formElement.ControlFullID, shrinkedName));
                this.idDictionary[formElement.ControlFullID] = shrinkedName;
            }
        }

        /// <summary>
        /// Only responses that ExtractUpdatePanels accepts as HTML are scanned; any other response
        /// leaves the list empty. Unlike ExtractElements, a panel name without '$' is still stored,
        /// mapped to itself.
        /// </summary>
        private void ExtractUpdatePanelsAndGrids(StreamWriter logger, WebTestResponse response)
        {
            logger.WriteLine("\tExtracting update panels & grids ");

            List<UpdatePanelExtracationData> updatePanelsNames = new List<UpdatePanelExtracationData>();
            if (ExtractUpdatePanels.IsHtmlResponse(response))
            {
                logger.WriteLine("\tHtml Response detected");
                updatePanelsNames = ExtractUpdatePanels.ExtractUpdatePanelNamesFromHtml(response.BodyString);
            }

            foreach (var updatePanelData in updatePanelsNames)
            {
                logger.WriteLine("\tShrinking update panel " + updatePanelData.UpdatePanelName);
                var shrinkedName = ShrinkID(logger, updatePanelData.UpdatePanelName);
                if (!this.idDictionary.ContainsKey(updatePanelData.UpdatePanelName))
                {
                    this.idDictionary.Add(updatePanelData.UpdatePanelName, null);
                    logger.WriteLine(String.Format("\t\t\tidDictionary.Add({0}, null);", updatePanelData.UpdatePanelName));
                }
                logger.WriteLine(String.Format("\t\t\tidDictionary[{0}] = {1}", updatePanelData.UpdatePanelName, shrinkedName));
                this.idDictionary[updatePanelData.UpdatePanelName] = shrinkedName;
            }
        }

        /// <summary>
        /// Walks the result children by index. When a ScriptResource.axd request is removed from
        /// both the result and the test items, counter is decremented so that the child shifted
        /// into the freed slot is still visited. Every other request has its URL rebased by
        /// ClearNoiseFromUrl.
        /// </summary>
        private void ClearNoiseFromRequests(StreamWriter logger, PostWebTestRecordingEventArgs e)
        {
            for (int counter = 0; counter < e.RecordedWebTestResult.Children.Count; counter++)
            {
                var recordedWebTestResultUnit = e.RecordedWebTestResult.Children[counter];
                if (recordedWebTestResultUnit == null)
                    continue;
                var recordedPage = (recordedWebTestResultUnit as WebTestResultPage);
                if (recordedPage == null)
                    continue;
                var webTestRequest = e.RecordedWebTest.GetItem(recordedPage.DeclarativeWebTestItemId) as WebTestRequest;
                if (webTestRequest == null)
                {
                    logger.WriteLine("webTestRequest == null");
                    continue;
                }

                if (webTestRequest.Url == null)
                {
                    logger.WriteLine("webTestRequest.Url == null");
                    continue;
                }

                if (webTestRequest.Url.Contains("ScriptResource.axd"))
                {
                    e.RecordedWebTestResult.Children.RemoveAt(counter);
                    e.RecordedWebTest.Items.Remove(webTestRequest);
                    counter--;
                    logger.WriteLine("\tScriptResource.axd is noisy children & removed successfully, children count is now " + e.RecordedWebTestResult.Children.Count);
                }
                else
                {
                    logger.WriteLine(" and Url = " + webTestRequest.Url);
                    webTestRequest.Url = ClearNoiseFromUrl(webTestRequest.Url);
                    logger.WriteLine(" Url Now is = " + webTestRequest.Url);
                }

            }
        }

        private string ClearNoiseFromUrl(string uri)
        {
            var replacement = "{{"+"Config.TestParameters.ServerURL" + "}}";
            var start = 0;

            if (uri.ToLower().Contains("localhost:"))
            {
                start = uri.IndexOf('/', uri.IndexOf("localhost"));
                uri = uri.Remove(0, start);
            }
            else
            {
                var tempStart = uri.IndexOf("//");
                start = uri.IndexOf('/', tempStart + 2);
                if (start == -1)
                    return uri;
                start = uri.IndexOf('/', start + 1);
                if (start == -1)
                    return uri;
                uri = uri.Remove(0, start);
            }

            return replacement + uri;
        }

        /// <summary>
        /// Keeps idDictionary only when the next child is a request for the same page. That is true
        /// when both Url values are equal, or when the current URL with its query string contains
        /// "?ReturnUrl=" and the next page's name. On the last child, or when the next child yields
        /// no WebTestRequest, nextTestRequest stays null and the dictionary is cleared.
        /// </summary>
        private void ClearSelectorsDictionary(StreamWriter logger, PostWebTestRecordingEventArgs e, int counter, WebTestRequest webTestRequest)
        {
            //Clear the selectors dictionary if the next request different than the current request URL
            WebTestRequest nextTestRequest = null;
            var nextItemIndex = (counter + 1);
            if (e.RecordedWebTestResult.Children.Count > nextItemIndex)
            {
                var nextRecordedPage = (e.RecordedWebTestResult.Children[nextItemIndex] as WebTestResultPage);
                if (nextRecordedPage != null)
                    nextTestRequest = e.RecordedWebTest.GetItem(nextRecordedPage.DeclarativeWebTestItemId) as WebTestRequest;
            }

            var IsInSamePage = false;
            logger.WriteLine("webTestRequest.Url = " + webTestRequest.Url);
            if (nextTestRequest != null)
            {
                logger.WriteLine("nextRequest.Url = " + nextTestRequest.Url);
                IsInSamePage = nextTestRequest.Url == webTestRequest.Url;
                logger.WriteLine("IsInSamePage = " + IsInSamePage);
            }

            var currentUrlWithQueryString = webTestRequest.UrlWithQueryString;
            logger.WriteLine("currentUrlWithQueryString = " + currentUrlWithQueryString);

            if (nextTestRequest != null)
            {
                // The page name is the text after the last '/', for example "Orders.aspx" from
                // "{{Config.TestParameters.ServerURL}}/Orders.aspx". With a current URL of
                // "/Login.aspx?ReturnUrl=%2fOrders.aspx", the redirect case counts as the same
                // page.
                var PageNameLastIndex = (nextTestRequest.Url.LastIndexOf('/') + 1);
                var nextPageName = nextTestRequest.Url.Substring(PageNameLastIndex, nextTestRequest.Url.Length - PageNameLastIndex);

                logger.WriteLine("currentUrlWithQueryString = " + currentUrlWithQueryString + " Next page name = " + nextPageName);

                if (!IsInSamePage
                        && !string.IsNullOrEmpty(currentUrlWithQueryString)
                        && currentUrlWithQueryString.Contains("?ReturnUrl=")
                        && currentUrlWithQueryString.Contains(nextPageName))
                {
                    IsInSamePage = true;
                    logger.WriteLine("IsInSamePage = " + IsInSamePage);
                }
            }

            logger.WriteLine("IsInSamePage = " + IsInSamePage);

            if (nextTestRequest == null || !IsInSamePage)
            {
                logger.WriteLine("Clearing idDictionary");
                this.idDictionary.Clear();
            }
        }

        /// <summary>
        /// Walks parameters by index so that removal can step index back and avoid skipping the
        /// next one. Image-button coordinate names such as "ctl00$Main$btnGo.x" are split into a
        /// base name and a ".x" suffix. The base name is then checked for noise and looked up, and
        /// the suffix is added back, giving "{{#btnGo}}.x".
        /// </summary>
        private void ClearNoiseFromFormPostParametersNames(StreamWriter logger, FormPostHttpBody body)
        {
            logger.WriteLine("\tBody of the pulled WebTestRequest is casted as FormPostHttpBody");

            if (body.FormPostParameters == null)
            {
                logger.WriteLine("\tbody.FormPostParameters is null");
                return;
            }
            logger.WriteLine("\tBody has " + body.FormPostParameters.Count + " Form post parameters");

            for (int index = 0; index < body.FormPostParameters.Count; index++)
            {
                var paramter = body.FormPostParameters[index];
                var formPostParameterName = paramter.Name;

                var xORy = "";
                if (formPostParameterName.EndsWith(".x", StringComparison.OrdinalIgnoreCase)
                    || formPostParameterName.EndsWith(".y", StringComparison.OrdinalIgnoreCase))
                {
                    var dotIndex = formPostParameterName.LastIndexOf(".");
                    // Takes exactly the dot and the single letter, keeping the letter's original
                    // case.
                    xORy = formPostParameterName.Substring(dotIndex, 2);
                    formPostParameterName = formPostParameterName.Substring(0, dotIndex);
                }

                logger.WriteLine("\t\tpost paramter at index " + index + " with name = " + formPostParameterName + " and value = " + paramter.Value);

                if (ShouldBeRemoved(formPostParameterName))
                {
                    body.FormPostParameters.RemoveAt(index);

                    index--;
                    logger.WriteLine("\t\tTaged as noisy parameter and removed successfully, parameters count is " + body.FormPostParameters.Count);
                }
                else if (this.idDictionary.ContainsKey(formPostParameterName))
                {
                    // The name becomes a reference to whatever the dictionary holds for this full
                    // ID, normally its '#' selector.
                    paramter.Name = "{{" + this.idDictionary[formPostParameterName] + "}}" + xORy;
                }
            }
        }

        /// <summary>
        /// Only values containing '$' are touched. Each value is split on '|' and every part is
        /// looked up on its own. For example, "ctl00$Main$Panel1|ctl00$Main$btnGo" becomes
        /// "{{#Panel1}}|{{#btnGo}}" when ShrinkID has stored those selectors.
        /// </summary>
        private void ClearNoiseFromFormPostParametersValues(StreamWriter logger, FormPostParameterCollection formPostParameterCollection)
        {
            logger.WriteLine("\tStart clearing noise from parameters values");

            foreach (var pparam in formPostParameterCollection)
            {
                if (!pparam.Value.Contains("$"))
                    continue;
                logger.WriteLine("\tparameter name = " + pparam.Name + ", value = " + pparam.Value);

                var valueParts = pparam.Value.Split('|');
                logger.WriteLine("\tpparam.Value.Split('|')");
                for (int indx = 0; indx < valueParts.Length; indx++)
                {
                    logger.WriteLine("\tvalueParts[" + indx + "] = " + valueParts[indx]);
                }

                var newValue = "";
                for (int indx = 0; indx < valueParts.Length; indx++)
                {
                    var selector = valueParts[indx];
                    var idDictionaryItemResult = "";
                    logger.WriteLine("\tSearching idDictionary with any item has value = " + valueParts[indx]);
                    // A part equal to an entry's value is replaced by that entry's key in braces.
                    // If several entries share the value, the last one enumerated wins because the
                    // result is overwritten.
                    foreach (KeyValuePair<string, string> idDictionaryItem in this.idDictionary)
                    {
                        if (selector == idDictionaryItem.Value)
                        {
                            logger.WriteLine("\tfound item with key = " + idDictionaryItem.Key + " and value = " + selector);
                            idDictionaryItemResult = "{{" + idDictionaryItem.Key + "}}";
                            if (indx < valueParts.Length - 1)
                            {
                                idDictionaryItemResult += "|";
                            }
                            logger.WriteLine("\tnewValue = " + newValue);
                        }
                    }

                    if (string.IsNullOrEmpty(idDictionaryItemResult))
                    {
                        logger.WriteLine("\tSearching idDictionary with any item has key = " + valueParts[indx]);
                        foreach (KeyValuePair<string, string> idDictionaryItem in this.idDictionary)
                        {
                            if (selector == idDictionaryItem.Key)
                            {
                                logger.WriteLine("\tfound item with key = " + idDictionaryItem.Key + " and value = " + idDictionaryItem.Value);
                                newValue += "{{" + idDictionaryItem.Value + "}}";
                                if (indx < valueParts.Length - 1)
                                {
                                    newValue += "|";
                                }
                                logger.WriteLine("\tnewValue = " + newValue);
                            }
                        }
                    }


                    // A part with no value match keeps its text, and '|' separators are added
                    // between parts but never after the last.
                    if (string.IsNullOrEmpty(idDictionaryItemResult))
                    {
                        newValue += selector;
                        if (indx < valueParts.Length - 1)
                        {
                            newValue += "|";
                        }
                    }
                    newValue += idDictionaryItemResult;
                }
                if (newValue == "")
                {
                    logger.WriteLine("\tnewValue == \"\"");
                    newValue = pparam.Value;
                }
                pparam.Value = newValue;
                logger.WriteLine("\t\t is now name = " + pparam.Name + ", value = " + pparam.Value);
            }
        }

        private bool HasNoisyValues(string paramter)
        {
            foreach (var noisyValuesParameter in parametersHasNoisyValues)
            {
                if (noisyValuesParameter == paramter)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a selector from the text after the last '$', for example "ctl00$A$btnGo" gives
        /// "#btnGo". If that selector already maps to a different full ID, it tries "#btnGo.2",
        /// "#btnGo.3" and so on, so a later "ctl00$B$btnGo" gets "#btnGo.2". The loop stops at a
        /// free selector or one already mapped to this ID, and the selector-to-ID entry is stored.
        /// IDs without '$' are returned unchanged and not recorded.
        /// </summary>
        public string ShrinkID(StreamWriter logger, string controlID)
        {
            int lastIndex = controlID.LastIndexOf('$');
            if (lastIndex == -1) return controlID;

            logger.WriteLine("\t\t\tShrinkID called");
            string extracted = controlID.Substring(lastIndex + 1);
            int iteration = 1;
            string potentialSelector = "#" + extracted;
            while (idDictionary.ContainsKey(potentialSelector))
            {
                logger.WriteLine("\t\t\t\t same id selecor found in idDictionary");

                var tempValue = idDictionary[potentialSelector];
                if (tempValue.Equals(controlID))
                {
                    logger.WriteLine(String.Format("\t\t\t\tthis {0} which is mapped to {1} is already in the idDictionary", potentialSelector, controlID));
                    break;
                }
                iteration++;
                potentialSelector = "#" + extracted + "." + iteration;
                logger.WriteLine(String.Format("\t\t\t\t\tGenerating new id selecor which is {0}", potentialSelector, controlID));
            }
            if (!idDictionary.ContainsKey(potentialSelector))
            {
                this.idDictionary.Add(potentialSelector, null);
                logger.WriteLine(String.Format("\t\t\tidDictionary.Add({0}, null);", potentialSelector));
            }
            logger.WriteLine(String.Format("\t\t\tidDictionary[{0}] = {1}", potentialSelector, controlID));
            this.idDictionary[potentialSelector] = controlID;
            return potentialSelector;
        }

        /// <summary>
        /// Suffix matching against noisyParameters; the caller passes the name with any ".x" or
        /// ".y" already removed.
        /// </summary>
        public bool ShouldBeRemoved(string formParameterName)
        {
            foreach (var noisyParameter in noisyParameters)
            {
                if (formParameterName.EndsWith(noisyParameter))
                    return true;
            }
            return false;
        }
        #endregion
    }
}
