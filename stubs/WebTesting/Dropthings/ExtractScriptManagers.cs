// Stand-in for Dropthings.Test.Rules.ExtractScriptManagers of the Dropthings test library (outside code):
// the UniqueID of the page's ScriptManager, from Sys.WebForms.PageRequestManager._initialize('ctl00$ScriptManager1', ...).
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Dropthings.Test.Rules
{
    public static class ExtractScriptManagers
    {
        private static readonly Regex scriptManagerRegex = new Regex(
            @"PageRequestManager\._initialize\(\s*'([^']+)'");

        public static IEnumerable<FormElement> Extract(string html)
        {
            foreach (Match match in scriptManagerRegex.Matches(html))
            {
                yield return new FormElement { ControlFullID = match.Groups[1].Value };
            }
        }
    }
}
