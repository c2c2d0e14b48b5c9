// Row properties that 026 reads: the report or view a dictionary column is used by (DictUpdateResult), a
// computed field's formula (CVariable).
namespace eXPorter2DataSets
{
    public partial class dsDependency
    {
        public partial class DEP_DictColumn_ReportRow
        {
            public string EPName
            {
                get { return (string)this[this.tableDEP_DictColumn_Report.EPNameColumn]; }
                set { this[this.tableDEP_DictColumn_Report.EPNameColumn] = value; }
            }

            public string ViewName
            {
                get { return (string)this[this.tableDEP_DictColumn_Report.ViewNameColumn]; }
                set { this[this.tableDEP_DictColumn_Report.ViewNameColumn] = value; }
            }
        }
    }

    public partial class ds1
    {
        public partial class ComputedFieldRow
        {
            public string Formula
            {
                get { return (string)this[this.tableComputedField.FormulaColumn]; }
                set { this[this.tableComputedField.FormulaColumn] = value; }
            }
        }
    }
}
