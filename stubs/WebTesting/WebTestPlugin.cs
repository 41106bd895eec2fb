// Stand-in for WebTestPlugin, PreWebTestEventArgs and WebTestContext of Microsoft.VisualStudio.TestTools.WebTesting
// (the run-time plug-ins of a web test): only the members that the project's plug-ins use.
using System;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.TestTools.WebTesting
{
    public abstract class WebTestPlugin
    {
        // Called by the web test before its first request.
        public virtual void PreWebTest(object sender, PreWebTestEventArgs e)
        {
        }
    }

    public class PreWebTestEventArgs : EventArgs
    {
        public PreWebTestEventArgs(WebTest webTest)
        {
            WebTest = webTest;
        }

        public WebTest WebTest { get; private set; }
    }

    // The name/value pairs that a web test binds as {{name}}.
    public class WebTestContext : Dictionary<string, object>
    {
    }
}
