// Stand-in for Dropthings.Test.Rules.ExtractFormElements of the Dropthings test library (outside code):
// the form fields of an HTML page, i.e. the ASP.NET UniqueIDs in the name of its input, select and textarea tags.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Dropthings.Test.Rules
{
    public class FormElement
    {
        public string ControlFullID { get; set; }
    }

    public static class ExtractFormElements
    {
        private static readonly Regex formElementRegex = new Regex(
            @"<(?:input|select|textarea)\b[^>]*?\bname\s*=\s*[""']([^""']+)[""']",
            RegexOptions.IgnoreCase);

        public static List<FormElement> Extract(string html)
        {
            var formElements = new List<FormElement>();
            foreach (Match match in formElementRegex.Matches(html))
            {
                formElements.Add(new FormElement { ControlFullID = match.Groups[1].Value });
            }
            return formElements;
        }
    }
}
