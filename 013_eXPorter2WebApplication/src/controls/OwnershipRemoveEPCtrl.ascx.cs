/*
 * Fills a dependency warning for an item of a parent data-bound control: when that item is bound,
 * its DataItem is read as an ownership entry, and its LP names and dashboard names are merged into
 * one Name/ObjectType table for the grid. The EP name is found in the full EP list by the entry's
 * report id and, with the entry's user name, is formatted into the warning label.
 */
namespace eXPorter2WebApplication.controls
{
    using System;
    using System.Data;
    using System.Web.UI;
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2DataAccess;
    using eXPorter2DataSets;

    public partial class OwnershipRemoveEPCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // The data item belongs to the naming container, that is, the enclosing template item,
            // not to this control.
            object masterTemplateItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            COwnershipEPDataItem ownershipDI = masterTemplateItem as COwnershipEPDataItem;

            DataTable t1 = new DataTable();
            t1.Columns.Add("Name");
            t1.Columns.Add("ObjectType");
            DataRow lpRow;
            // A null name list adds no rows; LP rows always come before dashboard rows.
            if (ownershipDI.lpNames != null)
                foreach (string lpName in ownershipDI.lpNames)
                {
                    lpRow = t1.NewRow();
                    lpRow["Name"] = lpName;
                    lpRow["ObjectType"] = "LP";
                    t1.Rows.Add(lpRow);
                }

            DataRow dashRow;
            if (ownershipDI.dashNames != null)
                foreach (string dashName in ownershipDI.dashNames)
                {
                    dashRow = t1.NewRow();
                    dashRow["Name"] = dashName;
                    dashRow["ObjectType"] = "Dashboard";
                    t1.Rows.Add(dashRow);
                }

            dsViewReport.ViewEPListDataTable tEPs = CManagerReport.GetWholeEPList();
            // The filter has the form "IDReportColumnName=id", for example "IDReport=12", and
            // rows[0] is taken as the matching EP.
            dsViewReport.ViewEPListRow[] rows = (dsViewReport.ViewEPListRow[])tEPs.Select(String.Format("{0}={1}", tEPs.IDReportColumn.ColumnName, ownershipDI.idReport));
            // The label's markup text is the format string: {0} receives the EP name and {1} the
            // user name.
            this.LabelDependency1.Text = String.Format(this.LabelDependency1.Text, rows[0].EPName, ownershipDI.userName);

            this.GridViewDep.DataSource = t1;
            this.GridViewDep.DataBind();
        }
    }
}
