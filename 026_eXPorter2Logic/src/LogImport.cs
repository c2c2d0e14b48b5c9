/*
 * Writes a plain-text import log through the CLogWriter_Imp base into importlog.txt, tagged with
 * the current user's name when one is stored. Every public method writes either a fixed banner or
 * one item's result. Each line goes through WriteLineImpersonated, so every write runs inside its
 * own Impersonator scope. The variable import code shows the call order: a start banner, one
 * On...Import call per item, then an end banner, with the remove banners around a separate removal
 * pass. An item is logged as Success. when its error is null, and otherwise as Failure. followed
 * by the printed error.
 */
using System.Collections.Generic;
using eXPorter2Configuration;
using eXPorter2Common;


namespace eXPorter2Logic
{
    namespace exportImport
    {
        public class LogImport : CLogWriter_Imp
        {
            /// <summary>
            /// Shared file name given to the base writer by every instance, so all import kinds
            /// write to the same file.
            /// </summary>
            public static readonly string fileName = "importlog.txt";

            /// <summary>
            /// Passes null as the user name when no user is stored, so a logger can be built
            /// without a current user.
            /// </summary>
            public LogImport()
                : base(fileName, (Current.user != null ? Current.user.UserName : null))
            { }

            /// <summary>
            /// Every write funnels through here. The using block disposes the Impersonator right
            /// after each line, including when the write throws, so no later code runs inside the
            /// scope.
            /// </summary>
            private void WriteLineImpersonated(string text)
            {
                using (new Impersonator())
                {
                    base.WriteLine(text);
                }
            }
          
            #region ImpexpUserGroup
            /// <summary>
            /// Opens a user import section with a separator and a timestamp from PrintFullDateTime;
            /// the separator marks where one run's entries begin in the shared file.
            /// </summary>
            public void OnImportUsers()
            {
                WriteLineImpersonated("===============================");
                WriteLineImpersonated(string.Format("Import Users ({0})", PrintFullDateTime()));
            }

            public void OnStartImportUsers()
            {
                WriteLineImpersonated("*********Import Users started*********");
            }

            public void OnEndImportUsers()
            {
                WriteLineImpersonated("*********Import Users ended*********");
            }

            /// <summary>
            /// Writes the new user name and time, then the outcome. Only failures carry detail: the
            /// printed error follows Failure., while Success. stands alone.
            /// </summary>
            public void OnUserImport(UserImportItem userImportItem)
            {
                WriteLineImpersonated(string.Format("**Import Users - {0} ({1})**", userImportItem.newUserName, PrintFullDateTime()));
                if (userImportItem.error == null)
                    WriteLineImpersonated("Success.");
                else
                {
                    WriteLineImpersonated("Failure.");
                    WriteLineImpersonated(userImportItem.error.Print());
                }
            }

            /// <summary>
            /// Same heading-then-outcome pattern as user items, keyed by the new group name.
            /// </summary>
            public void OnUserGroupImport(UsergroupImportItem usergroupImportItem)
            {
                WriteLineImpersonated(string.Format("**Import User groups - {0} ({1})**", usergroupImportItem.newUsergroupName, PrintFullDateTime()));
                if (usergroupImportItem.error == null)
                    WriteLineImpersonated("Success.");
                else
                {
                    WriteLineImpersonated("Failure.");
                    WriteLineImpersonated(usergroupImportItem.error.Print());
                }
            }
            #endregion

            #region Impexp Dict
            /// <summary>
            /// Dictionary section header with a separator and timestamp, used in the same way as
            /// the user header.
            /// </summary>
            public void OnImportDicts()
            {
                WriteLineImpersonated("===============================");
                WriteLineImpersonated(string.Format("Import Dictionaries ({0})", PrintFullDateTime()));
            }

            public void OnStartImportDicts()
            {
                WriteLineImpersonated("*********Import Dictionaries started*********");
            }

            public void OnEndImportDicts()
            {
                WriteLineImpersonated("*********Import Dictionaries ended*********");
            }

