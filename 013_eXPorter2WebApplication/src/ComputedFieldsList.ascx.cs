/*
 * Lists the report's computed fields in a radio-select grid and lets the user remove one from the
 * report, add one to it, delete, edit or create one, or go back to the designer. On each request
 * the grid is given GetDataTable as its data callback, and on the first request the headers are
 * translated and the grid is bound. The Remove, Add, Delete and Edit buttons and the grid's edit
 * command find the field by the URL-decoded ID of the selected row. Remove, Add and Delete change
 * the report columns, formulas or criteria, then rebind the grid so it shows the new state. Edit,
 * create and close go to another page through the history manager, and every button handler shows
 * any exception as an alert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2Controls;
using static eXPorter2DataSets.dsViewReport;
using eXPorter2DataSources;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class ComputedFieldsListCtrl : eControl
    {       
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters the page cannot build its links to the detail or designer pages,
            // so it sends the user back to the designer for the current user's default dictionary.
            if (Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
            }

            // A new control instance is built for each request, so the callback is set again
            // before the postback check and is present on postbacks too.
            GridViewComputedFields.GetDataTableDelegate = GetDataTable;

            if (!IsPostBack)
            {
                Translate();
                MyDataBind();

                Page.SetFocus(GridViewComputedFields);
            }
        }
        
        /// <summary>
        /// Reads the parameters from the hosting page, so this control only works inside a
        /// ComputedFieldsList page; any other host raises an InvalidCastException.
        /// </summary>
        private ComputedFieldsParams Parameters
        {
            get { return ((ComputedFieldsList)Page).Parameters; }
        }
        private void Translate()
        {
            // Header indexes 1 to 4 must match the column order in the grid markup; column 0 keeps
            // its header.
            GridViewComputedFields.Columns[1].HeaderText = GetLocalResourceObject("Name") as string;
            GridViewComputedFields.Columns[2].HeaderText = GetLocalResourceObject("Description") as string;
            GridViewComputedFields.Columns[3].HeaderText = GetLocalResourceObject("Formula") as string;
            GridViewComputedFields.Columns[4].HeaderText = GetLocalResourceObject("DataType") as string;
        }
        private void MyDataBind()
        {
            GridViewComputedFields.MyDataBind();
        }
        
        /// <summary>
        /// Builds the grid's rows from the report's computed fields, adding each field's formula
        /// text and its column type as a string.
        /// </summary>
        private DataTable GetDataTable()
        {
            ViewReportItemColumnRow[] rows = CReportColumnsManager.reportColumns.GetComputedFields();
            // With no computed fields there is nothing to select, so the buttons that act on a
            // selected row are hidden and null is returned instead of a table.
            if (rows.Length == 0)
            {
                ButtonRemove.Visible = false;
                ButtonAddToEP.Visible = false;
                ButtonDelete.Visible = false;
                ButtonEdit.Visible = false;

                return null;
            }

            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Name"));
            dt.Columns.Add(new DataColumn("Description"));
            dt.Columns.Add(new DataColumn("Formula"));
            dt.Columns.Add(new DataColumn("ColumnType"));
            dt.Columns.Add(new DataColumn("Added", typeof(bool)));

            foreach (ViewReportItemColumnRow reportItemColumnRow in rows)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = reportItemColumnRow.Name;
                dr["Description"] = reportItemColumnRow.Description;
                dr["Formula"] = CFormulaManager.GetFormula(reportItemColumnRow.Name).formula;
                dr["ColumnType"] = CEnumToString.ColumnTypeToString((EColumnType)reportItemColumnRow.ColumnType);
                // Added holds the field's IsSelected flag as a typed bool column.
                dr["Added"] = reportItemColumnRow.IsSelected;

                dt.Rows.Add(dr);
            }

            return dt;
        }

        protected void GridViewComputedFields_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Only the EditCF command is handled; its argument is the field name, and it takes the
            // same path as the Edit button.
            if (e.CommandName == "EditCF")
            {
                string name = e.CommandArgument.ToString();
                ActualEditCF(name);
            }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string name = Utils.UrlDecode(GridViewComputedFields.GetSelectedRowIDValue);
                ViewReportItemColumnRow rrow = CReportColumnsManager.reportColumns.GetComputedField(name);
                // The criteria check uses the field's Description, not its Name.
                if (ReportCriteriaManager.AreThereCriteriasComparingToCF(rrow.Description, ReportCriteriaManager.Criterias))
                {
                    // When a criterion still compares against the field, the column is marked
                    // selected and then excluded through the columns manager rather than
                    // unselected, and the user is told why.
                    rrow.IsSelected = true;
                    CReportColumnsManager.ExcludeColumn(rrow);

                    string message = string.Empty;
                    object objMessage = GetLocalResourceObject("ComputedFieldsCriteriaMessage");
                    if (objMessage != null)
                    {
                        message = objMessage.ToString();
                    }
                    WebUtils.Alert(message, "cannotDelete", (Control)sender);
                }
                else
                {
                    EPDesignerCtrl.UnselectColumn(rrow);
                }

                // The grid is rebound on both branches so the Added column shows the new state.
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void ButtonAddToEP_Click(object sender, EventArgs e)
        {
            try
            {
                string name = Utils.UrlDecode(GridViewComputedFields.GetSelectedRowIDValue);

                // AddCFToEP returns null on success, or otherwise the name of the field whose SQL
                // failed to validate, which fills the {0} slot of the localized message.
                string cfWithError = ComputedFieldManager.AddCFToEP(name);
                if (cfWithError != null)
                {
                    string message = string.Empty;
                    object objMessage = GetLocalResourceObject("ValidatingSQLError");
                    if (objMessage != null)
                    {
                        message = objMessage.ToString();
                    }
                    message = string.Format(message, cfWithError);
                    WebUtils.Alert(message, "WrongFormula", ButtonAddToEP);

                    // Returning here skips the rebind, so the grid keeps its current rows after a
                    // validation failure.
                    return;
                }

                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string name = Utils.UrlDecode(GridViewComputedFields.GetSelectedRowIDValue);
                ViewReportItemColumnRow rrow = CReportColumnsManager.reportColumns.GetComputedField(name);

                // Deletion is refused while any criterion compares against the field.
                if (ReportCriteriaManager.AreThereCriteriasComparingToCF(rrow.Description, ReportCriteriaManager.Criterias))
                {
                    string message = string.Empty;
                    object objMessage = GetLocalResourceObject("CannotRemoveComputedFieldMessage");
                    if (objMessage != null)
                    {
                        message = objMessage.ToString();
                    }
                    WebUtils.Alert(message, "EXP_cannotDelete", (Control)sender);
                }
                else
                {
                    // A field that other computed fields use in their formulas cannot be deleted
                    // either; for example, with two dependent fields the alert shows the localized
                    // text followed by the two names, each on its own line.
                    List<string> lstNames = CFormulaManager.GetCFNamesUsingThisCF(rrow.Name);
                    if (lstNames.Count > 0)
                    {
                        string message = string.Empty;
                        object objMessage = GetLocalResourceObject("ComputedFieldsInUseMessage");
                        if (objMessage != null)
                        {
                            message = objMessage.ToString();
                        }
                        StringBuilder sb = new StringBuilder(message);
                        foreach (string str in lstNames)
                        {
                            sb.Append("\r\n");
                            sb.Append(str);
                        }
                        message = sb.ToString();
                        WebUtils.Alert(message, "cannotDelete", ButtonDelete);
                    }
                    else
                    {
                        // Deletion runs in three steps: unselect the column, remove the field from
                        // the full column table, then delete its stored formula.
                        EPDesignerCtrl.UnselectColumn(rrow);
                        CReportColumnsManager.reportColumns.RemoveComputedField(name, CReportColumnsManager.reportColumns.dtAllColumns);
                        CFormulaManager.DeleteFormula(name);
                    }                    
                }

                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string name = Utils.UrlDecode(GridViewComputedFields.GetSelectedRowIDValue);
                ActualEditCF(name);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void ButtonAddComputedField_Click(object sender, EventArgs e)
        {
            try
            {
                WebLogic.HistoryManager.Redirect(ComputedFieldDetails.GetRedirectAddressForAdd(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Parameters is cast to EPDesignerParams; if the cast fails, the exception is
                // caught below and shown as an alert.
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress((EPDesignerParams)Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void ActualEditCF(string name)
        {
            WebLogic.HistoryManager.Redirect(ComputedFieldDetails.GetRedirectAddressForEdit(Parameters, name));
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object objTitle = GetLocalResourceObject("MenuTitle");
            if (objTitle != null)
            {
                title = objTitle.ToString();
            }
            return title;
        }
        /// <summary>
        /// Unlike GetMenuTitle, returns the raw resource object, which may be null.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
