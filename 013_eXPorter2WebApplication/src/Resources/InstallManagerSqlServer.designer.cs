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
	internal class InstallManagerSqlServer
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal InstallManagerSqlServer()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("Resources.InstallManagerSqlServer", Assembly.Load("App_GlobalResources"));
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

		internal static string LoginsExceptionMsg
		{
			get { return ResourceManager.GetString("LoginsExceptionMsg", resourceCulture); }
		}

		internal static string NoneOfLoginsUsed
		{
			get { return ResourceManager.GetString("NoneOfLoginsUsed", resourceCulture); }
		}

		internal static string NoRowsMsg
		{
			get { return ResourceManager.GetString("NoRowsMsg", resourceCulture); }
		}

		internal static string NoServerFound
		{
			get { return ResourceManager.GetString("NoServerFound", resourceCulture); }
		}

		internal static string NoSqlServerSettings
		{
			get { return ResourceManager.GetString("NoSqlServerSettings", resourceCulture); }
		}

		internal static string NoUsersException
		{
			get { return ResourceManager.GetString("NoUsersException", resourceCulture); }
		}

		internal static string NtAuthentication
		{
			get { return ResourceManager.GetString("NtAuthentication", resourceCulture); }
		}

		internal static string SqlServerAuthentication
		{
			get { return ResourceManager.GetString("SqlServerAuthentication", resourceCulture); }
		}

		internal static string UserDontHaveRoles
		{
			get { return ResourceManager.GetString("UserDontHaveRoles", resourceCulture); }
		}

		internal static string UserHasNoDatabeseRigths
		{
			get { return ResourceManager.GetString("UserHasNoDatabeseRigths", resourceCulture); }
		}
	}
}
