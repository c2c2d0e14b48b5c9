// Row properties that 026 exportImport/ reads: a dictionary's name (DictExportManager), a computed
// field's description and flags (XEPReport).
namespace eXPorter2DataSets
{
    public partial class ds1
    {
        public partial class DictionaryRow
        {
            public string DictName
            {
                get { return (string)this[this.tableDictionary.DictNameColumn]; }
                set { this[this.tableDictionary.DictNameColumn] = value; }
            }
        }

        public partial class ComputedFieldRow
        {
            public string Description
            {
                get { return (string)this[this.tableComputedField.DescriptionColumn]; }
                set { this[this.tableComputedField.DescriptionColumn] = value; }
            }

            public bool ReplaceNULL
            {
                get { return (bool)this[this.tableComputedField.ReplaceNULLColumn]; }
                set { this[this.tableComputedField.ReplaceNULLColumn] = value; }
            }

            public bool ForceDataType
            {
                get { return (bool)this[this.tableComputedField.ForceDataTypeColumn]; }
                set { this[this.tableComputedField.ForceDataTypeColumn] = value; }
            }
        }
    }
}
