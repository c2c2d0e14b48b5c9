using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2DataRepo.models;
using eXPorter2Controls;
using eXPorter2Utils;


using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;

namespace eXPorter2WebApplication.scorecards
{
    public partial class EditKPIDoneCtrl : eControl
    {
        #region UI member controls

        /// <summary>
        /// Shared confirmation panel used after a KPI is created or edited.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region MyDataBind

        /// <summary>
        /// Fills the messages and the initialize option for one KPI and throws if the id matches no
        /// KPI. The label texts act as format templates, so this may only run once per request, and
        /// only on the first load; a second call would format text that was already formatted.
        /// </summary>
        public void MyDataBind(int kpiId, bool createdNew)
        {
            ScorecardManager scorecardManager = new ScorecardManager();
            Kpi createdKpi = scorecardManager.GetKpi(kpiId);
            if (createdKpi == null)
            {
                throw new Exception("KPI not found.");
            }
            // Only the first related entry is used if the KPI has more than one.
            KpiOnKpi ascendantKpi = createdKpi.DescendantKpiOnKpis.FirstOrDefault(); //we only consider one
            string ascendantKpiNameAndAscendant = ""; //it will show either just the name, or both the name and the ascendant
            if (ascendantKpi != null)
            {
                ascendantKpiNameAndAscendant = ascendantKpi.Kpi.Name;
                // Only two levels are shown: the related KPI and, if there is one, the one above
                // it, for example "Sales, Revenue".
                KpiOnKpi ascendantAscendantKpi = ascendantKpi.Kpi.DescendantKpiOnKpis.FirstOrDefault(); //we only consider one
                if (ascendantAscendantKpi != null)
                {
                    ascendantKpiNameAndAscendant = ascendantKpiNameAndAscendant + string.Format(", {0}", ascendantAscendantKpi.Kpi.Name);
                }
            }
            if (createdNew)
            {
                lblMsgDoneCreated.Text = string.Format(lblMsgDoneCreated.Text, createdKpi.Name);
                lblMsgDoneEdited.Visible = false;
            }
            else
            {
                lblMsgDoneEdited.Text = string.Format(lblMsgDoneEdited.Text, createdKpi.Name);
                lblMsgDoneCreated.Visible = false;
            }
            if (ascendantKpiNameAndAscendant != "")
            {
                lblMsgDoneFamily.Text = string.Format(lblMsgDoneFamily.Text, ascendantKpiNameAndAscendant);
            }
            else
            {
                lblMsgDoneFamily.Text = "";
            }

            //if it is base or property, we don't allow to init
            //if it depends on behaviour or target, we allow but disable the box
            //if it depends on KPI, we allow but check the box if it was kpi-based
            ECanInitKpi canInit = createdKpi.CanInit();
            switch (canInit)
            {
                case ECanInitKpi.YES_Base:
                case ECanInitKpi.YES_Property:
                    pnlInit.Visible = false;
                    break;
                case ECanInitKpi.YES_Behaviour:
                    chkInitialize.CssClass += " spanAsDisabledLink";
                    chkInitialize.Enabled = false;
                    break;
                case ECanInitKpi.YES_Kpi:
                    //We don't really know if it was kpi-based. We check the box if KPI was perhaps
                    //already kpi-based, that is, if it has not been initialized for the first time
                    //after creation with no errors.
                    if (createdKpi.IsKpiBased)
                    {
                        chkInitialize.Checked = true;
                    }
                    break;
                // A new ECanInitKpi value has to get its own case here, or the page fails.
                default:
                    throw new Exception("Unknown ECanInitKpi value.");
            }
        }

        public bool IsInitChecked()
        {
            return chkInitialize.Checked;
        }

        #endregion
    }
}
