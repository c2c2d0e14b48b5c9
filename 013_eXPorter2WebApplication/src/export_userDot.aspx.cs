using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
namespace eXPorter2WebApplication
{
    /// <summary>
    /// Result page of a user export. It lists the exported users and groups and shows links to
    /// download the export file.
    /// </summary>
    public class ExportUserResultCtrl : eControl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel PanelUsers;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label LabelUsers1;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater RepeaterUsers;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label LabelUsers2;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel PanelGroups;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label LabelGroups1;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater RepeaterGroups;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label LabelGroups2;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label LabelDownload;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HyperLink HyperLinkImg;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Image ImageDownload;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HyperLink LinkDownload;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button ButtonBack;

        /// <summary>
        /// Missing parameters lead to GoBack, which redirects. The redirect passes true, so on the
        /// assumption that it ends the request, MyDataBind is never reached.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                GoBack();
            }

            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        private ExportUserResultParams Parameters
        {
            get { return (Page as ExportUserResult).Parameters; }
        }

        private void MyDataBind()
        {
            // The export options are looked up by the index passed from the export step. If they
            // are gone, for example because the session expired or was cleared, the user is sent
            // back.
            UserExportSettings exportOptions = ExportUserCtrl.GetExportOptionsFromSession(this.Parameters.index);
            if (exportOptions == null)
            {
                GoBack();
                return;
            }

            MyDataBind(exportOptions);
        }

        private void MyDataBind(UserExportSettings exportOptions)
        {
            // A section with a null or empty list is hidden completely, not shown as an empty
            // repeater.
            if (exportOptions.userNames != null && exportOptions.userNames.Count > 0)
            {
                RepeaterUsers.DataSource = exportOptions.userNames;
                RepeaterUsers.DataBind();
            }
            else
            {
                PanelUsers.Visible = false;
            }

            if (exportOptions.usergroupNames != null && exportOptions.usergroupNames.Count > 0)
            {
                RepeaterGroups.DataSource = exportOptions.usergroupNames;
                RepeaterGroups.DataBind();
            }
            else
            {
                PanelGroups.Visible = false;
            }

            // Both links share one address, and the file name is shown as the link text.
            string href = DownloadFile.GetRedirectAddress_userData(exportOptions.folder, exportOptions.filename, false);

            LinkDownload.Text = exportOptions.filename;
            LinkDownload.NavigateUrl = href;
            HyperLinkImg.NavigateUrl = href;
        }

        protected void ButtonDone_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Clears the export session state before redirecting, so the result cannot be shown again
        /// from stale data.
        /// </summary>
        private void GoBack()
        {
            ExportUserCtrl.Clear();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
            {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }


    }
}
