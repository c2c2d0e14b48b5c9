/*
 * Hosts the PDF line-process step editor and handles its Preview, OK and Cancel buttons. The
 * parameters come from the hosting LPStepParamsPdf page, and without them the control redirects to
 * the designer. Preview exports the current line to a temporary file and opens it in a new window.
 * OK appends the line to LPManager.LPLines, and both OK and Cancel clear the editor's session
 * state before redirecting.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Sql;
using System.IO;
using Microsoft.Win32.TaskScheduler;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using eXPorter2Configuration;
using eXPorter2Logic;

using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic.lp;
using eXPorter2WebApplication.controls;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.lpExport;
using eXPorter2Utils;
using eXPorter2Logic.drilldown;
using eXPorter2DataSources;


namespace eXPorter2WebApplication
{
	public class LPStepParamsPdfCtrl :  eXPorter2Controls.eControl
	{
		protected System.Web.UI.WebControls.Label lblTitle1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected eXPorter2WebApplication.controls.LPStepProc_Pdf LPStepProc_Pdf1;
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.Button ButtonPreview;
		protected System.Web.UI.WebControls.Button ButtonOK;

		protected void Page_Load(object sender, EventArgs e)
		{
			if( Parameters == null )
			{
				HistoryManager.Redirect( LPDesigner.GetRedirectAddress(), true );
			}
			
			if( !IsPostBack ) 
			{
				// If the editor cannot bind its data, OK and Preview stay disabled so the step can
				// be neither saved nor previewed, while Cancel stays enabled.
				bool success = this.LPStepProc_Pdf1.MyDataBind();
				if( !success )
				{
					this.ButtonOK.Enabled = false;
					this.ButtonPreview.Enabled = false;
				}
			}
		}
		
		private LPStepParamsPdfParams Parameters { get { return (Page as LPStepParamsPdf).Parameters; } }
		
        protected void ButtonPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    string orgFileName;
                    CLPStepExportResult result;
                    string tmpAbsPath = LPExportManager.ExportLineProcessPdf(
                                    LPStepProc_Pdf1.GetLine() as LPLineProcessPdf, out orgFileName, out result, Current.user.UserName);
                    string jscriptAfterRunning;
                    if (result is CLPStepExportResult_Success)
                    {
                        String prevURL;

                        // The extension is lower-cased before the lookup in
                        // Constants.htmlExtensions. So "Report.HTML" gets a direct-access URL, and
                        // any other file goes through download.aspx.
                        if (Array.IndexOf(Constants.htmlExtensions, System.IO.Path.GetExtension(orgFileName).ToLower()) >= 0)
                        {
                            String relPath = FolderManager.GetRelativePath(tmpAbsPath);
                            prevURL = FolderManager.GetDirectAccessUrl(relPath, Utils.random.Next());
						}
						else
						{
							DownloadFile.LastTmpAbsDownloadPath = tmpAbsPath;
							// The temporary path is handed over through
							// DownloadFile.LastTmpAbsDownloadPath, not the URL. Only the encoded
							// original name and a random sid travel in the query, so successive
							// previews get distinct URLs.
							prevURL = String.Format("download.aspx?preview=1&orgFileName={0}&sid={1}", 
								    Utils.UrlEncode(orgFileName), Utils.random.Next() );
						}
                        jscriptAfterRunning = String.Format("window.open('{0}','_blank','scrollbars=yes,menubar=yes,fullscreen=no,width=500,height=330,top=200,left=150,resizable=yes,status=no');",
                                                            prevURL);
                    }
                    else
                    {
                        // On failure, the result text is escaped for a JavaScript string literal
                        // before it goes into alert('...'), so quotes in the message do not end
                        // the literal.
                        jscriptAfterRunning = String.Format("alert('{0}');\r\n", Common.EscapeValueForJavascript(result.Print(false)));
                    }
                    ScriptManager.RegisterStartupScript((Control)sender, typeof(string), "EXP_Preview", jscriptAfterRunning, true);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
		
		protected void ButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if( Page.IsValid ) 
				{			
					// When the editor rejects the input, the method returns without adding the
					// line or redirecting, which keeps the user on the step.
					if( !this.LPStepProc_Pdf1.OnButtonOKClick() )
						return;
						
					LPManager.LPLines.Add( this.LPStepProc_Pdf1.GetLine() );
				
					this.LPStepProc_Pdf1.ClearSessionParamState();
					
					HistoryManager.Redirect( LPDesigner.GetRedirectAddress( this.Parameters ) );
				}
			}
			catch( Exception ex )
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}
		
		protected void ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.LPStepProc_Pdf1.ClearSessionParamState();
				
				HistoryManager.OnCancelButtonClick();
				
				// Parameters.back is followed only if IsLocalUrl accepts it. Otherwise the
				// designer address built from the same parameters is used.
				Response.Redirect( IsLocalUrl( Parameters.back ) ? Parameters.back : LPDesigner.GetRedirectAddress( Parameters ) );
			}
			catch( Exception ex )
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}
		
		/// <summary>
		/// Accepts a relative URL, or an http or https URL whose host matches the request host,
		/// ignoring case. It returns false for null or empty input and for a control character
		/// anywhere. Control characters are checked before trimming, so a trailing newline is
		/// rejected rather than trimmed away. It also rejects a leading "//", "/\" or "\", and any
		/// other scheme such as javascript:.
		/// </summary>
		private bool IsLocalUrl( string url )
		{
			if( String.IsNullOrEmpty( url ) )
				return false;
			foreach( char c in url )
			{
				if( Char.IsControl( c ) )
					return false;
			}
			string trimmed = url.Trim();
			if( trimmed.StartsWith( "//" ) || trimmed.StartsWith( "/\\" ) || trimmed.StartsWith( "\\" ) )
				return false;
			Uri absolute;
			if( !Uri.TryCreate( trimmed, UriKind.Absolute, out absolute ) )
				return true;
			return ( absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps )
				&& String.Equals( absolute.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase );
		}
		
		public int? Index
		{
			get{ return Parameters.index; }
		}
		
		public int? StepIndex
		{
			// Always null for this step type. Sequence and IDProcess always throw, with the
			// localized WebResources message, or an empty message if the resource is missing.
			get{ return null; }
		}
		
		public int? Sequence
		{
			get{ throw new Exception(  (this.GetGlobalResourceObject("WebResources", "SequenceException") ?? String.Empty).ToString() ); }
		}
		
		public int? Tag
		{
			get{ return Parameters.tag; }
		}
		
		public string Path
		{
			get{ return Parameters.path; }
		}
		
		public int IDProcess
		{
			get{ throw new Exception(  (this.GetGlobalResourceObject("WebResources", "IDProcessException") ?? String.Empty).ToString() ); }
		}
		
        public String GetMenuTitle() 
        { 
            String menuTitle = String.Empty;
            Object menuTitleObj = GetLocalResourceObject("MenuTitle");
            if (menuTitleObj != null)
                menuTitle = menuTitleObj.ToString();
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
	}
}