            /// <summary>
            /// Unlike other items, the outcome is read from dictImportResult.error. After it, any
            /// message returned by GetMissingObjectsMessage is written, even after a success;
            /// isDictImport is only passed on to that call.
            /// </summary>
            public void OnDictImport(DictImportItem dictImportItem, bool isDictImport)
            {
                WriteLineImpersonated(string.Format("**Import Dictionary - {0} ({1})**", dictImportItem.newDictName, PrintFullDateTime()));
                if (dictImportItem.dictImportResult.error == null)
                    WriteLineImpersonated("Success.");
                else
                {
                    WriteLineImpersonated("Failure.");
                    WriteLineImpersonated(dictImportItem.dictImportResult.error.Print());
                }

                string msg = dictImportItem.dictImportResult.GetMissingObjectsMessage(isDictImport);
                // A null message means there is nothing to add, so no blank line is written.
                if (msg != null)
                {
                    WriteLineImpersonated(msg);
                }
            }
            #endregion

            #region ImpExpReport
            /// <summary>
            /// Report section header; OnReportImport shows that this section holds both EP and View
            /// items.
            /// </summary>
            public void OnImportEPs()
            {
                WriteLineImpersonated("===============================");
                WriteLineImpersonated(string.Format("Import EPs ({0})", PrintFullDateTime()));
            }

            public void OnStartImportReports()
            {
                WriteLineImpersonated("*********Import Reports started*********");
            }

            public void OnEndImportReports()
            {
                WriteLineImpersonated("*********Import Reports ended*********");
            }

            /// <summary>
            /// Remove banners bracket a removal pass so that its entries stay apart from the import
            /// entries in the log.
            /// </summary>
            public void OnStartRemoveReports()
            {
                WriteLineImpersonated("*********Remove Reports started*********");
            }

            public void OnEndRemoveReports()
            {
                WriteLineImpersonated("*********Remove Reports ended*********");
            }

            /// <summary>
            /// The heading depends on the item's runtime type: EP items and View items each print
            /// their new name and dictionary name. An item of neither type gets no heading, but its
            /// Success. or Failure. line is still written.
            /// </summary>
            public void OnReportImport(ReportImportItem reportImportItem)
            {
                EPImportItem epItem = reportImportItem as EPImportItem;
                ViewImportItem viewItem = reportImportItem as ViewImportItem;
                if (epItem != null)
                {
                    WriteLineImpersonated(string.Format("**Import EP - {0}, Dictionary - {1} ({2})**", epItem.newEPName, epItem.xepReport.dictName, PrintFullDateTime()));
                }
                else if(viewItem != null)
                {
                    WriteLineImpersonated(string.Format("**Import View - {0}, Dictionary - {1} ({2})**", viewItem.newViewName, viewItem.xepReport.dictName, PrintFullDateTime()));
                }
                if (reportImportItem.error == null)
                    WriteLineImpersonated("Success.");
                else
                {
                    WriteLineImpersonated("Failure.");
                    WriteLineImpersonated(reportImportItem.error.Print());
                }
            }
            #endregion

            #region ImpExpLP
            /// <summary>
            /// LP section header with separator and timestamp.
            /// </summary>
            public void OnImportLPs()
            {
                WriteLineImpersonated("===============================");
                WriteLineImpersonated(string.Format("Import LPs ({0})", PrintFullDateTime()));
            }

            public void OnStartImportLPs()
            {
                WriteLineImpersonated("*********Import LPs started*********");
            }

            public void OnEndImportLPs()
            {
                WriteLineImpersonated("*********Import LPs ended*********");
            }

            public void OnStartRemoveLPs()
            {
                WriteLineImpersonated("*********Remove LPs started*********");
            }

            public void OnEndRemoveLPs()
            {
                WriteLineImpersonated("*********Remove LPs ended*********");
            }

            /// <summary>
            /// Same heading-then-outcome pattern, keyed by the new LP name.
            /// </summary>
            public void OnLPImport(LPImportItem lpImportItem)
            {
                WriteLineImpersonated(string.Format("**Import LP - {0} ({1})**", lpImportItem.newLPName, PrintFullDateTime()));
                if (lpImportItem.error == null)
                    WriteLineImpersonated("Success.");
                else
                {
                    WriteLineImpersonated("Failure.");
                    WriteLineImpersonated(lpImportItem.error.Print());
                }
            }
            #endregion

            #region ImpExpDash
            /// <summary>
            /// Dashboard section header with separator and timestamp.
            /// </summary>
            public void OnImportDashboards()
            {
                WriteLineImpersonated("===============================");
                WriteLineImpersonated(string.Format("Import Dashboards ({0})", PrintFullDateTime()));
            }

