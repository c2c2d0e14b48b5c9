/*
 * Code-behind for the LP designer's step-parameters page. It reads its parameters from the hosting
 * LPStepParams page. It either binds the custom parameter editor or, when the process has no
 * parameters, adds the line at once and returns to the LP designer. OK validates the page and lets
 * the editor accept or refuse the input. It then appends the editor's line to LPManager.LPLines,
 * clears the editor's session state and redirects. Cancel clears the same state and goes to a
 * local back URL or to the designer.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Page code for the LPStepParamsProc page.  
    /// </summary>
    public class LPStepParamsCtrl : eControl
    {
		#region Controls
			protected System.Web.UI.WebControls.Label lblTitle1;
			protected System.Web.UI.WebControls.Panel Panel1;
			protected eXPorter2WebApplication.controls.LPStepProc_Custom LPStepProc_Custom1;
			protected System.Web.UI.WebControls.Button ButtonCancel;
			protected System.Web.UI.WebControls.Button ButtonOK;
		#endregion
		
		protected void Page_Load(object sender, EventArgs e)
        {
            // With no parameters the user is sent to the EP designer, built from the user's
            // default dictionary.
            if (Parameters == null)
				HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);

            if (!IsPostBack)
            {
                // If the process has at least one parameter, the editor is bound. If it has none,
                // the form is skipped: the line is added and the user is redirected on first load.
                if (LPLineProcessParam.CreateList(CManagerProcesses.GetLPProcessParams(Parameters.idProcess)).Count > 0)
                {
                    LPStepProc_Custom1.MyDataBind();
                }
                else
                {
                    ActualAddLine();
                }

				Page.SetFocus(ButtonOK);
            }
        }
        
		/// <summary>
		/// Casts the hosting page, so this control only works on an LPStepParams page.
		/// </summary>
		private LPStepParamsParams Parameters { get { return ((LPStepParams)Page).Parameters; } }

		/// <summary>
		/// The line is taken from the editor before its session state is cleared. The same
		/// parameters, cast to LPDesignerParams, then lead back to the LP designer.
		/// </summary>
		private void ActualAddLine()
		{
            LPManager.LPLines.Add(LPStepProc_Custom1.GetLine());
            LPStepProc_Custom1.ClearSessionParamState();
            
			// redirect alla designer della lp
			HistoryManager.Redirect(LPDesigner.GetRedirectAddress((LPDesignerParams)Parameters), true);
		}

        #region Buttons
		protected void ButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
                // Failed validators end the click here without adding a line.
                if (!Page.IsValid) 
				{
					return;
				}

				// The editor's own OK handling can refuse the add by returning false.
				if (!LPStepProc_Custom1.OnButtonOKClick()) return;				

				ActualAddLine();
			}
			catch (Exception ex)
			{
				// Any exception is shown as an error alert tied to the clicked button instead of
				// propagating.
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				LPStepProc_Custom1.ClearSessionParamState();
				HistoryManager.OnCancelButtonClick();
				// Only a relative back URL is followed; anything else falls back to the LP
				// designer.
				if (IsLocalUrl(Parameters.back))
					Response.Redirect(Parameters.back);
				else
					HistoryManager.Redirect(LPDesigner.GetRedirectAddress(Parameters), true);
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}
        #endregion

		private static bool IsLocalUrl(string url)
		{
			if (string.IsNullOrEmpty(url)) return false;
			if (url.StartsWith("//") || url.StartsWith("\\\\") || url.StartsWith("/\\") || url.StartsWith("\\/")) return false;
			Uri u;
			return Uri.TryCreate(url, UriKind.Relative, out u);
		}

        #region Step Members
		public int? Index { get { return Parameters.index; } }

		public int? StepIndex { get { return null; } }

		public int? Sequence { get { return Parameters.sequence; } }

		/// <summary>
		/// Reading Tag always throws. The message comes from the global TagException resource, or
		/// is empty when that resource is missing.
		/// </summary>
		public int? Tag
		{
			get
			{
				string s = string.Empty;
				object o = GetGlobalResourceObject("WebResources", "TagException");
				if (o != null) s = o.ToString();
				throw new Exception(s);
			}
		}

		public string Path { get { return Parameters.path; } }

		public int IDProcess { get { return Parameters.idProcess; } }
        #endregion

        #region PageTitles
		/// <summary>
		/// Falls back to an empty string when the MenuTitle resource is missing.
		/// </summary>
		public string GetMenuTitle()
		{
			string s = string.Empty;
			object o = GetLocalResourceObject("MenuTitle");
			if (o != null) s = o.ToString();

			return s;
		}

		/// <summary>
		/// Returns the raw resource object, which is null when PageTitle is missing.
		/// </summary>
		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
		#endregion
	}
}
