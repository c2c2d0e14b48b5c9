/*
 * Shows a note explaining why a user who neither owns the report nor may edit it can still edit a
 * variable. The rights and the names of the granting EP, view and dictionary come from a
 * VarEditSecurity in DataStore. It is found by the storeIdx of the hosting variable-details page.
 * In every other case the label is hidden, and binding happens only on the first load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Logic.variables;
using eXPorter2Logic;
using eXPorter2Utils;


namespace eXPorter2WebApplication.controls
{
    public partial class NoteWhyCanIEditVar : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Works only on pages typed with VariableDetailsParams or VariableDetailsAdvParams; any
        /// other host page throws.
        /// </summary>
        private int storeIdx
        {
            get
            {
                eXPorter2Page<VariableDetailsParams> variableDetailsMereManager = this.Page as eXPorter2Page<VariableDetailsParams>;
                if (variableDetailsMereManager != null)
                {
                    return variableDetailsMereManager.Parameters.storeIdx;
                }

                eXPorter2Page<VariableDetailsAdvParams> variableDetailsAdvManager = this.Page as eXPorter2Page<VariableDetailsAdvParams>;
                if (variableDetailsAdvManager != null)
                {
                    return variableDetailsAdvManager.Parameters.storeIdx;
                }

                throw new Exception("NoteWhyCanIEditVar control is placed on an unsupported page.");
            }
        }



        private String reportOwnerName
        {
            get
            {
                return DesignerParamsManager.reportOwner;
            }
        }

        private bool canEditReport
        {
            get
            {
                // Each property fetches the entry from DataStore again, so MyDataBind may do
                // several lookups for the same storeIdx.
                VarEditSecurity data = DataStore<VarEditSecurity>.GetFromStore(storeIdx);
                return data.canEditReport;
            }
        }

        private bool canEditVariable
        {
            get
            {
                VarEditSecurity data = DataStore<VarEditSecurity>.GetFromStore(storeIdx);
                return data.canEditVariable;
            }
        }

        /// <summary>
        /// The label's text is a format string: {0} receives "EP" or "View", {1} the measure name
        /// and {2} the dictionary name. An EP name wins when it is set; otherwise the view name is
        /// used, even if it is empty.
        /// </summary>
        private void MyDataBind()
        {
            if (Current.user.UserName != reportOwnerName && 
                !canEditReport && canEditVariable)
            {
                VarEditSecurity data = DataStore<VarEditSecurity>.GetFromStore(storeIdx);

                String tabName;
                string measureName;
                if (!String.IsNullOrEmpty(data.allowEPName))
                {
                    tabName         = "EP";
                    measureName     = data.allowEPName;
                }
                else
                {
                    tabName         = "View";
                    measureName     = data.allowViewName;
                }

                lblWhyCanIEdit.Text = string.Format(lblWhyCanIEdit.Text, tabName, measureName, data.allowDictName);
            }
            else
            {
                lblWhyCanIEdit.Visible = false;
            }
        }
    }
}
