/*
 * Turns each CVariable into a flat object of four strings: its printed identifier, its
 * description, its column type as text and a kind tag. The constructor is private, so instances
 * can only come from CreateList.
 */
using eXPorter2Common;
using eXPorter2Logic;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2WebApplication
{
    internal class CVariableFVM
    {
        public string identifier { get; private set; }
        public string description { get; private set; }
        public string columnType { get; private set; }
        public string varType { get; private set; }

        private CVariableFVM(CVariable variable)
        {
            this.identifier = variable.PrintIdentifier();
            this.description = variable.Description;
            this.columnType = CEnumToString.ColumnTypeToString(variable.ColumnType);
            // A CVariablePredefined, or any subtype of it, is tagged "predefined". Every other
            // variable is tagged "runtime".
            this.varType = variable is CVariablePredefined ? "predefined" : "runtime";
        }

        public static List<CVariableFVM> CreateList(IEnumerable<CVariable> varList)
        {
            // A null input gives null, not an empty list, so callers must check for null.
            if (varList == null) return null;

            return varList.Select(v => new CVariableFVM(v)).ToList();
        }
    }
}
