/*
 * Shows one report item, with its name and a checkbox grid of its columns, and lets the user
 * rename a column inline or remove the item. The item's data arrives through data binding from the
 * naming container's DataItem and is kept in ViewState, so later postbacks can rebuild the grid
 * without the container. A rename is validated with ColumnDescChanger and then handed to the
 * page's EPDesignerCtrl, which also handles removal. Client script saves the item's scroll
 * position in a hidden field and restores it after each partial postback. Widths are tuned by
 * browser, edit mode and column count.
 */
namespace eXPorter2WebApplication.controls
{
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2Logic;
    using eXPorter2Logic.columns;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class ReportItem : eControl
    {
        #region Objeto visual

        #region controls

        protected HtmlInputHidden scrollPosHiddenField;
        protected HtmlTable TableItem;
        protected eLabel LabelName;
        protected Button ButtonRemove;
        protected UpdatePanel UpdatePanelReportItem;
        protected Panel PanelItem;
        protected CheckBoxGridView GridViewColumns;
        protected UpdateProgress UpdateProgressReportItem;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderReportItem;

        #endregion

        #endregion

        #region Events

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            // Takes the container's DataItem, such as a repeater row's item. Anything that is not
            // a CReportItemData is stored as null, and the grid is then bound without a new data
            // source.
            object data = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            CReportItemData itemData = data as CReportItemData;
            ReportItemData = itemData;
            MyDataBind();
        }

        #endregion

        /// <summary>
        /// Stored in ViewState under a key that includes ClientID, so the value is found again only
        /// if the control keeps the same client id across postbacks.
        /// </summary>
        public CReportItemData ReportItemData
        {
            get
            {
                return ViewState["ReportItemData" + this.ClientID] as CReportItemData;
            }
            set
            {
                ViewState["ReportItemData" + this.ClientID] = value;
            }
        }

        private void MyDataBind()
        {
            if (ReportItemData != null)
            {
                this.LabelName.Text = ReportItemData.description;
                string tooltip = ReportItemData.description;
                // When a dictionary table name is set, the tooltip adds that name and its schema
                // after the description.
                if (!string.IsNullOrEmpty(ReportItemData.dictTableName))
                {
                    tooltip += string.Format(" (Name in Dictionary: '{0}', schema: '{1}')",
                        ReportItemData.dictTableName, ReportItemData.dictTableSchema);
                }
                this.LabelName.ToolTip = tooltip;
                // The grid's checkbox state comes from the field named after the IsSelectedColumn
                // column of the shared all-columns table.
                GridViewColumns.CheckedFieldName = CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName;
                List<CReportItemColumn> columns = ReportItemData.columns;
                GridViewColumns.DataSource = columns;

                // Column widths depend on browser, edit mode and, outside IE, column count. For
                // example, a non-IE browser editing a ten-column item gets 104 and 35 pixels, or
                // 123 and 36 with eight columns or fewer.
                if (Request.Browser.IsBrowser("IE"))
                {
                    if (this.GridViewColumns.EditIndex >= 0)
                    {
                        this.GridViewColumns.Columns[1].ItemStyle.Width = new Unit(103, UnitType.Pixel);
                        this.GridViewColumns.Columns[2].ItemStyle.Width = new Unit(58, UnitType.Pixel);
                    }
                    else
                    {
                        this.GridViewColumns.Columns[1].ItemStyle.Width = new Unit(141, UnitType.Pixel);
                        this.GridViewColumns.Columns[2].ItemStyle.Width = new Unit(20, UnitType.Pixel);
                    }
                }
                else
                {
                    if (this.GridViewColumns.EditIndex >= 0)
                    {
                        if (columns.Count > 8)
                        {
                            this.GridViewColumns.Columns[1].ItemStyle.Width = new Unit(104, UnitType.Pixel);
                            this.GridViewColumns.Columns[2].ItemStyle.Width = new Unit(35, UnitType.Pixel);
                        }
                        else
                        {
                            this.GridViewColumns.Columns[1].ItemStyle.Width = new Unit(123, UnitType.Pixel);
                            this.GridViewColumns.Columns[2].ItemStyle.Width = new Unit(36, UnitType.Pixel);
                        }
                    }
                    else
                    {
                        this.GridViewColumns.Columns[1].ItemStyle.Width = new Unit(134, UnitType.Pixel);
                        this.GridViewColumns.Columns[2].ItemStyle.Width = new Unit(18, UnitType.Pixel);
                    }
                }
            }

            // DataBind runs even when no item data is present, binding whatever data source the
            // grid already holds.
            GridViewColumns.DataBind();
        }

        #region Offer for cleaning

        /// <summary>
        /// Holds the description of the row being edited between the edit and update postbacks. It
        /// is set in RowEditing, compared and passed on in RowUpdating, and cleared on cancel or
        /// after a successful update.
        /// </summary>
        private string OldColumnDescription
        {
            get
            {
                return ViewState["OldColumnDescription"] as string;
            }
            set
            {
                ViewState["OldColumnDescription"] = value;
            }
        }
        #endregion

