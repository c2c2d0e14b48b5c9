/*
 * Reads the storeIdx request value and parses it as an integer; Gather returns true only when a
 * number was parsed and stored.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
	public class ADIntegrationSyncParams : IGather
	{
		public int storeIdx { get; private set; }

		public bool Gather()
		{
			string tmp = WebUtils.Request("storeIdx");
			int val;
			if (tmp != null && tmp.Trim() != string.Empty && int.TryParse(tmp, out val))
			{
				storeIdx = val;
				return true;
			}
			return false;
		}

	}
}
