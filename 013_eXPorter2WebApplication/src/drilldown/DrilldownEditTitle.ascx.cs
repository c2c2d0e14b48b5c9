/*
 * Shows the heading of the drill-down editor: create or edit mode, the drill-down's name, an
 * optional step counter, and a separate customization form. On the first non-postback load,
 * Page_Load chooses the labels from the inherited edit state unless MyDataBindForCust has already
 * set them. That means the customization path has to call MyDataBindForCust before this control's
 * Load runs, for example from the containing page's Page_Load, which ASP.NET raises first.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Flan.Controls;
using eXPorter2Utils;
using eXPorter2Logic;

namespace eXPorter2WebApplication.drilldown
{
    public class DrilldownEditTitle : DrillPathEditCtrl
    {

        #region CONTROLS

        protected Label lblEdit;
        protected  Label lblCreate;
        protected  Label lblCust;
        protected  Label lblStep;

        protected  Panel plName;
        protected  Label lblName;

        #endregion
        #region ATTRIBUTES

        /// <summary>
        /// Set by MyDataBindForCust so that the default binding in Page_Load does not overwrite the
        /// customization labels.
        /// </summary>
        bool dataBounded = false;

        #endregion
        #region EVENTS

        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && !dataBounded)
            {
                MyDataBind();
            }
        }

        #endregion

        #endregion
        #region METHODS

        /// <summary>
        /// Example: num 2 and count 5 display "(step 2/5)".
        /// </summary>
        public void SetStepInfo(int num, int count)
        {
            lblStep.Text = string.Format("(step {0}/{1})", num, count);
        }

        /// <summary>
        /// When an edit state exists and is an edit, the create label is hidden and the stored name
        /// is shown. Otherwise the edit label and the whole name panel are hidden.
        /// </summary>
        private void MyDataBind()
        {
            if (hasDrilldownEditState && drilldownEditState.isEdition)
            {
                lblCreate.Visible = false;
                lblName.Text = drilldownEditState.drilldownName;
            }
            else
            {
                lblEdit.Visible = false;
                plName.Visible = false;
            }
            // The customization label is hidden in both branches; only MyDataBindForCust leaves it
            // alone.
            lblCust.Visible = false;
        }
        /// <summary>
        /// Hides both mode labels and shows the given name, leaving lblCust and plName as they
        /// were.
        /// </summary>
        public void MyDataBindForCust(string drilldownName)
        {
            lblCreate.Visible = false;
            lblEdit.Visible = false;
            lblName.Text = drilldownName;
            dataBounded = true;
        }

        #endregion
    }
}
