/*
 * Lets a user pick a file or folder in the embedded file manager, then returns to the page named
 * by the parameters' back address with the choice appended as a path query value. Page_Load sets
 * up the file manager on the first request only. It makes the manager read-only for basic users,
 * filters it to folders or to one entry type, and starts it in the given folder or in the folder
 * holding the given file. OK and Cancel both end in GoBack, which redirects only to relative
 * addresses and otherwise falls back to the dashboard.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class ChooseAnyFileDashCtrl : eXPorter2Controls.eControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if(Parameters == null)
				HistoryManager.Redirect(Dashboard.GetRedirectAddress(), true);

			if(!IsPostBack)
			{
				if(Current.user.IsBasic)
					FileManagerControl1.readOnly = true;
				if(Parameters.chooseFolder)
					FileManagerControl1.extFilter = new ExtFilterKnown(EFSEntryType.folder);
				else if(Parameters.fsEntryType.HasValue)
					FileManagerControl1.extFilter = new ExtFilterKnown(Parameters.fsEntryType.Value);
				// A folder takes priority over a file; with neither, the file manager keeps its
				// own start directory.
				if(Parameters.folder != null)											// input by folder, and we open the folder
					FileManagerControl1.relStartDir = Parameters.folder;
				else if(Parameters.file != null)
				{
					string relStartDir = Parameters.file;
					// Keeps everything up to and including the last slash: "folder/sub/report.xml"
					// gives "folder/sub/", and a name with no slash gives an empty string because
					// LastIndexOf returns -1.
					relStartDir = relStartDir.Substring(0, relStartDir.LastIndexOf('/') + 1);
					FileManagerControl1.relStartDir = relStartDir;
				}
			}
		}



		private ChooseAnyFileDashParams Parameters { get { return ((ChooseAnyFileDash)Page).Parameters; } }



		//////////////////////////////////////////////////////////////////
		//	Other Buttons
		//////////////////////////////////////////////////////////////////
		protected void ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				GoBack(null);
			}
			catch(Exception exc)
			{
				WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
			}
		}
		protected void ButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				var path = FileManagerControl1.GetSelectedRelPath();
				
				if(Parameters.chooseFolder)
				{
					if(!string.IsNullOrEmpty(path))
						GoBack(path);
					else
						ScriptManager.RegisterStartupScript((Control)sender, typeof(string), "EXP_pleaseSelect", "setTimeout(\"alert('Please select a single folder.');\", 100);\r\n", true);
				}
				else
				{
					if(!string.IsNullOrEmpty(path))
						GoBack(path);
					else
						ScriptManager.RegisterStartupScript((Control)sender, typeof(string), "EXP_pleaseSelect", "setTimeout(\"alert('Please select a single file.');\", 100);\r\n", true);
				}
			}
			catch(Exception exc)
			{
				WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
			}
		}
		private void GoBack(string path)
		{
			HistoryManager.OnCancelButtonClick();
			// The selection is decoded here and encoded again when appended, so an already
			// URL-encoded path is not encoded twice.
			path = System.Web.HttpUtility.UrlDecode(path);
			string backUrl = Parameters.back;
			if(!IsLocalUrl(backUrl))
			{
				HistoryManager.Redirect(Dashboard.GetRedirectAddress(), true);
				return;
			}
			// Cancel passes null, which sends back the file the page was opened with so the caller
			// keeps its earlier value; the back URL needs an existing query string because the
			// value is joined with '&'.
			if(path != null)
				backUrl = backUrl + "&path=" + System.Web.HttpUtility.UrlEncode(path);
			else if(Parameters.file != null)
				backUrl = backUrl + "&path=" + System.Web.HttpUtility.UrlEncode(Parameters.file);

			Response.Redirect(backUrl);
		}
		/// <summary>
		/// Accepts only non-empty relative URLs: tabs or line breaks, a leading double slash,
		/// slash-backslash or backslash, and anything Uri cannot parse as relative all return
		/// false.
		/// </summary>
		private static bool IsLocalUrl(string url)
		{
			if(string.IsNullOrEmpty(url))
				return false;
			url = url.Trim();
			if(url.IndexOfAny(new[] { '\t', '\r', '\n' }) >= 0)
				return false;
			if(url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
				return false;
			Uri uri;
			return Uri.TryCreate(url, UriKind.Relative, out uri);
		}



		//////////////////////////////////////////////////////////////////
		//	OTHER
		//////////////////////////////////////////////////////////////////
		public string GetMenuTitle()
		{
			var title = string.Empty;
			var titleAsObj = GetLocalResourceObject("MenuTitle");
			if(titleAsObj != null)
				title = titleAsObj.ToString();
			return title;
		}
		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
	}
}
