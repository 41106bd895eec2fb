// Stand-in for WebTestRecorderPlugin and PostWebTestRecordingEventArgs of Microsoft.VisualStudio.TestTools.WebTesting
// (Visual Studio 2010's web-test recorder): only the members that the recorder plug-in uses.
using System;

namespace Microsoft.VisualStudio.TestTools.WebTesting
{
    public abstract class WebTestRecorderPlugin
    {
        // Called by the recorder after the recording is performed.
        public abstract void PostWebTestRecording(object sender, PostWebTestRecordingEventArgs e);

        // Called by the recorder after the dynamic parameter detection is performed.
        public virtual void PostWebTestDynamicParameterDetection(object sender, PostWebTestRecordingEventArgs e)
        {
        }
    }

    public class PostWebTestRecordingEventArgs : EventArgs
    {
        public PostWebTestRecordingEventArgs(WebTestResult recordedWebTestResult, DeclarativeWebTest recordedWebTest)
        {
            RecordedWebTestResult = recordedWebTestResult;
            RecordedWebTest = recordedWebTest;
        }

        public WebTestResult RecordedWebTestResult { get; private set; }

        public DeclarativeWebTest RecordedWebTest { get; private set; }

        public bool RecordedWebTestModified { get; set; }
    }
}
