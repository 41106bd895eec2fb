using System;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.Hosting;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Inventory.Test
{
    /// <summary>
    /// The web site's part that the business API expects around it: an HTTP context whose user is signed in,
    /// as ASP.NET's forms authentication sets it. The user's roles and delegations are rows of the database,
    /// read through the membership and role providers of the configuration (web.config beside the tests).
    /// </summary>
    [TestClass]
    public class WebHost
    {
        /// <summary>
        /// The user that PurchaseRequestTest names in its [Credential]
        /// </summary>
        public const string UserName = "testuser";

        /// <summary>
        /// AssemblyInitialize runs once before any test of the assembly, so tests run as testuser
        /// unless they switch user.
        /// </summary>
        [AssemblyInitialize]
        public static void SignIn(TestContext testContext)
        {
            // what Mono's ASP.NET host sets in the application's domain: the mark of a hosted application (System.Web
            // then reads the site's web.config) and the application's virtual and physical paths
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // The application's physical path is the test assembly's folder, ending in a directory
            // separator.
            AppDomain.CurrentDomain.SetData(".appPath", Path.GetDirectoryName(typeof(WebHost).Assembly.Location) + Path.DirectorySeparatorChar);

            // a request as the host's worker hands it on, whose virtual paths map into the application's folder
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", TextWriter.Null));
            // The principal carries no roles of its own, since roles are read through the role
            // provider. "Forms" is the authentication type that forms authentication gives.
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(UserName, "Forms"), new string[0]);
        }
    }
}
