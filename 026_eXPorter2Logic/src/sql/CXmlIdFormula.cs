/*
 * Holds a formula string together with the lists found in it: ids of computed fields, report
 * columns, predefined variables and runtime variables, plus the strings in cfComplexFunctionList.
 */
using System.Collections.Generic;
using System.Web;
using eXPorter2DataSets;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Utils;

namespace eXPorter2Logic.sql
{
    public class CXmlIdFormula
    {
        public string xmlIdFormula;
        public List<int> idComputedFieldList;
        public List<int> idReportColumnList;
        public List<int> idVarPredefinedList;
        public List<int> idVarRuntimeList;
        public List<string> cfComplexFunctionList;

        /// <summary>
        /// Stores the given list references without copying them, so a change made through either
        /// reference is seen by both.
        /// </summary>
        public CXmlIdFormula(string xmlIdFormula, List<int> idComputedFieldList, List<int> idReportColumnList, List<int> idVarPredefinedList, List<int> idVarRuntimeList, List<string> cfComplexFunctionList)
        {
            this.xmlIdFormula = xmlIdFormula;
            this.idComputedFieldList = idComputedFieldList;
            this.idReportColumnList = idReportColumnList;
            this.idVarPredefinedList = idVarPredefinedList;
            this.idVarRuntimeList = idVarRuntimeList;
            this.cfComplexFunctionList = cfComplexFunctionList;
        }
    }
}
