/*
 * Imports dashboards, together with their related LPs and supporting items, from an XML export
 * document. LoadImportSettings parses the document into LP settings plus one DashImportItem per
 * Dashboards/Dashboard node. ImportDashboards runs inside one transaction reference: it first
 * deletes the dashboards and LP items marked for replacement, then imports LPs, then creates each
 * selected dashboard with its dashlets, access rights and logos. Every stage reports an
 * EImportDashboardsResult. Only success commits and triggers KpiLPManager.HandleEPs; any other
 * result rolls back, and a dashboard-stage failure also clears dashboard and LP buffers.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data.Linq;
using System.Drawing;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataRepo.models;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2Logic.lp;
using eXPorter2Logic.kpiLP;
using eXPorter2Logic.dashboard;

using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    public class DashImportManager : ImportManager
    {
        #region Public Methods

        /// <summary>
        /// Returns null when ImportManager.LoadXmlDoc yields no document; otherwise delegates to
        /// the private overload.
        /// </summary>
        public static DashImportSettings LoadImportSettings(ImportSettings importSettings)
        {
            XmlDocument xmlDoc = ImportManager.LoadXmlDoc(importSettings);

            if (xmlDoc != null)
            {
                return LoadImportSettings(xmlDoc);
            }

            return null;
        }
        /// <summary>
        /// Each failure value names the import stage that failed. The LP stage codes are translated
        /// from LPImportManager.EImportLPsResult in ActualImport and RemoveItemsToReplace.
        /// </summary>
        public enum EImportDashboardsResult
        {
            dictImportFailed,
            variableImportFailed,
            viewImportFailed,
            epImportFailed,
            userProcessImportFailed,
            lpImportFailed,

            dashImportFailed,
            success
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Items are created in node order; a document with no Dashboard nodes gives settings with
        /// no dashboard items.
        /// </summary>
        private static DashImportSettings LoadImportSettings(XmlDocument xmlDoc)
        {
            // LP settings are read from the same document, so the related LP names that dashboards
            // refer to can later be resolved through lpImportSettings.GetItem.
            LPImportSettings lpImportSettings = LPImportManager.LoadImportSettings(xmlDoc);

            XmlNodeList xmlNodeList = xmlDoc.SelectNodes("eXPorter/Dashboards/Dashboard");

            int itemsCount = xmlNodeList.Count;

            List<DashImportItem> dashImportItems = new List<DashImportItem>(itemsCount);

            foreach (XmlNode xmlNode in xmlNodeList)
            {
                XDADash_Import xdaDashImport = new XDADash_Import(xmlNode);
                DashImportItem dashImportItem = new DashImportItem(xdaDashImport);

                dashImportItems.Add(dashImportItem);
            }

            DashImportSettings dashImportSettings = new DashImportSettings(lpImportSettings, dashImportItems);

            return dashImportSettings;
        }

        public static EImportDashboardsResult ImportDashboards(DashImportSettings dashImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, string logosTmpDir, ImportProgress importProgress, bool checkWithDB, bool importDemoItemsAsNormal)
        {
            dashImportSettings.OnStartImport();
            
            // Removal and import both run within this transaction reference, and the commit or
            // rollback at the end follows from their combined result.
            using (TransactionReference transactionReference = new TransactionReference())
            {
                // Import runs only if removal succeeded; a removal failure goes straight to
                // rollback without clearing buffers.
                EImportDashboardsResult result = RemoveItemsToReplace(dashImportSettings, userMapSettings, importProgress);

                if (result == EImportDashboardsResult.success)
                {
                    result = ActualImport(dashImportSettings, userImportSettings, userMapSettings, logosTmpDir, importProgress, checkWithDB, importDemoItemsAsNormal);

                    // Only a dashboard-stage failure clears buffers; failures reported from the LP
                    // stage are rolled back without it.
                    if (result == EImportDashboardsResult.dashImportFailed)
                        ClearBuffers(dashImportSettings);
                }

                if (result == EImportDashboardsResult.success)
                {
                    transactionReference.CommitIfOwner();

                    // Called only after a successful commit, never on the rollback path.
                    KpiLPManager.HandleEPs(dashImportSettings.lpImportSettings.epImportSettings);
                }
                else
                {
                    transactionReference.RollbackIfOwner();
                }

                return result;
            }
        }

        /// <summary>
        /// Clears the dashboard buffers for every selected item, then the LP buffers when LP
        /// settings exist.
        /// </summary>
        private static void ClearBuffers(DashImportSettings dashImportSettings)
        {
            ClearDashBuffers(dashImportSettings);

            if (dashImportSettings.lpImportSettings != null)
                LPImportManager.ClearBuffers(null, dashImportSettings.lpImportSettings);
        }

        /// <summary>
        /// Attempts every selected dashboard even after an earlier one fails, storing each error on
        /// its item, logging it and advancing progress. Logos are imported only when no dashboard
        /// failed. An exception from logo import is discarded, so it does not change the returned
        /// value.
        /// </summary>
        private static bool ActualImportDashboards(DashImportSettings dashImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, string logosTmpDir, ImportProgress importProgress, bool importDemoItemsAsNormal)
        {
            LogImport logImport = new LogImport();

            logImport.OnStartImportDashboards();

            bool hasNoErrors = true;

            IList<DashImportItem> dashImportItems = dashImportSettings.GetSelectedItems();

            foreach (DashImportItem dashImportItem in dashImportItems)
            {
                try
                {
                    dashImportItem.error = ImportDashboard(dashImportSettings, userImportSettings, userMapSettings, dashImportItem, importDemoItemsAsNormal);
                }
                catch (Exception ex)
                {
                    dashImportItem.error = new MyError(ex);
                }

                logImport.OnDashboardImport(dashImportItem);

                importProgress.StepFinished(dashImportItem);

                if (dashImportItem.error != null)
                    hasNoErrors = false;
            }

            if (hasNoErrors)
            {
                try
                {
                    ImportLogos(dashImportSettings, logosTmpDir);
                }
                catch
                {
                }
            }

            logImport.OnEndImportDashboards();

            return hasNoErrors;
        }

        private static void ImportLogos(DashImportSettings dashImportSettings, string logosTmpDir)
        {
            // All logo file work runs under Impersonator.
            using (new Impersonator())
            {
                // Old logos of all replaced dashboards are removed in this first pass, before any
                // new logo is added in the second pass. action.Value throws if a selected item has
                // no action.
                foreach (DashImportItem dashImportItem in dashImportSettings.GetSelectedItems())
                {
                    if (dashImportItem.action.Value == EDashboardImportAction.replace)
                        CLogoManager.OnDashboardDelete(dashImportItem.newDashName);
                }

                foreach (DashImportItem dashImportItem in dashImportSettings.GetSelectedItems())
                {
                    string publicDir = logosTmpDir;

                    if (Directory.Exists(publicDir))
                    {
                        // Looks for files named with the dashboard logo prefix, then the new
                        // dashboard name, then any extension; for dashboard Sales the pattern is
                        // the prefix followed by "Sales.*". If several files match, only the first
                        // one returned is used. If the directory is missing, no logo is imported.
                        string[] filenames = Directory.GetFiles(publicDir, String.Format("{0}{1}.*", CLogoManager.dashboardLogoPrefix, dashImportItem.newDashName));

                        if (filenames != null && filenames.Length > 0)
                        {
                            String filename = filenames[0];
                            CLogoManager.OnDashboardImport(dashImportItem.newDashName, filename);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds DashboardOptions from the parsed import data and creates the dashboard under its
        /// new name and owner. Returns null on success or the creation error. Exceptions propagate
        /// to ActualImportDashboards, which turns them into item errors. LPManager.Clear runs in
        /// the finally block whether the method returns or throws.
        /// </summary>
        private static MyError ImportDashboard(DashImportSettings dashImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, DashImportItem dashImportItem, bool importDemoItemsAsNormal)
        {
            try
            {
                string name = dashImportItem.newDashName;

                // The owner comes from the user mapping; the same call supplies the owner when the
                // old dashboard is deleted for replacement.
                string newOwner = dashImportItem.GetNewOwner(userMapSettings);
                // Colours are stored as 32-bit ARGB integers; for example -1 becomes opaque white.
                // A missing value leaves the colour null.
                Color? dashletBGColor = dashImportItem.xdaDashImport.dashletBGColour.HasValue ? Color.FromArgb(dashImportItem.xdaDashImport.dashletBGColour.Value) : (Color?)null;
                Color? dashletFGColor = dashImportItem.xdaDashImport.dashletFGColour.HasValue ? Color.FromArgb(dashImportItem.xdaDashImport.dashletFGColour.Value) : (Color?)null;

                DashboardOptions dashOptions = new DashboardOptions(
                    name,
                    dashImportItem.xdaDashImport.dashTypeName,
                    null,
                    dashImportItem.xdaDashImport.columnsCount,
                    dashImportItem.xdaDashImport.summary,
                    dashletBGColor,
                    dashletFGColor,
                    dashImportItem.xdaDashImport.allowMultipleInstances,
                    dashImportItem.xdaDashImport.allowRefresh);

                if (dashImportItem.xdaDashImport.xdaRelatedLPs.Count > 0)
                {
                    if (dashImportSettings.lpImportSettings != null)
                    {
                        dashOptions.relatedLPs = new List<string>(dashImportItem.xdaDashImport.xdaRelatedLPs.Count);

                        foreach (XDARelatedLP_Import xdaRelatedLP_Import in dashImportItem.xdaDashImport.xdaRelatedLPs)
                        {
                            string lpName = xdaRelatedLP_Import.lpName;

                            // Related LPs are recorded under their new names, so the link to a
                            // renamed LP is kept.
                            LPImportItem lpImportItem = dashImportSettings.lpImportSettings.GetItem(lpName, true);

                            string newLPName = lpImportItem.newLPName;

                            dashOptions.relatedLPs.Add(newLPName);
                        }
                    }
                    else
                    {
                        // A dashboard that references LPs cannot be imported without LP settings;
                        // this exception becomes the item's error.
                        throw new Exception("Dashboard has related LPs, but LPImportSettings are null.");
                    }
                }

                // Dashlet options are built in the exported order.
                dashOptions.dashletOptionsList = new List<DashletOptions>(dashImportItem.xdaDashImport.xdaDashlets.Count);

                foreach (XDADashlet_Import xdaDashlet_Import in dashImportItem.xdaDashImport.xdaDashlets)
                {
                    // A dashlet without a path levels string gets an empty list rather than null.
                    List<String> levels = new List<string>();
                    if (xdaDashlet_Import.pathLevelsXml != null)
                    {
                        levels = XmlManager.XmlStringToValues(xdaDashlet_Import.pathLevelsXml);
                    }

                    DashletOptions dashletOptions = new DashletOptions(xdaDashlet_Import.name, xdaDashlet_Import.summary, xdaDashlet_Import.pathImage, levels);

                    dashOptions.dashletOptionsList.Add(dashletOptions);
                }

                if (dashImportItem.xdaDashImport.dashTypeName != null)
                {
                    // A dash type name, when present, is registered before the dashboard is
                    // created.
                    CManagerDashTypes.AddDashType(dashImportItem.xdaDashImport.dashTypeName);
                }

                DateTime creationDate = DateTime.Now;

                DateTime? updateDate = null;
                string updateUserName = null;

                // The dashboard is created as a demo item only when it was exported as demo and
                // importDemoItemsAsNormal is false. The creation date is the import time, and no
                // update user or date is recorded.
                MyError error = DashboardManager.CreateDashboard(dashOptions, dashImportItem.xdaDashImport.creatorName, creationDate, updateUserName, updateDate, newOwner, dashImportItem.xdaDashImport.isDemo && !importDemoItemsAsNormal);

                if (error == null)
                {
                    // For a replaced dashboard, the rights captured before deletion are restored
                    // first; the rights from the import file are added after them.
                    if (dashImportItem.action.Value == EDashboardImportAction.replace)
                        RecreateDashAccessRights(dashImportSettings, dashImportItem);

                    UserRightsImport.AddAccessRights(dashImportItem, userImportSettings, userMapSettings);

                    return null;
                }

                return error;
            }
            finally
            {
                LPManager.Clear();
            }
        }

        /// <summary>
        /// LP results named in the switch end the import with the matching dashboard code; any
        /// other LP result lets the dashboard import proceed.
        /// </summary>
        private static EImportDashboardsResult ActualImport(DashImportSettings dashImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, string logosTmpDir, ImportProgress importProgress, bool checkWithDB, bool importDemoItemsAsNormal)
        {
            LPImportManager.EImportLPsResult lpImportResult = LPImportManager.ActualImport(dashImportSettings.lpImportSettings, userImportSettings, userMapSettings, importProgress, checkWithDB, importDemoItemsAsNormal);

            switch (lpImportResult)
            {
                case LPImportManager.EImportLPsResult.dictImportFailed:
                    return EImportDashboardsResult.dictImportFailed;

                case LPImportManager.EImportLPsResult.variableImportFailed:
                    return EImportDashboardsResult.variableImportFailed;

                case LPImportManager.EImportLPsResult.viewImportFailed:
                    return EImportDashboardsResult.viewImportFailed;

                case LPImportManager.EImportLPsResult.epImportFailed:
                    return EImportDashboardsResult.epImportFailed;

                case LPImportManager.EImportLPsResult.userProcessImportFailed:
                    return EImportDashboardsResult.userProcessImportFailed;

                case LPImportManager.EImportLPsResult.lpImportFailed:
                    return EImportDashboardsResult.lpImportFailed;
            }

            if (!ActualImportDashboards(dashImportSettings, userImportSettings, userMapSettings, logosTmpDir, importProgress, importDemoItemsAsNormal))
                return EImportDashboardsResult.dashImportFailed;

            return EImportDashboardsResult.success;
        }

        /// <summary>
        /// Dashboards are removed before LP items. A dashboard removal failure returns
        /// dashImportFailed without touching LPs, and LP results not listed in the switch count as
        /// success.
        /// </summary>
        private static EImportDashboardsResult RemoveItemsToReplace(DashImportSettings dashImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress)
        {
            if (!RemoveDashboardsToReplace(dashImportSettings, userMapSettings, importProgress))
                return EImportDashboardsResult.dashImportFailed;

            if (dashImportSettings.lpImportSettings != null)
            {
                LPImportManager.EImportLPsResult lpRemoveFailed = LPImportManager.RemoveItemsToReplace(dashImportSettings.lpImportSettings, userMapSettings, importProgress);

                switch (lpRemoveFailed)
                {
                    case LPImportManager.EImportLPsResult.variableImportFailed:
                        return EImportDashboardsResult.variableImportFailed;

                    case LPImportManager.EImportLPsResult.viewImportFailed:
                        return EImportDashboardsResult.viewImportFailed;

                    case LPImportManager.EImportLPsResult.epImportFailed:
                        return EImportDashboardsResult.epImportFailed;

                    case LPImportManager.EImportLPsResult.userProcessImportFailed:
                        return EImportDashboardsResult.userProcessImportFailed;

                    case LPImportManager.EImportLPsResult.lpImportFailed:
                        return EImportDashboardsResult.lpImportFailed;
                }
            }

            return EImportDashboardsResult.success;
        }

        /// <summary>
        /// Deletes only the items whose action is replace; the other selected items pass through,
        /// but every item still advances removal progress. Continues after failures and returns
        /// false if any item has an error.
        /// </summary>
        private static bool RemoveDashboardsToReplace(DashImportSettings dashImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress)
        {
            LogImport logImport = new LogImport();

            logImport.OnStartRemoveDashboards();

            bool hasNoErrors = true;

            IList<DashImportItem> importItems = dashImportSettings.GetSelectedItems();

            foreach (DashImportItem importItem in importItems)
            {
                try
                {
                    if (importItem.action.Value == EDashboardImportAction.replace)
                    {
                        string dashName = importItem.newDashName;

                        logImport.AddMessage(String.Format("Removing dashboard '{0}'.", dashName));

                        // Called before DeleteDashboard, so the rights are fetched while the
                        // dashboard still exists; RecreateDashAccessRights later reads them
                        // through GetDashRights.
                        dashImportSettings.FetchRightsOfDashboardRemovedForReplace(dashName);

                        string newOwner = importItem.GetNewOwner(userMapSettings);

                        // The returned error, null on success, is kept on the item and decides the
                        // overall result.
                        importItem.error = DashboardManager.DeleteDashboard(dashName, newOwner);
                    }
                }
                catch (Exception ex)
                {
                    importItem.error = new MyError(ex);
                }

                // Errors are logged as they occur, before progress is reported.
                if (importItem.error != null)
                    logImport.AddMessage(importItem.error);

                importProgress.RemoveFinished(importItem);

                if (importItem.error != null)
                    hasNoErrors = false;
            }

            logImport.OnEndRemoveDashboards();

            return hasNoErrors;
        }

        private static void ClearDashBuffers(DashImportSettings dashImportSettings)
        {
            foreach (DashImportItem importItem in dashImportSettings.GetSelectedItems())
                CManagerDashboard.ClearBuffersAfterDashboardDeletion(importItem.newDashName, true);
        }

        /// <summary>
        /// Reinserts the user and user group rights of a replaced dashboard under its new name,
        /// keeping each right's original assignment date. Does nothing when no rights were
        /// recorded, and opens a table adapter only for a non-empty list.
        /// </summary>
        private static void RecreateDashAccessRights(DashImportSettings dashImportSettings, DashImportItem dashImportItem)
        {
            DashRights dashRights = dashImportItem.GetDashRights(dashImportSettings);

            if (dashRights != null)
            {
                string newDashName = dashImportItem.newDashName;

                if (dashRights.accessUserRights.Count > 0)
                {
                    using (eXPorter2DataSets.ds2TableAdapters.UserDashTableAdapter userDashTableAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserDashTableAdapter>())
                    {
                        foreach (DashUserRight dashUserRight in dashRights.accessUserRights)
                        {
                            userDashTableAdapter.InsertQueryWithDate(dashUserRight.username, newDashName, dashUserRight.dateAssigned);
                        }
                    }
                }

                if (dashRights.accessUserGroupsRights.Count > 0)
                {
                    using (eXPorter2DataSets.ds2TableAdapters.UsergroupDashTableAdapter usergroupDashTableAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UsergroupDashTableAdapter>())
                    {
                        foreach (DashUserGroupRight dashUserGroupRight in dashRights.accessUserGroupsRights)
                        {
                            usergroupDashTableAdapter.InsertQueryWithDate(dashUserGroupRight.userGroupName, newDashName, dashUserGroupRight.dateAssigned);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
