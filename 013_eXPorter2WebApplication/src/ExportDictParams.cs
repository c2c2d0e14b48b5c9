/*
 * Reads export dictionary options from the request: an integer index that must be present and must
 * parse, plus two optional flags and an optional path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2Logic.exportImport;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
	public class ExportDictParams : IGather
	{
		public int index;
		public bool? pathIsFile = null;
		public string path;
		public bool? cancelled = null;

		/// <summary>
		/// Returns false only when index is missing, blank or not an integer; the other values are
		/// optional.
		/// </summary>
		public bool Gather()
		{
			var sIndex = WebUtils.Request("index");
			if (sIndex != null && sIndex.Trim() != string.Empty)
			{
				int i;
				if (int.TryParse(sIndex, out i))
					this.index = i;
				else
					return false;
			}
			else
				return false;

			var sPathIsFile = WebUtils.Request("pathIsFile");
			if (sPathIsFile != null && sPathIsFile.Trim() != string.Empty)
				this.pathIsFile = sPathIsFile == "1";

			var sPath = WebUtils.Request("path");
			if (sPath != null && sPath.Trim() != string.Empty)
				this.path = sPath;

			var sC = WebUtils.Request("cancelled");
			if (sC != null && sC.Trim() != string.Empty)
				this.cancelled = sC == "1";

			return true;
		}
	}
}
