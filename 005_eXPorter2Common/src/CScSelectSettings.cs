/*
 * Data carriers for report selection. CReportItemData describes one report item (table or view)
 * and its CReportItemColumn list. RunVarValueDataItem describes a runtime variable.
 * ReportItemSummaryForJS and ReportItemsSummaryForJS_data hold lists of column indices per item,
 * with ReportItemsSummaryForJS_data also carrying a grouping flag.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace eXPorter2Common
{
    [System.Serializable]
    [DataContract]
    public class CReportItemData
    {
        private bool _isView;
        private string _name = null;
        private string _description = null;
        public List<CReportItemColumn> columns;
        private string _dictTableSchema=null;
        private string _dictTableName=null;

        /// <summary>
        /// The -1 initial values are always replaced, because the only constructor assigns every
        /// property.
        /// </summary>
        private int _idItem = -1;
        private int _index = -1;


        /// <summary>
        /// Each value is stored through its public property, which writes the matching private
        /// field directly.
        /// </summary>
        public CReportItemData(int idItem, bool isView, string name, string description, int index, List<CReportItemColumn> columns, string dictTableSchema, string dictTableName)
        {
            this.idItem = idItem;
            this.isView = isView;
            this.name = name;
            this.description = description;
            this.index = index;
            this.columns = columns;
            this.dictTableSchema = dictTableSchema;
            this.dictTableName = dictTableName;
        }

        /// <summary>
        /// Each DataMember property reads and writes its private backing field with no checks, so
        /// null names and any index are accepted.
        /// </summary>
        [DataMember]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        [DataMember]
        public string description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }
        [DataMember]
        public int index
        {
            get
            {
                return this._index;
            }
            set
            {
                this._index = value;
            }
        }
        [DataMember]
        public int idItem
        {
            get
            {
                return this._idItem;
            }
            set
            {
                this._idItem = value;
            }
        }
        [DataMember]
        public bool isView
        {
            get
            {
                return this._isView;
            }
            set
            {
                this._isView = value;
            }
        }
        [DataMember]
        public string dictTableSchema
        {
            get { return _dictTableSchema; }
            set { _dictTableSchema = value; }
        }
        [DataMember]
        public string dictTableName
        {
            get { return _dictTableName; }
            set { _dictTableName = value; }
        }

    }

    /// <summary>
    /// One selectable column of a report item. It carries a display description, a checked flag, an
    /// exclude flag and an optional relIndex.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class CReportItemColumn : ICheckBoxGridViewItem
    {

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsChecked { get; set; }

        [DataMember]
        public bool Exclude { get; set; }

        /// <summary>
        /// Nullable, so a column can have no related index. The constructor stores whatever is
        /// passed.
        /// </summary>
        public int? relIndex;

        public CReportItemColumn(String columnDesc, bool isSelected, bool excluded, int? relIndex)
        {
            this.Description = columnDesc;
            this.IsChecked = isSelected;
            this.Exclude = excluded;

            this.relIndex = relIndex;
        }
    }


    /// <summary>
    /// Describes one runtime variable: its id, name, whether it takes many values, where it is
    /// used, and its column type.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class RunVarValueDataItem
    {
        int idVarRuntime;
        string variableName;
        bool manyValues;
        bool usedInComputedField;
        bool usedInView;
        EColumnType columnType;

        public RunVarValueDataItem(int idVarRuntime, string variableName, bool manyValues, bool usedInComputedField, bool usedInView, EColumnType columnType)
        {
            this.idVarRuntime = idVarRuntime;
            this.variableName = variableName;
            this.usedInComputedField = usedInComputedField;
            // A variable used in a computed field is forced to a single value. For example,
            // manyValues true with usedInComputedField true stores false.
            if (usedInComputedField)
                this.manyValues = false;
            else
                this.manyValues = manyValues;
            this.usedInView = usedInView;
            this.columnType = columnType;
        }

        [DataMember]
        public int IDVarRuntime
        {
            get { return this.idVarRuntime; }
            set { this.idVarRuntime = value; }
        }

        [DataMember]
        public string VariableName
        {
            get { return this.variableName; }
            set { this.variableName = value; }
        }

        [DataMember]
        public bool ManyValues
        {
            get { return this.manyValues; }
            // The setter writes directly and does not re-check usedInComputedField, so the
            // single-value rule above holds only at construction.
            set { this.manyValues = value; }
        }

        [DataMember]
        public bool UsedInComputedField
        {
            get { return this.usedInComputedField; }
            set { this.usedInComputedField = value; }
        }

        [DataMember]
        public bool UsedInView
        {
            get { return this.usedInView; }
            set { this.usedInView = value; }
        }

        [DataMember]
        public EColumnType ColumnType
        {
            get { return this.columnType; }
            set { this.columnType = value; }
        }
    }

    // poczatek nowych klas dla nowego widoku, ktore sa uzywane wylacznie w JSON
    [System.Serializable]
    [DataContract]
    public class ReportItemSummaryForJS
    {
        /// <summary>
        /// Every index list starts empty. The constructor sets only the description, and callers
        /// add column positions to the lists afterwards.
        /// </summary>
        public string reportItemDescription;
        public List<int> excludeColumnIndices = new List<int>();
        public List<int> sortColumnIndices = new List<int>();

        public List<int> subtotalsColumnIndices = new List<int>();
        public List<int> groupColumnIndices = new List<int>();
        public List<int> relationColumnIndices = new List<int>();
        public List<int> ntextColumnIndices = new List<int>();

        /// <summary>
        /// Like the other lists, this holds integer column positions and is empty until filled.
        /// </summary>
        public List<int> criteriaColumnIndices = new List<int>();

        public ReportItemSummaryForJS(string reportItemDescription)
        {
            this.reportItemDescription = reportItemDescription;
        }

    }

    [System.Serializable]
    [DataContract]
    public class ReportItemsSummaryForJS_data
    {
        /// <summary>
        /// Defaults to false; nothing here sets it.
        /// </summary>
        public bool isGroupingUsed;
        /// <summary>
        /// Starts as an empty list, so callers can add summaries without a null check.
        /// </summary>
        public List<ReportItemSummaryForJS> reportItemSummaries = new List<ReportItemSummaryForJS>();

        public ReportItemsSummaryForJS_data() { }
    }
}
