using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Resources
{
    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "9.0.0.0")]
    internal class DriverManager
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal DriverManager()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Resources.DriverManager", Assembly.Load("App_GlobalResources"));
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

        internal static string DriverNotFound
        {
            get { return ResourceManager.GetString("DriverNotFound", resourceCulture); }
        }

        internal static string MultipleDriverPluginMsg
        {
            get { return ResourceManager.GetString("MultipleDriverPluginMsg", resourceCulture); }
        }

        internal static string ReadingFromFolderError
        {
            get { return ResourceManager.GetString("ReadingFromFolderError", resourceCulture); }
        }

        internal static string ReadingFromSubfoldersError
        {
            get { return ResourceManager.GetString("ReadingFromSubfoldersError", resourceCulture); }
        }
    }
}
