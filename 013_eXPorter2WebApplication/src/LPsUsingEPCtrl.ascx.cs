/*
 * Shows, in a grid, the non-system line processes that use the EP report currently open in the
 * designer, with a Cancel button that returns to the save flow. The grid pulls its rows through
 * GetDataTable, which reads the report and dictionary names from DesignerParamsManager.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.Sql;
using System.Data.OleDb;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// This is the control which the web page uses
    /// </summary>
    public class LPsUsingEPCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.WebControls.Label lblListOfLps;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected eXPorter2Controls.ArrowGridView GridViewLPs;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected System.Web.UI.WebControls.Button ButtonCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
			// The page applies only to an EP report. With no parameters, or with another report
			// type, the user is sent to the EP designer for the user's default dictionary.
			if (this.Parameters == null || DesignerParamsManager.reportType != EReport.eEP ) 
			{
			    HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary));
			}
			
			// The delegate is assigned on every request, postbacks included, and before
			// MyDataBind, so the grid has its data source whenever it binds.
			this.GridViewLPs.GetDataTableDelegate = GetDataTable;
			
            if (!IsPostBack)
            {
                this.GridViewLPs.MyDataBind();
                
                Page.SetFocus(ButtonCancel);
            }
        }
        
        private LPsUsingEPParams Parameters
        {
            get{ return (Page as LPsUsingEP).Parameters; }
        }
        
		private DataTable GetDataTable() 
		{
			// The using block disposes the table adapter, and the DataTable it filled is returned
			// and stays usable after disposal.
			using (eXPorter2DataSets.dsViewLPTableAdapters.ViewLPListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewLPTableAdapters.ViewLPListTableAdapter>())
			{
				eXPorter2DataSets.dsViewLP.ViewLPListDataTable t = ta.GetNonSysLPsUsingEP(eXPorter2Logic.DesignerParamsManager.reportName,
					eXPorter2Logic.DesignerParamsManager.dictName);
				return t;
			}
		}
		
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                
                // Goes back into the save flow at the address built from the current parameters
                // and their index.
                Response.Redirect(SaveEP.GetRedirectAddressBackFromChooseFileFolder(this.Parameters, this.Parameters.index));
            }
            catch (Exception ex)
            {
		        WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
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
