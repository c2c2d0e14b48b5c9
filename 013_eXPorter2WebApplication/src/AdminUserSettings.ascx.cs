/*
 * Reads the userName request value, keeping it as sent when it has non-whitespace text; Gather
 * reports whether one was found.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
	[Serializable()]
	public class AdminUserSettingsParams : IGather
	{
		public string userName;
		public virtual bool Gather()
		{
			string tmp;
			tmp = WebUtils.Request("userName");
			if (tmp != null && tmp.Trim().Length > 0)
			{
				userName = tmp;
				return true;
			}
			return false;
		}
	}
}
