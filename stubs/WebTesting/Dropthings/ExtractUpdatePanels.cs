// Stand-in for Dropthings.Test.Rules.ExtractUpdatePanels and UpdatePanelExtracationData of the Dropthings test
// library (outside code): the UpdatePanel UniqueIDs of an HTML page, from
// Sys.WebForms.PageRequestManager.getInstance()._updateControls(['tctl00$Main$UpdatePanel1', ...], ...),
// each without its leading t/f flag.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.WebTesting;

namespace Dropthings.Test.Rules
{
    public class UpdatePanelExtracationData
    {
        public string UpdatePanelName { get; set; }
    }

    public static class ExtractUpdatePanels
    {
        private static readonly Regex updateControlsRegex = new Regex(@"_updateControls\(\s*\[([^\]]*)\]");
        private static readonly Regex updatePanelRegex = new Regex(@"'[tf]([^']+)'");

        public static bool IsHtmlResponse(WebTestResponse response)
        {
            return response.ContentType != null
                && response.ContentType.IndexOf("text/html", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static List<UpdatePanelExtracationData> ExtractUpdatePanelNamesFromHtml(string html)
        {
            var updatePanels = new List<UpdatePanelExtracationData>();
            foreach (Match updateControls in updateControlsRegex.Matches(html))
            {
                foreach (Match updatePanel in updatePanelRegex.Matches(updateControls.Groups[1].Value))
                {
                    updatePanels.Add(new UpdatePanelExtracationData { UpdatePanelName = updatePanel.Groups[1].Value });
                }
            }
            return updatePanels;
        }
    }
}