            public void OnStartImportDashboards()
            {
                WriteLineImpersonated("*********Import Dashboards started*********");
            }

            public void OnEndImportDashboards()
            {
                WriteLineImpersonated("*********Import Dashboards ended*********");
            }

            /// <summary>
            /// Brackets the dashboard removal pass, as the other remove banners do.
            /// </summary>
            public void OnStartRemoveDashboards()
            {
                WriteLineImpersonated("*********Remove Dashboards started*********");
            }

            public void OnEndRemoveDashboards()
            {
                WriteLineImpersonated("*********Remove Dashboards ended*********");
            }

            /// <summary>
            /// Same heading-then-outcome pattern, keyed by the new dashboard name.
            /// </summary>
            public void OnDashboardImport(DashImportItem dashImportItem)
            {
                WriteLineImpersonated(string.Format("**Import Dashboard - {0} ({1})**", dashImportItem.newDashName, PrintFullDateTime()));
                if (dashImportItem.error == null)
                    WriteLineImpersonated("Success.");
                else
                {
                    WriteLineImpersonated("Failure.");
                    WriteLineImpersonated(dashImportItem.error.Print());
                }
            }
            #endregion

            #region ImpexpVariable
            /// <summary>
            /// Variables and processes have no separator header here. ImportVariables writes only
            /// these start and end banners around its loop.
            /// </summary>
            public void OnStartImportVariables()
            {
                WriteLineImpersonated("*********Import Variables started*********");
            }

            public void OnEndImportVariables()
            {
                WriteLineImpersonated("*********Import Variables ended*********");
            }

            /// <summary>
            /// RemoveVariablesToReplace writes these around its removal loop, and between them it
            /// logs only errors, through AddMessage.
            /// </summary>
            public void OnStartRemoveVariables()
            {
                WriteLineImpersonated("*********Remove Variables started*********");
            }

            public void OnEndRemoveVariables()
            {
                WriteLineImpersonated("*********Remove Variables ended*********");
            }

            /// <summary>
            /// ImportVariables calls this once per selected variable after trying it, whether it
            /// failed or not, so each one leaves exactly one entry.
            /// </summary>
            public void OnVariableImport(VariableImportItem varImportItem)
            {
                WriteLineImpersonated(string.Format("**Import Variable - {0} ({1})**", varImportItem.newVariableName, PrintFullDateTime()));
                if (varImportItem.error == null)
                    WriteLineImpersonated("Success.");
                else
                {
                    WriteLineImpersonated("Failure.");
                    WriteLineImpersonated(varImportItem.error.Print());
                }
            }
            #endregion

            #region ImpexpProcess
            /// <summary>
            /// Process banners follow the same start and end scheme as variables.
            /// </summary>
            public void OnStartImportProcesses()
            {
                WriteLineImpersonated("*********Import Processes started*********");
            }

            public void OnEndImportProcesses()
            {
                WriteLineImpersonated("*********Import Processes ended*********");
            }

            public void OnStartRemoveProcesses()
            {
                WriteLineImpersonated("*********Remove Processes started*********");
            }

            public void OnEndRemoveProcesses()
            {
                WriteLineImpersonated("*********Remove Processes ended*********");
            }

            /// <summary>
            /// Same heading-then-outcome pattern, keyed by the new process name.
            /// </summary>
            public void OnProcessImport(UserProcessImportItem processImportItem)
            {
                WriteLineImpersonated(string.Format("**Import Process - {0} ({1})**", processImportItem.newUserProcessName, PrintFullDateTime()));
                if (processImportItem.error == null)
                    WriteLineImpersonated("Success.");
                else
                {
                    WriteLineImpersonated("Failure.");
                    WriteLineImpersonated(processImportItem.error.Print());
                }
            }
            #endregion

            #region General
            /// <summary>
            /// Writes the text as given, with no banner or timestamp.
            /// </summary>
            public void AddMessage(string text)
            {
                WriteLineImpersonated(text);
            }

            /// <summary>
            /// Writes only the printed error, with no heading. Failed variable removals reach the
            /// log this way.
            /// </summary>
            public void AddMessage(MyError error)
            {
                WriteLineImpersonated(error.Print());
            }
            #endregion
        }
    }
}
