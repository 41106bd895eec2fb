// Stand-in for WebTestRequest and its form-post body (IHttpBody, FormPostHttpBody, FormPostParameter,
// FormPostParameterCollection) of Microsoft.VisualStudio.TestTools.WebTesting: only the members that the
// recorder plug-in and its callers use.
using System.Collections.ObjectModel;

namespace Microsoft.VisualStudio.TestTools.WebTesting
{
    public class WebTestRequest : WebTestItem
    {
        public WebTestRequest(string url)
        {
            Url = url;
        }

        public string Url { get; set; }

        // The recorded query string stays part of Url.
        public string UrlWithQueryString
        {
            get { return Url; }
        }

        public IHttpBody Body { get; set; }
    }

    public interface IHttpBody
    {
    }

    public class FormPostHttpBody : IHttpBody
    {
        private readonly FormPostParameterCollection formPostParameters = new FormPostParameterCollection();

        public FormPostParameterCollection FormPostParameters
        {
            get { return formPostParameters; }
        }

        public FormPostParameter Add(string name, string value)
        {
            var parameter = new FormPostParameter(name, value);
            formPostParameters.Add(parameter);
            return parameter;
        }
    }

    public class FormPostParameterCollection : Collection<FormPostParameter>
    {
    }

    public class FormPostParameter
    {
        public FormPostParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
