/*
 * Lets the user pick an LP from a sortable radio grid of the current user's LPs, narrowed by a
 * name search and an LP type drop-down. The grid pulls its rows through GetDataTable, which is set
 * as its data delegate on every load, and each pull rebuilds the row filter from the current
 * search inputs. Opening a row hands the LP name to onRowCommandDelegate, which the host sets,
 * while GetSelectedLP reads the radio selection instead.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.reportExport;
using eXPorter2DataAccess;
using eXPorter2Utils;
using Resources;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    public partial class SelectLP : eXPorter2Controls.eControl
    {
        public delegate void OnRowCommandDelegate(string lpName);
        public OnRowCommandDelegate onRowCommandDelegate;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned on every request, postbacks included, so the grid has its data source
            // whenever it rebinds.
            GridViewLPs.GetDataTableDelegate = this.GetDataTable;
            if (!IsPostBack)
            {
                Translate();
                GridViewLPs.Visible = true;
                MyDataBind();
                this.Page.SetFocus(TextBoxSearch);
            }
        }

        private void Translate()
        {
            this.ddlSelectLPType.EmptyItemText = this.GetLocalResourceObject("lblSelectLPTypeResource1.Text") as string;

            // Column positions 1 to 4 and 6 are fixed here, so reordering the grid columns in
            // markup changes which headers get these texts.
            this.GridViewOpenLP.Columns[1].HeaderText = this.GetLocalResourceObject("BoundFieldResource1.HeaderText") as string;
            this.GridViewOpenLP.Columns[2].HeaderText = this.GetLocalResourceObject("BoundFieldResource2.HeaderText") as string;
            this.GridViewOpenLP.Columns[3].HeaderText = this.GetLocalResourceObject("CreatedOn") as string;
            this.GridViewOpenLP.Columns[4].HeaderText = this.GetLocalResourceObject("ModifiedOn") as string;
            this.GridViewOpenLP.Columns[6].HeaderText = this.GetLocalResourceObject("TemplateFieldResource5.HeaderText") as string;

            this.LblSearch.Text = Resources.WebResources.Search;
        }

        public void MyDataBind()
        {
            ds1.LPTypeDataTable LPTypes = CManagerLPTypes.GetLPTypes();

            this.ddlSelectLPType.DataSource = LPTypes;
            this.ddlSelectLPType.DataTextField = LPTypes.LPTypeNameColumn.ColumnName;
            this.ddlSelectLPType.DataValueField = LPTypes.LPTypeNameColumn.ColumnName;
            this.ddlSelectLPType.DataBind();

            GridViewLPs.MyDataBind();
        }

        public bool IsEmpty
        {
            get
            {
                // Queries the full LP list again, with no filter, each time it is read.
                return GetFullDataTable().Count == 0;
            }
        }

        private dsViewLP.ViewLPListDataTable GetFullDataTable()
        {
            return CManagerLP.GetLPList(Current.user.UserName);
        }

        /// <summary>
        /// An empty list shows the no-LPs label, hides the grid and leaves the row filter
        /// untouched. Otherwise the name search becomes a LIKE clause and the chosen type an
        /// equality clause, joined with AND: searching abc with type T gives &lt;name column&gt;
        /// LIKE '%abc%' AND &lt;type column&gt;='T', and with neither the filter is null. The full
        /// table is always returned, since the filtering is left to the grid's RowFilter.
        /// </summary>
        private System.Data.DataTable GetDataTable()
        {
            dsViewLP.ViewLPListDataTable dt = GetFullDataTable();
            if (dt.Count == 0)
            {
                LabelNoLPs.Visible = true;
                GridViewLPs.Visible = false;
            }
            else
            {
                string lpName = TextBoxSearch.Text.Trim();
                string lpTypeName = this.ddlSelectLPType.SelectedIndex >= 0 ? ddlSelectLPType.SelectedValue : null;
                string filterExpression = null;
                if (lpName.Length > 0)
                {
                    filterExpression = string.Format("{0} LIKE '%{1}%'", dt.LPNameColumn.ColumnName,eXPorter2Common.Common.EscapeValueForSqlLike(lpName));
                }
                if (lpTypeName != null)
                {
                    if (filterExpression == null)
                    {
                        // Starting from an empty string lets the type clause stand alone when
                        // there is no name clause.
                        filterExpression = string.Empty;
                    }
                    else
                    {
                        filterExpression += " AND ";
                    }
                    filterExpression += string.Format("{0}='{1}'", dt.LPTypeNameColumn.ColumnName,eXPorter2Common.Common.EscapeValueForSqlQuotes(lpTypeName));
                }

                this.GridViewLPs.RowFilter = filterExpression;
            }
            return dt;

        }

        /// <summary>
        /// Only the OpenLP command is handled; errors from the host's handler are shown as an alert
        /// with the exception message instead of failing the request.
        /// </summary>
        protected void GridViewOpenLP_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "OpenLP")
            {
                string lpName = e.CommandArgument.ToString();

                if (onRowCommandDelegate != null)
                {
                    try
                    {
                        onRowCommandDelegate(lpName);
                    }
                    catch (Exception exc)
                    {
                        WebUtils.Alert(string.Format("Error opening LP: {0}", exc.Message), "errorOpeningLP", this.GridViewOpenLP);
                    }
                }
            }
        }

        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                GridViewLPs.MyDataBind();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// The selected row's ID value is URL-decoded before it is returned.
        /// </summary>
        public string GetSelectedLP()
        {
            return Utils.UrlDecode(this.GridViewOpenLP.GetSelectedRowIDValue);
        }

        private eXPorter2Controls.SortGridView GridViewLPs { get { return this.GridViewOpenLP; } }
    }

}
