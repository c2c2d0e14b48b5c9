/*
 * Builds an XML export of EP reports together with what they depend on, and reads the View element
 * back on import. ExportEPs is the entry point: it creates the base document, runs
 * ActualExportEPs, writes the collected users and saves the file, turning any exception into a
 * MyError. ActualExportEPs adds child reports to the requested IDs, splitting them into EPs and
 * views, gathers the runtime and predefined variables they use, registers the item total with the
 * progress tracker, then writes Dictionaries, Variables, Views and EPs in that order. One
 * UserExportSettings collects owners along the way so users can be written last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using eXPorter2Common.exportImport;
using eXPorter2Common;
using eXPorter2DataSets;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using dsViewReportTableAdapters = eXPorter2DataSets.dsViewReportTableAdapters;
using eXPorter2DataRepo;
using eXPorter2DataAccess;
using eXPorter2Logic.variables;
using eXPorter2Worker;

namespace eXPorter2Logic.exportImport
{
    #region import structures

    /// <summary>
    /// Import-side counterpart of XEPView: ViewName is required, AllowModify defaults to false when
    /// absent, and the nested Report element is parsed into xepReport.
    /// </summary>
    public class XEPView_Import : X_Import
    {
        public String viewName;
        public Boolean allowModify;
        public XEPReport_Import xepReport;
        public XEPView_Import(XmlNode viewNode)
        {
            this.viewName = LoadString_NonNull(viewNode.Attributes, this.AttrName<XEPView.EAttribute>(XEPView.EAttribute.ViewName));
            this.allowModify = LoadBool(viewNode.Attributes, this.AttrName<XEPView.EAttribute>(XEPView.EAttribute.AllowModify), false);
            // SelectSingleNode returns null when there is no Report child, and that null is passed
            // straight to XEPReport_Import.
            XmlNode reportNode = viewNode.SelectSingleNode("Report");
            this.xepReport = new XEPReport_Import(reportNode);
        }
    }

    #endregion import structures

    public class EPExportManager : ExportManager
    {
        // Export a list of EPs. Actually, it is a list of IDReports, and any child reports
        public static UserExportSettings ActualExportEPs(List<int> epIDReports, XmlElement rootNode, ExportProgress exportProgress)
        {
            // Children of the requested reports are split into those that are EPs themselves and
            // those that are views.
            List<int> depEPIDReports;
            List<int> depViewIDReports;
            GetChildReports(epIDReports, out depEPIDReports, out depViewIDReports);

            // add child EP IDs to list of EPs to export
            foreach (int idReport in depEPIDReports)
            {
                // epIDReports is the caller's list and is changed in place; IndexOf keeps it free
                // of duplicates, e.g. requesting [5] with child EP 7 gives [5, 7]. Children were
                // gathered before these additions, so reports added here are not searched for
                // their own children.
                if (epIDReports.IndexOf(idReport) < 0) epIDReports.Add(idReport);
            }

            // Accumulators: each variable-manager call below appends to these lists instead of
            // returning new ones.
            List<int> epRunVars = new List<int>();
            List<int> epPreVars = new List<int>();
            foreach (int idReport in epIDReports)
            {
                CVariableManager.GetAllEPVariables(idReport,epRunVars,epPreVars);
            }
            // Also consider runtime variables that are included in the report definition of each View.
            foreach(int id in depViewIDReports)
            {
                CVariableManager.GetAllViewVariablesFromCF(id, epRunVars, epPreVars);
            }
            // One progress step per variable, view and EP, matching the OnItemExported calls made
            // by the export methods below; e.g. 3 runtime vars, 1 predefined var, 2 views and 2
            // EPs give 8. Dictionaries are not part of this total; ActualExportDictionaries
            // receives the same progress object.
            int total = epRunVars.Count+epPreVars.Count+depViewIDReports.Count+epIDReports.Count;
            exportProgress.AddToAllCount(total);

            // Dictionaries go first because that call creates the UserExportSettings that the
            // later steps add owners to.
            List<String> idDicts = GetDicts(epIDReports, epRunVars);
            UserExportSettings userExportSettings = DictExportManager.ActualExportDictionaries(idDicts, rootNode, exportProgress);

            // Each of these calls appends its own container element, so their order sets the order
            // of Variables, Views and EPs under the root.
            ActualExportVariables(epRunVars, epPreVars, rootNode, userExportSettings, exportProgress);
            ActualExportViews(depViewIDReports, rootNode, userExportSettings, exportProgress);
            ActualExportEPsOnly(epIDReports, rootNode, userExportSettings, exportProgress);

            return userExportSettings;
        }

        /// <summary>
        /// Collects the distinct children of all given reports, then classifies each one: a child
        /// with a row in EPInfo is an EP, any other child is treated as a view.
        /// </summary>
        private static void GetChildReports(List<int> epIDReports, out List<int> depEPIDReports, out List<int> depViewIDReports)
        {
            List<int> childReports = new List<int>();
            foreach (int epIDReport in epIDReports)
            {
                List<int> depReports = CManagerReport.GetChildReports(epIDReport);
                foreach (int idReport in depReports)
                {
                    if(childReports.IndexOf(idReport)<0)
                    {
                        childReports.Add(idReport);
                    }
                }
            }
            depEPIDReports = new List<int>();
            depViewIDReports = new List<int>();
            // One adapter serves every lookup and is disposed once classification is done.
            using (dsViewReportTableAdapters.EPInfoTableAdapter adapter = AdapterManager.Create<dsViewReportTableAdapters.EPInfoTableAdapter>())
            {
                foreach (int idReport in childReports)
                {
                    if (adapter.GetDataByEPIDReport(idReport).Count > 0)
                    {
                        depEPIDReports.Add(idReport);
                    }
                    else
                    {
                        depViewIDReports.Add(idReport);
                    }
                }
            }
        }
        /// <summary>
        /// Writes one EP element per report under a new EPs element; all EPInfo rows are loaded
        /// first with a single adapter, then the XML is built from the cached rows.
        /// </summary>
        private static void ActualExportEPsOnly(List<int> idReports, XmlElement rootNode, UserExportSettings userExportSettings, ExportProgress exportProgress)
        {
            XmlElement epsNode = rootNode.OwnerDocument.CreateElement("EPs");
            rootNode.AppendChild(epsNode);

            Dictionary<int, dsViewReport.EPInfoRow> dt = new Dictionary<Int32, dsViewReport.EPInfoRow>(idReports.Count);
            using (dsViewReportTableAdapters.EPInfoTableAdapter adapter = AdapterManager.Create<dsViewReportTableAdapters.EPInfoTableAdapter>())
            {
                foreach (int idReport in idReports)
                {
                    dsViewReport.EPInfoDataTable dt1 = adapter.GetDataByEPIDReport(idReport);
                    // Each ID must have at least one EPInfo row, since only the first row is used
                    // and indexing an empty table throws. Assigning through the indexer means a
                    // repeated ID replaces its earlier entry, so each EP is written once.
                    dt[idReport] = dt1[0];
                }
            }
            foreach (KeyValuePair<Int32, dsViewReport.EPInfoRow> tuple in dt)
            {
                Int32 idReport = tuple.Key;
                dsViewReport.EPInfoRow dr = tuple.Value;
                String epName = dr.EPName;
                String dictName = dr.DictName;
                // Owner may be null in EPInfo, so a missing owner is passed on as null rather than
                // read.
                String owner = dr.IsOwnerNull() ? null : dr.Owner;
                XEPEP xep = XEPEP.Create(idReport, epName, dictName, owner);
                XmlElement epNode = xep.GetNode(rootNode.OwnerDocument);
                epsNode.AppendChild(epNode);

                UserExportManager.AddFrom(userExportSettings, xep); //Add users associated to the column variables

                exportProgress.OnItemExported();
            }
        }
        /// <summary>
        /// Same pattern as the EP export for views: caches the first ViewInfo row per ID, then
        /// writes a View element holding its Report under a new Views element.
        /// </summary>
        private static void ActualExportViews(List<int> idReportViews, XmlElement rootNode, UserExportSettings userExportSettings, ExportProgress exportProgress)
        {
            XmlElement viewsNode = rootNode.OwnerDocument.CreateElement("Views");
            rootNode.AppendChild(viewsNode);

            Dictionary<int, dsViewReport.ViewInfoRow> dt = new Dictionary<Int32, dsViewReport.ViewInfoRow>(idReportViews.Count);
            using (dsViewReportTableAdapters.ViewInfoTableAdapter adapter = AdapterManager.Create<dsViewReportTableAdapters.ViewInfoTableAdapter>())
            {
                foreach (int idReport in idReportViews)
                {
                    dsViewReport.ViewInfoDataTable dt1 = adapter.GetDataByViewIDReport(idReport);
                    dt[idReport] = dt1[0];
                }
            }
            foreach (KeyValuePair<Int32, dsViewReport.ViewInfoRow> tuple in dt)
            {
                Int32 idReport = tuple.Key;
                dsViewReport.ViewInfoRow dr = tuple.Value;
                String viewName = dr.ViewName;
                String owner = dr.Owner;
                Boolean allowModify = dr.AllowModify;
                XEPView xep = XEPView.Create(idReport, viewName, owner, allowModify);
                XmlElement viewNode = xep.GetNode(rootNode.OwnerDocument);
                viewsNode.AppendChild(viewNode);

                {
                    // The owner is added to the user export only when CManagerUsers finds a user
                    // by that name.
                    ds1.UserRow user = CManagerUsers.GetUser(owner);
                    if (user != null)
                    {
                        UserExportManager.AddUser(userExportSettings, owner);
                    }
                }

                exportProgress.OnItemExported();
            }
        }

        /// <summary>
        /// Returns the distinct, lower-cased dictionary names used by the EPs and by
        /// dictionary-backed runtime variables, EP dictionaries first; e.g. EPs on "Sales" and
        /// "sales" plus a variable on "HR" give ["sales", "hr"].
        /// </summary>
        private static List<String> GetDicts(List<int> idReports, List<int> idRunVars)
        {
            List<String> idDicts = new List<String>();
            String colVarValID, colVarDescID, dictName;
            foreach (int idReport in idReports)
            {
                CVariableManager.GetEPDetails(idReport, out colVarValID, out colVarDescID, out dictName);
                // Lower-casing makes the IndexOf check case-insensitive, so names differing only
                // in case are exported once.
                dictName = dictName.ToLower();
                if (idDicts.IndexOf(dictName) < 0) idDicts.Add(dictName);
            }
            foreach (int idRundVar in idRunVars)
            {
                CVariableRuntime varRun = ManagerVariables.GetRuntimeVar(idRundVar);
                // Only dictionary runtime variables contribute; list and keyed-in variables fail
                // this cast and are skipped.
                CVariableRuntime_Dict varRun_dict = varRun as CVariableRuntime_Dict;
                if (varRun_dict != null)
                {
                    String varDictName = varRun_dict.DictName.ToLower();
                    if (idDicts.IndexOf(varDictName) < 0)
                    {
                        idDicts.Add(varDictName);
                    }
                }
            }
            return idDicts;
        }
        /// <summary>
        /// Writes a Variables element with runtime variables first and predefined ones after; a
        /// null list skips that kind, but the Variables element is created either way.
        /// </summary>
        private static void ActualExportVariables(List<int> idRunVars, List<int> idPreVars, XmlElement rootNode, UserExportSettings userExportSettings, ExportProgress exportProgress)
        {
            XmlElement varsNode = rootNode.OwnerDocument.CreateElement("Variables");
            rootNode.AppendChild(varsNode);

            if (idRunVars != null)
            {
                using (ds1TableAdapters.VarRuntimeTableAdapter adapter = AdapterManager.Create<ds1TableAdapters.VarRuntimeTableAdapter>())
                {
                    foreach (int idRunVar in idRunVars)
                    {
                        // Only the first row for the ID is used, so the ID must exist in
                        // VarRuntime.
                        ds1.VarRuntimeRow dr = adapter.GetDataByIDVarRuntime(idRunVar)[0];
                        XmlElement varNode = XEPVariableRuntime.Create(dr).GetNode(rootNode.OwnerDocument);
                        varsNode.AppendChild(varNode);
                        UserExportManager.AddUser(userExportSettings, dr.OwnerName);

                        exportProgress.OnItemExported();
                    }
                }
            }
            if (idPreVars != null)
            {
                using (ds1TableAdapters.VarPredefinedTableAdapter adapter = AdapterManager.Create<ds1TableAdapters.VarPredefinedTableAdapter>())
                {
                    foreach (int idPreVar in idPreVars)
                    {
                        ds1.VarPredefinedDataTable table = adapter.GetDataByIDVarPredefined(idPreVar);
                        ds1.VarPredefinedRow dr = table[0];

                        // System variables are left out of the XML and their owners are not
                        // recorded, yet still count as exported so progress reaches the total
                        // registered earlier.
                        if (dr.SystemVariable == false)
                        {
                            XmlElement varNode = XEPVariablePredefined.Create(dr).GetNode(rootNode.OwnerDocument);
                            varsNode.AppendChild(varNode);

                            UserExportManager.AddUser(userExportSettings, dr.OwnerName);
                        }

                        exportProgress.OnItemExported();
                    }
                }
            }
        }

        /// <summary>
        /// Returns null on success and wraps any exception in a MyError instead of throwing; a
        /// failure before WriteXmlToFile means no file is written.
        /// </summary>
        public static MyError ExportEPs(EPExportSettings exportOptions, ExportProgress exportProgress)
        {
            try
            {
                XmlElement rootNode = CreateExportXmlBase();
                UserExportSettings userExportSettings = ActualExportEPs(exportOptions.idReports, rootNode, exportProgress);
                // Users are written after every other section, once all owners have been
                // collected.
                UserExportManager.ActualExportUsers(userExportSettings, rootNode);
                WriteXmlToFile(exportOptions, rootNode.OwnerDocument);
                return null;
            }
            catch (Exception e)
            {
                return new MyError(e);
            }
        }

    }
}
