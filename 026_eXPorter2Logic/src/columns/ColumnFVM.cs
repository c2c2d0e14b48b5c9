/*
 * Holds one report column's display and selection state, copied from a
 * dsViewReport.ViewReportItemColumnRow when constructed. After construction only selected and
 * columnReportDesc can be changed from outside. GetSelectionState combines canBeSelected and
 * selected into a single three-way ESelState3 value.
 */
using eXPorter2Common;
using eXPorter2DataSets;

namespace eXPorter2Logic.columns {
    public class ColumnFVM {
        public int id {get; private set;}

        public int columnIndexInReportItem {get; private set;}

        public string columnReportName {get; private set;}

        /// <summary>
        /// Both description fields start from drColumn.Description, but only columnReportDesc is
        /// publicly writable, so this one keeps the description exactly as it was loaded.
        /// </summary>
        public string columnReportDescOrg {get; private set;}
        public string columnReportDesc;
       
        public string tableSchema {get; private set;}
        public string tableReportDesc {get; private set;}
        
        public string dataType {get; private set;}

        public bool selected;

        public bool isExcluded {get; private set;}

        public bool canBeSelected {get; private set;}

        public bool deselectingHasConsequences {get; private set;}
        
        public ColumnFVM(int id, 
            int columnIndexInReportItem,
            dsViewReport.ViewReportItemColumnRow drColumn,
            string schema,
            bool canBeSelected,
            bool deselectingHasConsequences,
            bool isExcluded){
            
            this.id = id;
            this.columnIndexInReportItem = columnIndexInReportItem;
            this.columnReportName = drColumn.Name;
            this.columnReportDescOrg = drColumn.Description;
            this.tableSchema = schema;
            this.tableReportDesc = drColumn.TableDescription;
            // The row's ColumnType is cast to int and then to EColumnType before CEnumToString
            // turns it into display text.
            this.dataType = CEnumToString.ColumnTypeToString((EColumnType)(int)drColumn.ColumnType);
            this.isExcluded = isExcluded;
            this.canBeSelected = canBeSelected;
            this.deselectingHasConsequences = deselectingHasConsequences;

            this.selected = drColumn.IsSelected;
            this.columnReportDesc = drColumn.Description;
        }

        /// <summary>
        /// When canBeSelected is false the result is NotApplicable, even if selected was true in
        /// the row.
        /// </summary>
        public ESelState3 GetSelectionState(){
            if(canBeSelected) {
                return selected? ESelState3.Selected: ESelState3.Unselected;
            }
            else {
                return ESelState3.NotApplicable;
            }
        }
    }
}
