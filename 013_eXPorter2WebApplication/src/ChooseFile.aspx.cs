/*
 * Shows a file picker during a save step, records the chosen relative path and returns to the save
 * page. On first load, the page parameters decide the extension filter and an optional start
 * folder. The index in those same parameters tells SaveEPCtrl.SetFile which file slot receives the
 * path. Pressing OK with nothing selected shows a browser alert and keeps the user on the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class ChooseFileCtrl : eXPorter2Controls.eControl
    {
        protected Label Label1;
        protected controls.FileManagerControl FileManagerControl1;
        protected Button ButtonCancel;
        protected Button ButtonOK;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is nothing to return to, so the user goes back to the
            // designer for their default dictionary.
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            if (!IsPostBack)
            {
                // With filterOnly set, the filter is built through the two-argument constructor
                // with null as the second argument; otherwise the one-argument form is used.
                if (this.Parameters.filterOnly)
                {
                    this.FileManagerControl1.extFilter = new controls.ExtFilterKnown(this.Parameters.returnType, null);
                }
                else
                {
                    this.FileManagerControl1.extFilter = new controls.ExtFilterKnown(this.Parameters.returnType);
                }

                // The start folder is set only when one is given; otherwise the control keeps its
                // own default.
                if(this.Parameters.folder != null)
                {
                    this.FileManagerControl1.relStartDir = this.Parameters.folder;
                }


            }
        }

        private ChooseFileParams Parameters { get { return (this.Page as ChooseFile).Parameters; } }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                string p = this.FileManagerControl1.GetSelectedRelPath();
                // Treats both null and empty as no selection.
                if (!string.IsNullOrEmpty(p))
                {
                    // Stores the path before redirecting, so the save page finds it when it loads.
                    SaveEPCtrl.SetFile(p, Parameters.index); 
                    this.GoBack();
                }
                else
                {
                    // The alert is delayed by 100 ms through setTimeout, and the fixed key
                    // registers the script only once per response.
                    ScriptManager.RegisterStartupScript(
                            sender as Control,
                                        typeof(string),
                                        "EXP_pleaseSelect",
                                        "setTimeout(\"alert('Please select a single file.');\", 100);\r\n",
                                        true);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }

        }

        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            // The back address is built from the same parameters plus the file slot index, so the
            // save page reopens on the right slot.
            this.Response.Redirect(SaveEP.GetRedirectAddressBackFromChooseFileFolder(this.Parameters, Parameters.index));
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o;
            if ((o = this.GetLocalResourceObject("MenuTitle")) != null)
            {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
