using System;
using Microsoft.VisualStudio.TestTools.WebTesting;

namespace Inventory.Test.Library.Plugin
{
    // Puts today's, yesterday's and tomorrow's dates into the web test context before the test runs,
    // so that a recorded test can bind {{Today}}, {{Yesterday}} and {{Tomorrow}} instead of the recorded dates.
    public class GenerateDatesPlugin : WebTestPlugin
    {
        #region Methods

        public override void PreWebTest(object sender, PreWebTestEventArgs e)
        {
            e.WebTest.Context["Today"] = DateTime.Today.ToShortDateString();
            e.WebTest.Context["Yesterday"] = DateTime.Today.AddDays(-1).ToShortDateString();
            e.WebTest.Context["Tomorrow"] = DateTime.Today.AddDays(1).ToShortDateString();
        }
        #endregion
    }
}
