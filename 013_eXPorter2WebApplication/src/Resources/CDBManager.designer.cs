namespace Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Strongly typed resource class for database connection messages.
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "9.0.0.0")]
    internal class CDBManager
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal CDBManager()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Resources.CDBManager", Assembly.Load("App_GlobalResources"));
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

        internal static string IncompleteODBCReristryEntry
        {
            get { return ResourceManager.GetString("IncompleteODBCReristryEntry", resourceCulture); }
        }

        internal static string NoDSN
        {
            get { return ResourceManager.GetString("NoDSN", resourceCulture); }
        }

        internal static string NoSystemODBC
        {
            get { return ResourceManager.GetString("NoSystemODBC", resourceCulture); }
        }
    }
}
