/*
 * Job that lists the macro names of a workbook on the worker thread and stores them in macroNames
 * for ExcelUtilsLocal.GetMacroNames.
 */
using System.Collections.Generic;
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_Macros : AWorkerThreadParams
    {
        //output
        public List<string> macroNames;

        //***********
        public ETP_Macros(string absFilepath)
            : base(absFilepath)
        {
        }

        //***********
        public override string GetName()
        {
            return "Macro names";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            this.macroNames = excelUtils.GetMacroNames(this.absFilepath);
        }
    }
}
