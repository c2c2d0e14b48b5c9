/*
 * Builds the XML export for a set of LPs and everything they depend on. It first adds the LP count
 * to the progress tracker. It then exports every report referenced by the LPs' OpenEP lines
 * through EPExportManager, which returns the UserExportSettings. After that it appends a
 * UserProcesses element for processes that system-process lines point at and that have no
 * SystemProcId. Last, it appends an LPs element with one node per LP and passes each LP to
 * UserExportManager.AddFrom with those settings. ExportLPs then exports users from the same
 * settings and writes the document to a file.
 */
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    public class LPExportManager : ExportManager
    {

        /// <summary>
        /// Fills rootNode with reports, user processes and LPs, and returns the settings object
        /// created by the EP export. The caller still has to export users, as ExportLPs does.
        /// </summary>
        public static UserExportSettings ActualExportLPs(List<string> lpNames,
                                                                XmlElement rootNode,
                                                                ExportProgress exportProgress)
        {
            int c = lpNames.Count;

            // The total grows by one per LP name, and ActualExportLPsOnly reports one item per LP
            // name, so these two counts match. A name listed twice is counted and exported twice.
            exportProgress.AddToAllCount(c);

            List<int> idReportList;
            idReportList = GetIDReportList(lpNames);

            //userExportSettings --> to be used later in ActualExportUsers
            UserExportSettings userExportSettings = EPExportManager.ActualExportEPs(idReportList, rootNode, exportProgress);

            List<int> idProcessList;
            idProcessList = GetIDProcessList(lpNames);


            // The UserProcesses element is appended before the LPs element, so in the output it
            // comes before the LPs whose lines reference those processes.
            ActualExportUserProcesses(idProcessList, rootNode);
            ActualExportLPsOnly(lpNames, rootNode, userExportSettings, exportProgress);

            return userExportSettings;
        }

        /// <summary>
        /// Walks every line of every given LP and keeps the report id of each OpenEP line that has
        /// a param row, without duplicates, in first-seen order. Example: LP A opens reports 5 and
        /// 7 and LP B opens 7, giving [5, 7].
        /// </summary>
        private static List<int> GetIDReportList(List<string> lpNames)
        {
            List<int> ret = new List<int>();
            ds1.LPLineDataTable dtLPLines;

            foreach (string lpName in lpNames)
            {
                dtLPLines = CManagerLP.GetLPLines(lpName);
                foreach (ds1.LPLineRow drLine in dtLPLines)
                {
                    if (drLine.LPLineType == (int)ELPLineType.OpenEP)
                    {
                        ds1.LPLineParamEPRow dr = CManagerLP.GetLPLineParamEP(drLine.IDLPLine);
                        // A line whose param row is missing is skipped. IndexOf keeps each report
                        // id once, so each report is exported once.
                        if (dr != null && ret.IndexOf(dr.IDReport) < 0)
                        {
                            ret.Add(dr.IDReport);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Same walk as GetIDReportList but for SystemProcess lines. The process table is loaded
        /// once, before the loop, and each line's process id is looked up in it.
        /// </summary>
        private static List<int> GetIDProcessList(List<string> lpNames)
        {
            List<int> ret = new List<int>();
            ds1.ProcessDataTable dtProcess = CManagerProcesses.GetProcesses();
            ds1.LPLineDataTable dtLPLines;

            foreach (string lpName in lpNames)
            {
                dtLPLines = CManagerLP.GetLPLines(lpName);
                foreach (ds1.LPLineRow drLine in dtLPLines)
                {
                    if (drLine.LPLineType == (int)ELPLineType.SystemProcess)
                    {
                        ds1.LPLineParamSystemProcRow dr = CManagerLP.GetLPLineParamSystemProc(drLine.IDLPLine);
                        if (dr!=null)
                        {
                            //dtProcess is very small, so selecting and iterating again wont be a problem.
                            ds1.ProcessRow drProcess = (ds1.ProcessRow)dtProcess.Select(string.Format("{0}={1}", dtProcess.IDProcessColumn.ColumnName, dr.IDProcess))[0];
                            // Only process rows whose SystemProcId is null are kept, and each only
                            // once. The Select above takes its first match directly, so every
                            // referenced process id must exist in the process table.
                            if (drProcess.IsSystemProcIdNull() && ret.IndexOf(drProcess.IDProcess) < 0)
                            {
                                ret.Add(drProcess.IDProcess);
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Creates one UserProcess node per id under a new UserProcesses element. An empty id list
        /// still appends an empty element.
        /// </summary>
        private static void ActualExportUserProcesses(List<int> idProcessList,
                                                            XmlElement rootNode)
        {
            XmlElement lpsNode = rootNode.OwnerDocument.CreateElement("UserProcesses");
            rootNode.AppendChild(lpsNode);
            XmlElement childNode;

            foreach (int idProcess in idProcessList)
            {
                childNode = XLPUserProcess.Create(idProcess).GetNode(rootNode.OwnerDocument);
                lpsNode.AppendChild(childNode);
            }
        }

        /// <summary>
        /// Entry point for an LP export. It returns null on success, and any exception is caught
        /// and returned as a MyError. An error before the last step means WriteXmlToFile is never
        /// reached.
        /// </summary>
        public static MyError ExportLPs(LPExportSettings exportOptions, ExportProgress exportProgress)
        {
            try
            {
                XmlElement rootNode = CreateExportXmlBase();

                UserExportSettings userExportSettings = ActualExportLPs(exportOptions.lpNames,
                                                                                    rootNode,
                                                                                    exportProgress);

                // Users are exported only after every LP has been passed to AddFrom in
                // ActualExportLPsOnly, so the settings are complete at this point.
                UserExportManager.ActualExportUsers(userExportSettings,
                                                            rootNode);

                WriteXmlToFile(exportOptions, rootNode.OwnerDocument);

                return null;
            }
            catch (Exception ex)
            {
                return new MyError(ex);
            }
        }

        /// <summary>
        /// Appends the LPs element, then builds each LP with XLPLP.Create, which rethrows any
        /// failure with the LP name. The LP is added to the settings and one progress item is
        /// reported after its node is appended.
        /// </summary>
        private static void ActualExportLPsOnly(List<string> lpNames, 
                                                XmlElement rootNode,
                                                UserExportSettings userExportSettings,
                                                ExportProgress exportProgress)
        {
            XmlElement lpsNode = rootNode.OwnerDocument.CreateElement("LPs");
            rootNode.AppendChild(lpsNode);

            XLPLP xlpLP;
            XmlElement childNode;

            foreach (string lpName in lpNames)
            {
                xlpLP = XLPLP.Create(lpName);
                childNode = xlpLP.GetNode(rootNode.OwnerDocument);
                lpsNode.AppendChild(childNode);

                UserExportManager.AddFrom(userExportSettings, xlpLP);

                exportProgress.OnItemExported();
            }
        }
    }
}
