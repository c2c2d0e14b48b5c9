/*
 * Shows the heading of a drilldown set wizard step in create, edit or customisation form, with a
 * step counter. Which form appears depends on the wizard state, unless MyDataBindForCust sets the
 * heading first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using eXPorter2Utils;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DrilldownSetEditTitle : DrillDownSetEditCtrl
    {
        /// <summary>
        /// MyDataBindForCust sets this so that Page_Load on the first request does not overwrite
        /// the customisation heading; it is a plain field and is not kept across postbacks.
        /// </summary>
        private bool dataBounded = false;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && !dataBounded)
            {
                MyDataBind();
            }
        }

        public void SetStepInfo(int num, int count)
        {
            // SetStepInfo(2, 3) shows "(step 2/3)".
            lblStep.Text = string.Format("(step {0}/{1})", num, count);
        }

        private void MyDataBind()
        {
            // Edit mode needs both an index in the request and stored state marked as an edition;
            // otherwise the create heading shows without a name.
            if (hasDrilldownSetEditState && drilldownSetEditState.isEdition)
            {
                lblCreate.Visible = false;
                lblName.Text = drilldownSetEditState.drilldownSetName;
            }
            else
            {
                lblEdit.Visible = false;
                plName.Visible = false;
            }
            lblCust.Visible = false;
        }

        /// <summary>
        /// Hides the create and edit labels and sets the name; lblCust is left as declared, and the
        /// call must come before this control's Page_Load to take effect.
        /// </summary>
        public void MyDataBindForCust(string drilldownSetName)
        {
            lblCreate.Visible = false;
            lblEdit.Visible = false;
            lblName.Text = drilldownSetName;
            
            dataBounded = true;
        }
    }
}
