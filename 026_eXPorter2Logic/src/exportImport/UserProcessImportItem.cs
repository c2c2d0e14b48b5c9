/*
 * Holds one user process read from an import file, with the local name it will get, whether it is
 * selected, the chosen action and any error. The constructor starts the local name equal to the
 * imported name.
 */
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    public class UserProcessImportItem
    {
        public EUserProcessImportAction? action = null;
        public string newUserProcessName;
        public bool selectedForImport;
        public MyError error;
        public XLPUserProcess_Import xlpUserProcessImport;
        public UserProcessImportItem(XLPUserProcess_Import xlpUserProcessImport)
        {
            this.xlpUserProcessImport = xlpUserProcessImport;
            this.newUserProcessName = xlpUserProcessImport.name;
        }

        public void PrintToLog(LogImport log)
        {
            // Action must be set before this call, since .Value is read; any value other than
            // create or replace is logged as "use existing".
            log.AddMessage(string.Format("Original User process name: '{0}', local User process name: '{1}', action: {2}", this.xlpUserProcessImport.name, this.newUserProcessName,
                    (action.Value==EUserProcessImportAction.create? "create": action.Value==EUserProcessImportAction.replace? "replace": "use existing")
            ));
        }
    }
}
