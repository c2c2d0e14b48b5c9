namespace Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Strongly typed resource class for dictionary messages.
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "9.0.0.0")]
    internal class DictUtils
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal DictUtils()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Resources.DictUtils", Assembly.Load("App_GlobalResources"));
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

        internal static string NotUniqueColumnDesc
        {
            get { return ResourceManager.GetString("NotUniqueColumnDesc", resourceCulture); }
        }

        internal static string NotUniqueTableDescription
        {
            get { return ResourceManager.GetString("NotUniqueTableDescription", resourceCulture); }
        }

        internal static string SelectField
        {
            get { return ResourceManager.GetString("SelectField", resourceCulture); }
        }

        internal static string SelectTable
        {
            get { return ResourceManager.GetString("SelectTable", resourceCulture); }
        }
    }
}
