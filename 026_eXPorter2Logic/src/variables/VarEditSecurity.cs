/*
 * Decides whether a user may edit a report and, optionally, one of its variables. A report is
 * editable when the user is its owner or the report allows modification. The three-argument
 * constructor copies that answer to canEditVariable. The variable constructor falls back to
 * looking the variable up by name, type and report owner and asking CVariableManager for any
 * editable report that uses it. When such a report exists, its three names are recorded in the
 * allow properties.
 */
using eXPorter2Common;
namespace eXPorter2Logic.variables {
    public class VarEditSecurity {
        public string reportOwnerName {get; private set;}
        public string username {get; private set;}
        public bool reportAllowModify {get; private set;}

        public string varName {get; private set;}
        public EVariableType variableType {get; private set;}

        public bool canEditReport {get; private set;}
        public bool canEditVariable {get; private set;}

        public string allowDictName {get; private set;}
        public string allowEPName {get; private set;}
        public string allowViewName {get; private set;}

        public VarEditSecurity(string reportOwnerName, string username, bool reportAllowModify){
            this.reportOwnerName = reportOwnerName;
            this.username = username;
            this.reportAllowModify = reportAllowModify;

            // The owner check is a case-sensitive string comparison.
            canEditReport = reportOwnerName == username || reportAllowModify;
            // This constructor leaves varName and the three allow names unset.
            canEditVariable = canEditReport;
        }

        public VarEditSecurity(string reportOwnerName, string username, bool reportAllowModify, string varName, bool predefined) {
            this.reportOwnerName = reportOwnerName;
            this.username = username;
            this.reportAllowModify = reportAllowModify;

            this.varName = varName;
            // The predefined flag selects both the lookup type and which id field is read below.
            this.variableType = predefined? EVariableType.predefined: EVariableType.runtime;

            canEditReport = reportOwnerName == username || reportAllowModify;
            canEditVariable = FindIfCanEditVariable();
        }

        /// <summary>
        /// Returns true without any lookup when the report itself is editable; the allow names are
        /// set only when another editable report is found.
        /// </summary>
        private bool FindIfCanEditVariable() {
            //if the report can be edited, then you can edit the variable
            if(canEditReport)return true;

            //otherwise, it's necessary to find if an editable report uses the variable
            var varOwner = ManagerVariables.GetVariableByNameAndOwner(varName, variableType, reportOwnerName);

            // The variable found is cast to the class that matches variableType to read its id.
            int varID = variableType == EVariableType.predefined? 
                (varOwner as CVariablePredefined).IDVarPredefined: 
                (varOwner as CVariableRuntime).IDVarRuntime;

            string allowDictName, allowEPName, allowViewName;
            // The call returns a nullable value, and any value at all means a report was found;
            // the out names are kept only in that case.
            if(CVariableManager.FindAnyEditableReportWhichUsesVar(varID, reportOwnerName, username, variableType, out allowDictName, out allowEPName, out allowViewName).HasValue) {
                this.allowDictName = allowDictName;
                this.allowEPName = allowEPName;
                this.allowViewName = allowViewName;
                return true;
            }

            return false;
        }
    }
}
