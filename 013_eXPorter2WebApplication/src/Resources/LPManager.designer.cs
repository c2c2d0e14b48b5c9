namespace Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Strongly typed resource class for process manager messages.
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "9.0.0.0")]
    internal class LPManager
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal LPManager()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Resources.LPManager", Assembly.Load("App_GlobalResources"));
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

        internal static string NotLpOwner
        {
            get { return ResourceManager.GetString("NotLpOwner", resourceCulture); }
        }
    }
}
