/*
 * Code-behind for a control that hosts the FTP-download step editor inside the LP designer. Its
 * parameters come from the hosting page, which must be an LPStepParamsDownloadFtpFile. On OK, the
 * inner control validates, its line is appended to LPManager.LPLines, its session state is cleared
 * and the browser returns to the designer. Cancel clears the same state and goes to the "back"
 * address when that is a relative URL, otherwise to the designer. Several properties exist only to
 * throw a localized exception.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication {
	public class LPStepParamsDownloadFtpFileCtrl : eXPorter2Controls.eControl {
		protected System.Web.UI.WebControls.Label lblTitle1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected LPStepProc_DownloadFtpFile LPStepProc_DownloadFtpFile1;
		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.Button ButtonOK;

		protected void Page_Load(object sender, EventArgs e) {
			// Without parameters there is nothing to edit, so the user is sent back to the
			// designer.
			if (Parameters == null) {
				HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
			}

			if (!IsPostBack) {
				// The inner control is bound only on the first request, so values posted back are
				// not overwritten.
				LPStepProc_DownloadFtpFile1.MyDataBind();
			}
		}

		private LPStepParamsDownloadFtpFileParams Parameters {
			// If the hosting page is of any other type, this cast throws InvalidCastException.
			get { return ((LPStepParamsDownloadFtpFile)Page).Parameters; }
		}

		protected void ButtonOK_Click(object sender, EventArgs e) {
			try {
				if (Page.IsValid) {
					// A false result from the inner control stops here, so no line is added and
					// the session state stays as it is.
					if (!LPStepProc_DownloadFtpFile1.OnButtonOKClick()) {
						return;
					}
					eXPorter2Logic.lp.LPManager.LPLines.Add(LPStepProc_DownloadFtpFile1.GetLine());
					// The session state is cleared only after the line has been added, so a failed
					// Add leaves the entered state in place.
					LPStepProc_DownloadFtpFile1.ClearSessionParamState();
					HistoryManager.Redirect(LPDesigner.GetRedirectAddress(Parameters));
				}
			} catch (Exception ex) {
				WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
			}
		}
		protected void ButtonCancel_Click(object sender, EventArgs e) {
			try {
				LPStepProc_DownloadFtpFile1.ClearSessionParamState();
				HistoryManager.OnCancelButtonClick();
				Response.Redirect(IsLocalUrl(Parameters.back) ? Parameters.back : LPDesigner.GetRedirectAddress(Parameters));
			} catch (Exception ex) {
				WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control) sender);
			}
		}
		private static bool IsLocalUrl(string url) {
			if (string.IsNullOrEmpty(url) || url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\")) {
				return false;
			}
			Uri u;
			return Uri.TryCreate(url, UriKind.Relative, out u);
		}

		public int? Index {
			get { return Parameters.index; }
		}

		public int? StepIndex {
			get {
				// This step has no step index, so the value is always null.
				return null;
			}
		}

		/// <summary>
		/// Reading Sequence always throws; the message is the WebResources "SequenceException"
		/// text, or empty when that resource is missing. Tag and IDProcess behave the same way with
		/// their own resource keys.
		/// </summary>
		public int? Sequence {
			get {
				string s = string.Empty;
				object o = GetGlobalResourceObject("WebResources", "SequenceException");
				if (o != null) {
					s = o.ToString();
				}
				throw new Exception(s);
			}
		}

		public int? Tag {
			get {
				string s = string.Empty;
				object o = GetGlobalResourceObject("WebResources", "TagException");
				if (o != null) {
					s = o.ToString();
				}
				throw new Exception(s);
			}
		}

		public string Path {
			get { return Parameters.path; }
		}

		public int IDProcess {
			get {
				string s = string.Empty;
				object o = GetGlobalResourceObject("WebResources", "IDProcessException");
				if (o != null) {
					s = o.ToString();
				}
				throw new Exception(s);
			}
		}

		/// <summary>
		/// A missing resource gives an empty string here, whereas GetPageTitle returns the raw
		/// resource object, which may be null.
		/// </summary>
		public string GetMenuTitle() {
			string s = string.Empty;
			object o = GetLocalResourceObject("MenuTitle");
			if (o != null) {
				s = o.ToString();
			}
			return s;
		}

		public object GetPageTitle() {
			return GetLocalResourceObject("PageTitle");
		}
	}
}
