/*
 * Shows step 1 of 2 for a drilldown set, either while editing a set or while customizing one, and
 * gathers the user's choices back. The host page's type decides which state object is read:
 * DrilldownSetItems gives the edit state, DrilldownSetItemsCust the customization state, and any
 * other page throws. On first load it binds the drilldowns already added and the display-grid
 * choice from that state. FetchData later rebuilds the drilldown list in the order kept in a
 * hidden field and reads the chosen display grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using System.Collections.Generic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DrilldownSetItemsCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        private DrilldownSetEditOrCustState drilldownSetEditOrCustState
        {
            get
            {
                if (Page is DrilldownSetItems)
                {
                    return (Page as DrilldownSetItems).drilldownSetEditState;
                }
                else if (Page is DrilldownSetItemsCust)
                {
                    return (Page as DrilldownSetItemsCust).drilldownSetCustState;
                }
                else
                {
                    throw new Exception("Unexpected page type.");
                }
            }
        }
        /// <summary>
        /// Uses the same page-type dispatch as the state property to expose the host page's
        /// stateIndex.
        /// </summary>
        public int stateIndex
        {
            get
            {
                if (Page is DrilldownSetItems)
                {
                    return (Page as DrilldownSetItems).stateIndex;
                }
                else if (Page is DrilldownSetItemsCust)
                {
                    return (Page as DrilldownSetItemsCust).stateIndex;
                }
                else
                {
                    throw new Exception("Unexpected page type.");
                }
            }
        }


        private void MyDataBind()
        {
            try
            {
                // Customizing hides the panel for adding drilldowns and the deletion note, and it
                // is the only case in which the title receives the set's name.
                bool custom = Page is DrilldownSetItemsCust;

                pnlAddDrilldowns.Visible = !custom;
                lblAllowDeleting.Visible = !custom;
                
                repeaterItems.DataSource = drilldownSetEditOrCustState.addedDrilldowns;
                repeaterItems.DataBind();

                DrilldownSetDisplayGridSelect1.MyDataBind(
                    drilldownSetEditOrCustState.displayGrid
                    );
                if (custom)
                {
                    DrilldownSetEditTitle1.MyDataBindForCust(drilldownSetEditOrCustState.drilldownSetName);
                }
                DrilldownSetEditTitle1.SetStepInfo(1, 2);
            }
            catch (NoDDEditStateException)
            {
                // We have to return back to the "my drilldown sets" page, and not here...
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
        }

        /// <summary>
        /// The hidden field holds drilldown indices separated by semicolons or spaces, with empty
        /// pieces dropped. For example "4;2; 7" yields 4, 2, 7, and the drilldowns are returned in
        /// that order. An empty field gives an empty list. A non-numeric piece makes int.Parse
        /// throw, and an index the repository returns null for throws Unknown index.
        /// </summary>
        public void FetchData(out List<Drilldown> drilldowns, out EDisplayGrid displayGrid)
        {
            /// attention! now I have to sort them accordingly to
            /// the hidden order...
            string[] strIndices = hfSequenceItems.Value.Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            List<int> drillIndices = new List<int>();

            foreach (string strIndex in strIndices)
            {
                drillIndices.Add(int.Parse(strIndex));
            }

            drilldowns = new List<Drilldown>();
            Drilldown curDrilldown;
            foreach (int drillIndex in drillIndices)
            {
                // Each lookup is made for the current user's name and also passes whether that
                // user is a drilldown user.
                curDrilldown = drilldownSetEditOrCustState.repoDrilldown.GetDrilldown(drillIndex, Current.user.UserName, Current.UserIsDrilldown());
                if (curDrilldown != null)
                {
                    drilldowns.Add(curDrilldown);
                }
                else
                {
                    // should not happen...
                    throw new Exception("Unknown index.");
                }                
            }

            // The display grid is read from its child control, independently of the drilldown
            // list.
            displayGrid = DrilldownSetDisplayGridSelect1.FetchDisplayGrid();
        }
    }
}
