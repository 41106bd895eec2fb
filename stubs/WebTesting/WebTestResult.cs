// Stand-in for WebTestResult (the result of the recorded run), WebTestResultUnit, WebTestResultPage,
// WebTestRequestResult and WebTestResponse of Microsoft.VisualStudio.TestTools.WebTesting: only the members that
// the recorder plug-in and its callers use.
using System.Collections.Generic;

namespace Microsoft.VisualStudio.TestTools.WebTesting
{
    public class WebTestResult
    {
        private readonly List<WebTestResultUnit> children = new List<WebTestResultUnit>();

        public List<WebTestResultUnit> Children
        {
            get { return children; }
        }
    }

    public abstract class WebTestResultUnit
    {
    }

    // The recorded page of one request: DeclarativeWebTestItemId is the Id of its WebTestRequest.
    public class WebTestResultPage : WebTestResultUnit
    {
        public WebTestResultPage(int declarativeWebTestItemId, WebTestResponse response)
        {
            DeclarativeWebTestItemId = declarativeWebTestItemId;
            RequestResult = new WebTestRequestResult(response);
        }

        public int DeclarativeWebTestItemId { get; private set; }

        public WebTestRequestResult RequestResult { get; private set; }
    }

    public class WebTestRequestResult
    {
        public WebTestRequestResult(WebTestResponse response)
        {
            Response = response;
        }

        public WebTestResponse Response { get; private set; }
    }

    public class WebTestResponse
    {
        public WebTestResponse(string contentType, string bodyString)
        {
            ContentType = contentType;
            BodyString = bodyString;
        }

        public string ContentType { get; private set; }

        public string BodyString { get; private set; }
    }
}
