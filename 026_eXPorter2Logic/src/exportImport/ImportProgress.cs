/*
 * Counts the steps an import will take, then reports each finished step with a localized message
 * to a caller-supplied callback, as a running index out of that total. Each public constructor
 * picks an import type and computes the total through a GetStepCount overload. The overloads nest:
 * a dashboard count includes its LP count, which includes processes and EPs, which include
 * dictionaries, variables and views, and dictionary counts include selected users and user groups.
 * Callers then invoke StepFinished and RemoveFinished per item so that the index advances against
 * that total. Message templates come from the ImportManager global resources.
 */
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    public class ImportProgress
    {
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("ImportManager", key);
        }

        /// <summary>
        /// Each selected user and each selected user group is one step; for example 3 users and 2
        /// groups give 5.
        /// </summary>
        private static int GetStepCount(UserImportSettings userImportSettings)
        {
            int stepCount = 0;
            stepCount += userImportSettings.GetSelectedUsers().Count;
            stepCount += userImportSettings.GetSelectedUsergroups().Count;
            return stepCount;
        }

        /// <summary>
        /// Every dictionary item returned for ESelectionMode.all counts one step, added on top of
        /// the user and group count.
        /// </summary>
        private static int GetStepCount(UserImportSettings userImportSettings, DictImportSettings dictImportSettings)
        {
            int stepCount = dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all).Count;
            stepCount += GetStepCount(userImportSettings);
            return stepCount;
        }

        /// <summary>
        /// A create counts one step and an update two, one for StepFinished and one for
        /// RemoveFinished; any other action counts nothing. For example create, update and nothing
        /// give 1 + 2 + 0 = 3.
        /// </summary>
        private static int GetStepCount(VariableImportSettings varImportSettings)
        {
            int stepCount = 0;

            foreach (VariableImportItem varImportItem in varImportSettings.GetSelectedItems())
            {
                if (varImportItem.action.Value == EVarImportAction.create)
                    stepCount += 1;
                else if (varImportItem.action.Value == EVarImportAction.update) // update consists of remove + create
                    stepCount += 2;
            }

            return stepCount;
        }

        private static int GetStepCount(ViewImportSettings viewImportSettings)
        {
            int stepCount = 0;

            foreach (ViewImportItem viewImportItem in viewImportSettings.GetSelectedItems())
            {
                if (viewImportItem.action.Value == EReportItemImportAction.create)
                    stepCount += 1;
                else if (viewImportItem.action.Value == EReportItemImportAction.update) // update consists of remove + create
                    stepCount += 2;
            }

            return stepCount;
        }

        /// <summary>
        /// Sums the nested dictionary, variable and view counts that are present, then the EPs
        /// themselves; users and groups are counted only when dictionary settings exist.
        /// </summary>
        private static int GetStepCount(UserImportSettings userImportSettings, EPImportSettings epImportSettings)
        {
            int stepCount = 0;
            // Each nested settings object is optional, and a null one adds no steps.
            if (epImportSettings.dictImportSettings != null)
                stepCount += GetStepCount(userImportSettings, epImportSettings.dictImportSettings);
            if (epImportSettings.variableImportsSettings != null)
                stepCount += GetStepCount(epImportSettings.variableImportsSettings);
            if (epImportSettings.viewImportsSettings != null)
                stepCount += GetStepCount(epImportSettings.viewImportsSettings);

            foreach (EPImportItem epImportItem in epImportSettings.GetSelectedItems(null))
            {
                if (epImportItem.action.Value == EReportItemImportAction.create)
                    stepCount += 1;
                else if (epImportItem.action.Value == EReportItemImportAction.update) // update consists of remove + create
                    stepCount += 2;
            }

            return stepCount;
        }

        private static int GetStepCount(UserProcessImportSettings processImportSettings)
        {
            int stepCount = 0;

            foreach (UserProcessImportItem processImportItem in processImportSettings.GetSelectedItems())
            {
                if (processImportItem.action.Value == EUserProcessImportAction.create)
                    stepCount += 1;
                else if (processImportItem.action.Value == EUserProcessImportAction.update) // update consists of remove + create
                    stepCount += 2;
            }

            return stepCount;
        }

        /// <summary>
        /// Adds the process and EP counts when present, then one or two steps per LP according to
        /// its action.
        /// </summary>
        private static int GetStepCount(UserImportSettings userImportSettings, LPImportSettings lpImportSettings)
        {
            int stepCount = 0;

            if (lpImportSettings.processImportSettings != null)
                stepCount += GetStepCount(lpImportSettings.processImportSettings);
            if (lpImportSettings.epImportSettings != null)
                stepCount += GetStepCount(userImportSettings, lpImportSettings.epImportSettings);

            foreach (LPImportItem lpImportItem in lpImportSettings.GetSelectedItems())
            {
                if (lpImportItem.action.Value == ELPImportAction.create)
                    stepCount += 1;
                else if (lpImportItem.action.Value == ELPImportAction.update) // update consists of remove + create
                    stepCount += 2;
            }

            return stepCount;
        }

        /// <summary>
        /// The LP count, when present, covers everything below it; dashboards then add one step for
        /// create and two for update.
        /// </summary>
        private static int GetStepCount(UserImportSettings userImportSettings, DashImportSettings dashImportSettings)
        {
            int stepCount = 0;

            if (dashImportSettings.lpImportSettings != null)
                stepCount += GetStepCount(userImportSettings, dashImportSettings.lpImportSettings);

            foreach (DashImportItem dashImportItem in dashImportSettings.GetSelectedItems())
            {
                if (dashImportItem.action.Value == EDashboardImportAction.create)
                    stepCount += 1;
                else if (dashImportItem.action.Value == EDashboardImportAction.update) // update consists of remove + create
                    stepCount += 2;
            }

            return stepCount;
        }

        /// <summary>
        /// Receives the zero-based index of the finished step, the total from the constructor, the
        /// message text and whether the step succeeded.
        /// </summary>
        public delegate void OnItemImportedDelegate(int lineIndex, int lineCount, string text, bool success);

        private ImportProgress.OnItemImportedDelegate onItemImported;
        private EImportType importType;
        private int stepCount;
        /// <summary>
        /// Starts at zero and is incremented after every report; it is not compared with stepCount.
        /// </summary>
        private int currentStep;

        /// <summary>
        /// Stores the callback, the import type and the precomputed total; currentStep keeps its
        /// default of zero.
        /// </summary>
        private ImportProgress(ImportProgress.OnItemImportedDelegate onItemImported, EImportType importType, int stepCount)
        {
            this.onItemImported = onItemImported;
            this.importType = importType;
            this.stepCount = stepCount;
        }

        public ImportProgress(ImportProgress.OnItemImportedDelegate onItemImportedDelegate, UserImportSettings userImportSettings) :
            this(onItemImportedDelegate, EImportType.users, GetStepCount(userImportSettings))
        {
        }

        public ImportProgress(ImportProgress.OnItemImportedDelegate onItemImportedDelegate, UserImportSettings userImportSettings, DictImportSettings dictImportSettings)
            : this(onItemImportedDelegate, EImportType.dictionary, GetStepCount(userImportSettings, dictImportSettings))
        {
        }

        public ImportProgress(ImportProgress.OnItemImportedDelegate onItemImportedDelegate, UserImportSettings userImportSettings,
            EPImportSettings epImportSettings) :
            this(onItemImportedDelegate, EImportType.epImport, GetStepCount(userImportSettings, epImportSettings))
        {
        }

        public ImportProgress(ImportProgress.OnItemImportedDelegate onItemImportedDelegate, UserImportSettings userImportSettings,
            LPImportSettings lpImportSettings) :
            this(onItemImportedDelegate, EImportType.lpImport, GetStepCount(userImportSettings, lpImportSettings))
        {
        }

        public ImportProgress(ImportProgress.OnItemImportedDelegate onItemImportedDelegate, UserImportSettings userImportSettings,
            DashImportSettings dashImportSettings)
            : this(onItemImportedDelegate, EImportType.dashImport, GetStepCount(userImportSettings, dashImportSettings))
        {
        }

        /// <summary>
        /// Passes the index before incrementing it, so the first finished step is reported as 0 of
        /// stepCount and the last counted one as stepCount - 1. Without a callback the counter
        /// still advances.
        /// </summary>
        private void StepFinished(string text, bool success)
        {
            if (this.onItemImported != null)
                this.onItemImported.Invoke(this.currentStep, this.stepCount, text, success);

            this.currentStep++;
        }

        public void StepFinished(UserImportItem userImportItem)
        {
            // Success means no error. On failure the Failed text is followed by the printed error
            // and a closing parenthesis. The template receives the Create text, the new user name
            // and this status.
            bool success = userImportItem.error == null;
            string text = string.Format(GetResourceText("User"), GetResourceText("Create"),
                userImportItem.newUserName,
                success ? GetResourceText("Success") : GetResourceText("Failed") + userImportItem.error.Print() + ")");

            this.StepFinished(text, success);
        }

        public void StepFinished(UsergroupImportItem usergroupImportItem)
        {
            bool success = usergroupImportItem.error == null;
            // Uses the same layout as the user message, with the UserGroup template and the new
            // group name.
            string text = string.Format(GetResourceText("UserGroup"), GetResourceText("Create"),
                usergroupImportItem.newUsergroupName,
                success ? GetResourceText("Success") : GetResourceText("Failed") + usergroupImportItem.error.Print() + ")");

            this.StepFinished(text, success);
        }

        public void StepFinished(DictImportItem dictImportItem)
        {
            // Dictionary items signal failure through ErrorMsg rather than an error object, and
            // the verb is Update or Create depending on updateExistingDict.
            bool success = dictImportItem.ErrorMsg == null;
            string text = string.Format(GetResourceText("Dictionary"), dictImportItem.updateExistingDict.Value ?
                GetResourceText("Update") : GetResourceText("Create"), dictImportItem.newDictName,
                success ? GetResourceText("Success") : GetResourceText("Failed") + dictImportItem.ErrorMsg + ")");

            this.StepFinished(text, success);
        }

        public void StepFinished(ReportImportItem reportImportItem)
        {
            // Routes by runtime type: an EPImportItem goes to the EP overload, and any other item
            // is handled as a ViewImportItem.
            EPImportItem epImportItem = reportImportItem as EPImportItem;

            if (epImportItem != null)
                this.StepFinished(epImportItem);
            else
            {
                ViewImportItem viewImportItem = reportImportItem as ViewImportItem;
                this.StepFinished(viewImportItem);
            }
        }

        public void StepFinished(EPImportItem epImportItem)
        {
            // Items whose action is nothing report no step, which matches their zero weight in the
            // count; create and update both report their create step here.
            if (epImportItem.action.Value != EReportItemImportAction.nothing)
            {
                bool success = epImportItem.error == null;
                string text = string.Format(GetResourceText("CreateEp"), epImportItem.newEPName,
                    success ? GetResourceText("Success") : GetResourceText("Failed") + epImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void StepFinished(LPImportItem lpImportItem)
        {
            // As with EPs, an LP whose action is nothing reports nothing and leaves the index
            // unchanged.
            if (lpImportItem.action.Value != ELPImportAction.nothing)
            {
                bool success = lpImportItem.error == null;
                string text = string.Format(GetResourceText("CreateLP"), lpImportItem.newLPName,
                    success ? GetResourceText("Success") : GetResourceText("Failed") + lpImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void StepFinished(DashImportItem dashImportItem)
        {
            // Unlike the other report items, a dashboard reports a step whatever its action.
            bool success = dashImportItem.error == null;
            string text = string.Format(GetResourceText("CreateDashboard"), dashImportItem.newDashName,
                dashImportItem.error == null ? GetResourceText("Success") : GetResourceText("Failed") + dashImportItem.error.Msg + ")");

            this.StepFinished(text, success);
        }

        public void StepFinished(ViewImportItem viewImportItem)
        {
            // Views report only for create or update, and the failure text uses the error's Msg.
            if (viewImportItem.action.Value != EReportItemImportAction.nothing)
            {
                bool success = viewImportItem.error == null;
                string text = string.Format(GetResourceText("CreateView"), viewImportItem.newViewName,
                    viewImportItem.error == null ? GetResourceText("Success") : GetResourceText("Failed") + viewImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void StepFinished(VariableImportItem varImportItem)
        {
            // Variable items with action nothing are skipped here, so they use none of the counted
            // steps.
            if (varImportItem.action.Value != EVarImportAction.nothing)
            {
                bool success = varImportItem.error == null;
                string text = string.Format(GetResourceText("CreateVariable"), varImportItem.newVariableName,
                    success ? GetResourceText("Success") : GetResourceText("Failed") + varImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void StepFinished(UserProcessImportItem processImportItem)
        {
            // User processes follow the same skip rule, with the CreateUserProcess template.
            if (processImportItem.action.Value != EUserProcessImportAction.nothing)
            {
                bool success = processImportItem.error == null;
                string text = string.Format(GetResourceText("CreateUserProcess"), processImportItem.newUserProcessName,
                    success ? GetResourceText("Success") : GetResourceText("Failed") + processImportItem.error.Msg + ")" );

                this.StepFinished(text, success);
            }
        }

        /// <summary>
        /// Reports the removal half of an update. Only action update advances the index here, so an
        /// updated EP takes two indices once both this method and StepFinished are called. Its
        /// success flag reads the same error field as the create report.
        /// </summary>
        public void RemoveFinished(EPImportItem epImportItem)
        {
            if (epImportItem.action.Value == EReportItemImportAction.update)
            {
                bool success = epImportItem.error == null;
                string text = string.Format(GetResourceText("RemoveEP"), epImportItem.newEPName,
                success ? GetResourceText("Success") : GetResourceText("Failed") + epImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void RemoveFinished(LPImportItem lpImportItem)
        {
            // LPs follow the same removal rule, with the RemoveLP template.
            if (lpImportItem.action.Value == ELPImportAction.update)
            {
                bool success = lpImportItem.error == null;
                string text = string.Format(GetResourceText("RemoveLP"), lpImportItem.newLPName,
                success ? GetResourceText("Success") : GetResourceText("Failed") + lpImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void RemoveFinished(DashImportItem dashImportItem)
        {
            // A dashboard reports a removal only for update, even though StepFinished reports it
            // for any action.
            if (dashImportItem.action.Value == EDashboardImportAction.update)
            {
                bool success = dashImportItem.error == null;
                string text = string.Format(GetResourceText("RemoveDashboard"), dashImportItem.newDashName,
                    dashImportItem.error == null ? GetResourceText("Success") : GetResourceText("Failed") + dashImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void RemoveFinished(ViewImportItem viewImportItem)
        {
            // Views report a removal step only for update, with the RemoveView template.
            if (viewImportItem.action.Value == EReportItemImportAction.update)
            {
                bool success = viewImportItem.error == null;
                string text = string.Format(GetResourceText("RemoveView"), viewImportItem.newViewName,
                success ? GetResourceText("Success") : GetResourceText("Failed") + viewImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void RemoveFinished(VariableImportItem varImportItem)
        {
            // Variables report one removal step per update, which with StepFinished makes up the
            // two steps counted for it.
            if (varImportItem.action.Value == EVarImportAction.update)
            {
                bool success = varImportItem.error == null;
                string text = string.Format(GetResourceText("RemoveVariable"), varImportItem.newVariableName,
                    success ? GetResourceText("Success") : GetResourceText("Failed") + varImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }

        public void RemoveFinished(UserProcessImportItem processImportItem)
        {
            // User processes report a removal only for update, with the RemoveUserProcess
            // template.
            if (processImportItem.action.Value == EUserProcessImportAction.update)
            {
                bool success = processImportItem.error == null;
                string text = string.Format(GetResourceText("RemoveUserProcess"), processImportItem.newUserProcessName,
                    success ? GetResourceText("Success") : GetResourceText("Failed") + processImportItem.error.Msg + ")");

                this.StepFinished(text, success);
            }
        }
    }
}