        protected void GridViewColumns_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // The label is read before EditIndex changes, because after rebinding that cell holds
            // the edit TextBox instead of the Label.
            OldColumnDescription = ((System.Web.UI.WebControls.Label)this.GridViewColumns.Rows[e.NewEditIndex].Cells[1].Controls[1]).Text;
            this.GridViewColumns.EditIndex = e.NewEditIndex;
            this.MyDataBind();
        }



        protected void GridViewColumns_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Cancelling forgets the old description and leaves edit mode; the rebind shows the
            // unchanged label again.
            OldColumnDescription = null;
            this.GridViewColumns.EditIndex = -1;
            this.MyDataBind();
        }

        private bool Validate(string newDescription)
        {
            // Checks the new description against the old one and the item's name. On failure it
            // registers script that first restores the panel's scroll position and then reports
            // the problem, and returns false so RowUpdating keeps the row in edit mode. Results
            // other than the three handled errors count as valid.
            ColumnDescChanger.EReportColumnNewDescValidationResult result = 
                eXPorter2Logic.columns.ColumnDescChanger.ValidateReportColumnNewDesc(newDescription, OldColumnDescription, this.ReportItemData.description);
            
            string script = string.Format("exp_scrollManager.SetScrollPos('{0}', '{1}');\r\n", PanelItem.ClientID, scrollPosHiddenField.ClientID);
            if (result == ColumnDescChanger.EReportColumnNewDescValidationResult.errEmpty)
            {
                string message = string.Empty;
                object description = GetLocalResourceObject("BlankColumnDescriptionMessage");
                if (description != null) message = description.ToString();
                // A missing resource gives an empty alert; the message is escaped so quotes cannot
                // break the script string.
                script += string.Format("alert('{0}');", Common.EscapeValueForJavascript(message));
                ScriptManager.RegisterStartupScript(this.GridViewColumns, typeof(string),
                    "EXP_required", script.ToString(), true);
                return false;
            }
            if (result == ColumnDescChanger.EReportColumnNewDescValidationResult.errInvalidChars)
            {
                // For invalid characters the client is offered a cleanup through the designer
                // script instead of a plain alert.
                script += string.Format("exp_epDesigner.OfferDescriptionCleanup('{0}');\r\n", TableItem.ClientID);
                ScriptManager.RegisterStartupScript(this.GridViewColumns, typeof(string),
                    "EXP_invalid", script, true);
                return false;
            }
            if (result == ColumnDescChanger.EReportColumnNewDescValidationResult.errTaken)
            {
                string message = string.Empty;
                object description = GetLocalResourceObject("ColumnDescriptionMessage");
                if (description != null) message = description.ToString();
                // The resource text is a format string whose {0} receives the rejected
                // description.
                message = string.Format(message, newDescription);
                script += string.Format("alert('{0}');", Common.EscapeValueForJavascript(message));
                ScriptManager.RegisterStartupScript(this.GridViewColumns, typeof(string),
                    "EXP_taken", script.ToString(), true);
                return false;
            }
            return true;
        }

        protected void GridViewColumns_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                // The edited row's TextBox sits in the same cell slot that holds the Label outside
                // edit mode.
                string newDescription = ((System.Web.UI.WebControls.TextBox)this.GridViewColumns.Rows[e.RowIndex].Cells[1].Controls[1]).Text;

                if (Validate(newDescription))
                {
                    // An unchanged text skips the rename but still leaves edit mode below.
                    if (OldColumnDescription != newDescription)
                    {
                        // The grid row index doubles as the index into ReportItemData.columns, and
                        // the same index is passed to RenameColumn together with the grid.
                        ReportItemData.columns[e.RowIndex].Description = newDescription;
                        EPDesignerCtrl epDesigner = ((this.Page as EPDesigner).GetEPDesignerCtrl());
                        epDesigner.RenameColumn(this.ReportItemData.description, OldColumnDescription,
                                                newDescription, e.RowIndex, this.GridViewColumns);
                    }
                    OldColumnDescription = null;

                    this.GridViewColumns.EditIndex = -1;
                    this.MyDataBind();
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation or renaming is shown as an alert prefixed with the
                // rename error text.
                string error = string.Format("Error renaming column: {0}", MyError.Print(ex));
                WebUtils.Alert(error, "errorRenaming", this.GridViewColumns);
            }
        }
        
        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReportItemData != null)
                {
                    EPDesignerCtrl epDesigner = ((this.Page as EPDesigner).GetEPDesignerCtrl());
                    // Asks the designer to delete this item by its description; a non-null return
                    // is the reason the item cannot be removed and is shown as an alert.
                    string message = epDesigner.DeleteReportItem(ReportItemData.description);
                    if (message != null)
                    {
                        WebUtils.Alert(message, "CanNotRemoveReportItem", this.ButtonRemove);
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Null when no item data is bound.
        /// </summary>
        public string ItemDescription
        {
            get
            {
                if (this.ReportItemData != null)
                {
                    return this.ReportItemData.description;
                }
                else
                {
                    return null;
                }
            }
        }

        public List<string> SelectedIndices
        {
            get
            {
                // Only the checked values on the grid's current page are returned.
                return this.GridViewColumns.GetSelectedValuesFromCurrentPage();
            }
        }


        protected override void OnPreRender(EventArgs e)
        {
            // In IE, an item with more than eight rows gets a fixed grid width of 200; the int
            // converts to a pixel Unit.
            if (Request.Browser.IsBrowser("IE") &&
                this.GridViewColumns.Rows.Count > 8)
            {
                this.GridViewColumns.Width = (Unit)200;
            }

            // Every scroll stores the panel's position in the hidden field, so the position is
            // posted back with the next request.
            this.PanelItem.Attributes["onscroll"] = string.Format("exp_scrollManager.OnScrollHandler('{0}', '{1}');", PanelItem.ClientID, scrollPosHiddenField.ClientID);
            // The client handler's return value decides whether the remove postback goes ahead.
            // This line reads ReportItemData.description, so item data has to be bound by the time
            // the control renders.
            this.ButtonRemove.OnClientClick = string.Format("return exp_epDesigner.OnTableDeleteClick('{0}');", Common.EscapeValueForJavascript(this.ReportItemData.description));

            string script = string.Format("exp_scrollManager.BindSetScrollPosOnEndRequest('{0}', '{1}');", PanelItem.ClientID, scrollPosHiddenField.ClientID);
            // The script key includes ClientID, so each item on the page registers its own restore
            // handler, which runs when an asynchronous request ends.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_ReportItem_startValues_" + this.ClientID, script, true);

            base.OnPreRender(e);
        }

        protected void GridViewColumns_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows have RowIndex -1, so only data rows are styled.
            if (e.Row.RowIndex >= 0)
            {
                // The Label is found only in rows not being edited; the edited row has a TextBox
                // in the same slot, which is handled below.
                Label gridLabel = (e.Row.Cells[1].Controls[1] as Label);
                if (gridLabel != null)
                {
                    int? relIndex = this.ReportItemData.columns[e.Row.RowIndex].relIndex;
                    // Columns in a relation get the ColumnInRelation class plus a numbered class;
                    // for example, relIndex 2 adds Relation_2.
                    if (relIndex.HasValue)
                    {
                        gridLabel.CssClass += " ColumnInRelation";
                        gridLabel.CssClass += string.Format(" Relation_{0}", relIndex.Value);
                    }

                    // Label widths shrink while any row is being edited. Outside edit mode, both
                    // browser branches use 145 pixels for more than eight columns and 165
                    // otherwise.
                    if (this.GridViewColumns.EditIndex >= 0)
                    {
                        if (Request.Browser.IsBrowser("IE"))
                        {
                            gridLabel.Width = new Unit(120, UnitType.Pixel);
                        }
                        else
                        {
                            if (this.ReportItemData.columns.Count > 8)
                            {
                                gridLabel.Width = new Unit(106, UnitType.Pixel);
                            }
                            else
                            {
                                gridLabel.Width = new Unit(124, UnitType.Pixel);
                            }
                        }
                    }
                    else
                    {
                        if (Request.Browser.IsBrowser("IE"))
                        {
                            if (this.ReportItemData.columns.Count > 8)
                            {
                                gridLabel.Width = new Unit(145, UnitType.Pixel);
                            }
                            else
                            {
                                gridLabel.Width = new Unit(165, UnitType.Pixel);
                            }
                        }
                        else
                        {
                            if (this.ReportItemData.columns.Count > 8)
                            {
                                gridLabel.Width = new Unit(145, UnitType.Pixel);
                            }
                            else
                            {
                                gridLabel.Width = new Unit(165, UnitType.Pixel);
                            }
                        }
                    }
                }

                if (this.GridViewColumns.EditIndex >= 0)
                {
                    // Only the edited row has a TextBox here. IE gives it 120 or 140 pixels
                    // depending on column count.
                    TextBox gridTextBox = (e.Row.Cells[1].Controls[1] as TextBox);
                    if (gridTextBox != null)
                    {
                        if (Request.Browser.IsBrowser("IE"))
                        {
                            if (this.ReportItemData.columns.Count > 8)
                            {
                                gridTextBox.Width = new Unit(120, UnitType.Pixel);
                            }
                            else
                            {
                                gridTextBox.Width = new Unit(140, UnitType.Pixel);
                            }
                        }
                        else
                        {
                            // Other browsers size the edit box relative to its cell, at 97
                            // percent.
                            gridTextBox.Width = new Unit(97, UnitType.Percentage);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
