// Stand-in for Visual Studio's ASP.NET unit-test host attributes, which MSTest 2 does not have.
// In Visual Studio they ran a test inside the ASP.NET development server of the web site; here the
// test runs in the test process, which sets up the host's part (configuration and signed-in user) itself.
using System;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class HostTypeAttribute : Attribute
    {
        public HostTypeAttribute(string hostType)
        {
            HostType = hostType;
        }

        public string HostType { get; private set; }
    }
}

namespace Microsoft.VisualStudio.TestTools.UnitTesting.Web
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class CredentialAttribute : Attribute
    {
        public CredentialAttribute(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; private set; }

        public string Password { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class UrlToTestAttribute : Attribute
    {
        public UrlToTestAttribute(string urlToTest)
        {
            UrlToTest = urlToTest;
        }

        public string UrlToTest { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class AspNetDevelopmentServerHostAttribute : Attribute
    {
        public AspNetDevelopmentServerHostAttribute(string pathToWebApp)
        {
            PathToWebApp = pathToWebApp;
        }

        public string PathToWebApp { get; private set; }
    }
}
