/*
 * Lets the user pick relations from a relation table held in the session and add them to the
 * current dictionary. Page_Load sends the user back to the designer when the page parameters or
 * the session table are missing, or when the user is basic. Otherwise it binds a checkbox grid
 * that re-fetches its rows through GetDataTable. The grid shows only rows that pass GetFilter, and
 * its selected values are positions within that filtered set. MyDataBind, GetDataTable and
 * AddToDictionary must therefore apply the same filter to the same table. OK adds the checked rows
 * and goes back to the designer; Cancel goes back without changes.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public class AddRelationsToDictCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.WebControls.Label lblAddRelation;
        protected System.Web.UI.WebControls.Label lblText;
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected eXPorter2Controls.CheckBoxGridView GridViewRelations;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected System.Web.UI.WebControls.Button ButtonCancel;
        protected System.Web.UI.WebControls.Button ButtonOK;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both the page parameters and the session relation table are needed; without either
            // there is nothing to list.
            if (this.Parameters == null || this.GetRelationsTemp() == null)
            {
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary));
                return;
            }

            // Basic users get the same redirect as a missing table.
            if (eXPorter2Logic.Current.user.IsBasic)
            {

                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary));
                return;
            }

            // The delegate is set on every load, postbacks included, so the grid can rebuild its
            // rows whenever it rebinds.
            this.GridViewRelations.GetDataTableDelegate = this.GetDataTable;
            if (!IsPostBack)
            {
                this.MyDataBind();
                this.Page.SetFocus(this.GridViewRelations);
            }
        }

        /// <summary>
        /// Assumes the hosting page is AddRelationsToDict; on any other page the cast yields null
        /// and reading Parameters throws.
        /// </summary>
        private AddRelationsToDictParams Parameters { get { return (this.Page as AddRelationsToDict).Parameters; } }

        /// <summary>
        /// Preselects every visible row by storing positions as strings. For example, 3 rows that
        /// pass the filter give "0", "1" and "2".
        /// </summary>
        private void MyDataBind()
        {
            dsViewReport.ViewReportRelationDataTable rels = this.GetRelationsTemp();

            int length = rels.Select(this.GetFilter(rels)).Length;
            List<string> selected = new List<string>(length);
            for (int i = 0; i < length; i++)
            {
                selected.Add(i.ToString());
            }
            this.GridViewRelations.SelectedValues = selected;
            this.GridViewRelations.MyDataBind();

        }

        /// <summary>
        /// Keeps rows flagged as addable whose primary and secondary item IDs differ, which
        /// excludes relations of an item to itself.
        /// </summary>
        private string GetFilter(dsViewReport.ViewReportRelationDataTable dtRelations)
        {
            string filter = string.Format(
                "{0}=1 AND {1}<>{2}",
                dtRelations.CanAddToDictionaryColumn.ColumnName,
                dtRelations.IDItemPrimaryColumn.ColumnName,
                dtRelations.IDItemSecondaryColumn.ColumnName);
            return filter;
        }

        private dsViewReport.ViewReportRelationDataTable GetDataTable()
        {
            dsViewReport.ViewReportRelationDataTable dt = this.GetRelationsTemp();
            // Gives the grid the same row filter, so the rows it displays line up with the
            // positions used in AddToDictionary.
            this.GridViewRelations.RowFilter = this.GetFilter(dt);
            return dt;
        }

        /// <summary>
        /// Returns null when the session key is absent or holds some other type.
        /// </summary>
        private dsViewReport.ViewReportRelationDataTable GetRelationsTemp()
        {
            return this.Session[WebLogic.oldWSKeys.EP_RelationsTemp] as dsViewReport.ViewReportRelationDataTable;
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A null result means success, including the case where nothing was checked.
                string err = this.AddToDictionary();
                if (err != null)
                {
                    string text = string.Empty;
                    object o;
                    // If the resource is missing, the text stays empty and the alert shows an
                    // empty message.
                    if ((o = this.GetLocalResourceObject("AddingRelationError")) != null)
                    {
                        text = o.ToString();
                    }
                    // The resource text acts as a format string, with the error placed in {0}.
                    text = string.Format(text, err);
                    eXPorter2WebApplication.WebUtils.Alert(text, "ErrorAdding", this.ButtonOK);
                }
                else
                {
                    this.GoBack();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad or out-of-range selected position in
                // AddToDictionary, ends up here as an alert.
                eXPorter2WebApplication.WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                eXPorter2WebApplication.WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        private void GoBack()
        {
            WebLogic.HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(EPDesigner.GetRedirectAddress(this.Parameters));
        }


        /// <summary>
        /// Returns null when nothing is checked (no data call is made) or when the add succeeds;
        /// otherwise it returns the error text from the data layer.
        /// </summary>
        private string AddToDictionary()
        {
            List<string> selected = this.GridViewRelations.SelectedValues;
            if (selected.Count > 0)
            {
                dsViewReport.ViewReportRelationDataTable dtRelations = this.GetRelationsTemp();
                string filter = string.Format(
                    "{0}=1 AND {1}<>{2}",
                    dtRelations.CanAddToDictionaryColumn.ColumnName,
                    dtRelations.IDItemPrimaryColumn.ColumnName,
                    dtRelations.IDItemSecondaryColumn.ColumnName);
                // Uses the same filter as GetFilter, so index n here is the grid's n-th visible
                // row.
                dsViewReport.ViewReportRelationRow[] rows = (dsViewReport.ViewReportRelationRow[])dtRelations.Select(filter);

                List<dsViewReport.ViewReportRelationRow> addrows = new List<dsViewReport.ViewReportRelationRow>();
                int index;
                foreach (string s in selected)
                {
                    // Maps each checked position to its row. For example, checked "0" and "2" over
                    // filtered rows [r1, r2, r3] adds r1 and r3. A non-numeric or out-of-range
                    // value throws.
                    index = int.Parse(s);
                    addrows.Add(rows[index]);
                }

                string err = eXPorter2DataAccess.CManagerDictRelations.AddDictRelations(eXPorter2Logic.DesignerParamsManager.dictName, addrows);
                if (err == null)
                {
                    // After a successful add the added rows are marked as not addable, while
                    // rows the user left unselected stay addable, and the updated table is handed
                    // back.
                    foreach (dsViewReport.ViewReportRelationRow r in addrows)
                    {
                        // Once the flag is cleared, these rows no longer pass the
                        // CanAddToDictionary=1 filter, so they drop out of the grid on the next
                        // bind.
                        r.CanAddToDictionary = false;
                    }
                    eXPorter2Logic.RelationManager.SetRelations(dtRelations);
                }
                return err;

            }
            return null;

        }

        /// <summary>
        /// Returns an empty string rather than null when the resource is missing.
        /// </summary>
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

        /// <summary>
        /// Returns null when the resource is missing; the caller must check for that.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
