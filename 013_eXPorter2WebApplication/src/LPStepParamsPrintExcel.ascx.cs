/*
 * Control for one LP designer step that wraps LPStepProc_PrintExcel1 and reads its parameters from
 * the hosting LPStepParamsPrintExcel page. On OK, after validation and the child's own check, it
 * appends the child's line to LPManager.LPLines, clears the child's session state and returns to
 * the designer. Cancel clears the same state and returns to the back URL or to the designer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using Logic = eXPorter2Logic;


namespace eXPorter2WebApplication
{	
    /// <summary>
    /// Summary description for LPStepParamsPrintExcelCtrl
    /// </summary>
    public partial class LPStepParamsPrintExcelCtrl : eXPorter2Controls.eControl
	{		
		protected void Page_Load( object sender, EventArgs e )
		{
			// With no parameters there is nothing to edit, so the user goes back to the designer.
			if( this.Parameters == null )
			{
				HistoryManager.Redirect( LPDesigner.GetRedirectAddress(), true );
			}
			if( !IsPostBack )
			{
				LPStepProc_PrintExcel1.MyDataBind();
			}
		}

		private LPStepParamsPrintExcelParams Parameters
		{
			// Works only on a LPStepParamsPrintExcel page; on any other page the cast throws
			// InvalidCastException.
			get { return ((LPStepParamsPrintExcel)( this.Page )).Parameters; }
		}

		protected void ButtonOK_Click( object sender, EventArgs e )
		{
			try
			{
				if(this.Page.IsValid)
				{
					// The child control can veto the save; returning here keeps the user on this
					// step.
					if(!LPStepProc_PrintExcel1.OnButtonOKClick())
						return;

					// The line is added first, then the child's session state is cleared, then the
					// user returns to the designer with the same parameters.
					Logic.lp.LPManager.LPLines.Add(LPStepProc_PrintExcel1.GetLine());
					LPStepProc_PrintExcel1.ClearSessionParamState();
					HistoryManager.Redirect( LPDesigner.GetRedirectAddress( (LPDesignerParams)Parameters ) );
				}
			}
			catch( Exception ex)
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as WebControl );
			}
		}
		protected void ButtonCancel_Click( object sender, EventArgs e )
		{
			try
			{
				LPStepProc_PrintExcel1.ClearSessionParamState();
				HistoryManager.OnCancelButtonClick();
				// The back address is followed only when IsLocalUrl accepts it; otherwise the
				// designer address is built from the parameters.
				if( RuntimeVariablesCtrl.IsLocalUrl( this.Parameters.back ) )
					Response.Redirect( this.Parameters.back );
				else
					HistoryManager.Redirect( LPDesigner.GetRedirectAddress( Parameters ) );
			}
			catch( Exception ex)
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as WebControl );
			}
		}

		public int? Index
		{
			get { return Parameters.index; }
		}
		/// <summary>
		/// Always null for this step.
		/// </summary>
		public int? StepIndex
		{
			get { return null; }
		}
		/// <summary>
		/// Sequence, Tag and IDProcess always throw when read. The message is the localized
		/// WebResources text, or empty if that resource is missing.
		/// </summary>
		public int? Sequence
		{
			get
			{
				string msg = string.Empty;
				if( ( GetGlobalResourceObject( "WebResources", "SequenceException" ) != null ) )
				{
					msg = GetGlobalResourceObject( "WebResources", "SequenceException" ).ToString();
				}
				throw new Exception( msg );
			}
		}
		public int? Tag
		{
			get
			{
				string msg = string.Empty;
				if( ( GetGlobalResourceObject( "WebResources", "TagException" ) != null ) )
				{
					msg = GetGlobalResourceObject( "WebResources", "TagException" ).ToString();
				}
				throw new Exception( msg );
			}
		}

		public string Path
		{
			get { return Parameters.path; }
		}
		
		public int IDProcess
		{
			get
			{
				string msg = string.Empty;
				if( ( GetGlobalResourceObject( "WebResources", "IDProcessException" ) != null ) )
				{
					msg = GetGlobalResourceObject( "WebResources", "IDProcessException" ).ToString();
				}
				throw new Exception( msg );
			}
		}

		/// <summary>
		/// Returns an empty string, not null, when the MenuTitle resource is missing.
		/// </summary>
		public string GetMenuTitle()
		{
			string titleFromRes = string.Empty;
			object objTitleFromRes = this.GetLocalResourceObject( "MenuTitle" );
			if( ( objTitleFromRes != null ) )
			{
				titleFromRes = objTitleFromRes.ToString();
			}
			return titleFromRes;
		}
		public object GetPageTitle()
		{
			return this.GetLocalResourceObject( "PageTitle" );
		}
	}
}
