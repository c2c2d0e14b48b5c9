/*
 * Job that runs one named macro of a workbook on the worker thread and returns nothing.
 */
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_RunMacro : AWorkerThreadParams
    {
        public string macroName;

        //***********
        public ETP_RunMacro(string absFilepath, string macroName)
            : base(absFilepath)
        {
            this.macroName = macroName;
        }

        //***********
        public override string GetName()
        {
            return "Run macro";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // Any failure surfaces only through ThreadManager's fatal error, which ExecThread
            // rethrows.
            excelUtils.RunMacro(this.absFilepath, this.macroName);
        }
    }
}
