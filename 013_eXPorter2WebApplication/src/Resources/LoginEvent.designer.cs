using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Resources
{
    [GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "9.0.0.0")]
    [DebuggerNonUserCode]
    internal class LoginEvent
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal LoginEvent()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Resources.LoginEvent", Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string LoginFailed
        {
            get { return ResourceManager.GetString("LoginFailed", resourceCulture); }
        }

        internal static string LoginSuccessful
        {
            get { return ResourceManager.GetString("LoginSuccessful", resourceCulture); }
        }

        internal static string LogoutOfUser
        {
            get { return ResourceManager.GetString("LogoutOfUser", resourceCulture); }
        }
    }
}
