/*
 * Builds an imported report from its XML node: attributes, tables of three kinds, relations and
 * variable sequences. Tables and variable sequences are sorted by sequence. Callers can then remap
 * dictionary tables, resolve trim and case settings, and collect the EP and view names the report
 * depends on, including indirect ones. They can also gather variable names, following allowed
 * nested views, and ask whether a given dictionary table or column is used. Nested reports are
 * looked up through the EPImportSettings and ViewImportSettings passed in.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    public class XEPReport_Import : X_Import
    {
        public string dictName;
        public string creatorName;
        public DateTime dateCreated;
        public string modificatorName;
        public DateTime? dateModified;
        /// <summary>
        /// Throw away duplicated records in report.
        /// </summary>
        public bool useDistinct;
        /// <summary>
        /// Null unless all four trim and case attributes were present, or until SetTrimCaseSettings
        /// is called; GetTrimCaseSettings falls back to the owner's user settings when it is null.
        /// </summary>
        TrimCaseSettings trimCaseSettings;
        /// <summary>
        /// Variable owner.
        /// </summary>
        public string owner;

        public List<XEPReportTable_Import> xepReportTables;
        public List<XEPReportRelation_Import> xepReportRelations;
        public List<XEPVariableSequence_Import> xepVariableSequences;

        /// <summary>
        /// Resource strings are looked up under this class's name as the document type.
        /// </summary>
        static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString(/*document type:*/ typeof(XEPReport_Import).Name, key);
        }

        public XEPReport_Import(XmlNode reportNode)
        {
            this.dictName = LoadString_NonNull(reportNode.Attributes, AttrName(XEPReport.EAttribute.DictName));
            this.creatorName = LoadString_NonNull(reportNode.Attributes, AttrName(XEPReport.EAttribute.CreatorName));
            this.dateCreated = LoadDateTime_NonNull(reportNode.Attributes, AttrName(XEPReport.EAttribute.DateCreated));
            this.modificatorName = LoadString(reportNode.Attributes, AttrName(XEPReport.EAttribute.ModificatorName));
            this.dateModified = LoadDateTime(reportNode.Attributes, AttrName(XEPReport.EAttribute.DateModified));
            this.useDistinct = LoadBool_NonNull(reportNode.Attributes, AttrName(XEPReport.EAttribute.UseDistinct));
            this.owner = LoadString_NonNull(reportNode.Attributes, AttrName(XEPReport.EAttribute.Owner));
            bool? replaceNullColumns = LoadBool(reportNode.Attributes, AttrName(XEPReport.EAttribute.ReplaceNullColumns));
            bool? trimColumns = LoadBool(reportNode.Attributes, AttrName(XEPReport.EAttribute.TrimColumns));
            bool? criteriasCI = LoadBool(reportNode.Attributes, AttrName(XEPReport.EAttribute.CriteriasCI));
            bool? trimCriterias = LoadBool(reportNode.Attributes, AttrName(XEPReport.EAttribute.TrimCriterias));
            // All four flags must be present; a partial set is treated as missing rather than
            // mixed with defaults.
            if (replaceNullColumns != null && trimColumns != null && criteriasCI != null && trimCriterias != null)
            {
                this.trimCaseSettings = new TrimCaseSettings(replaceNullColumns.Value, trimColumns.Value, criteriasCI.Value, trimCriterias.Value);
            }
            else
            {
                this.trimCaseSettings = null;
            }
            XmlNodeList reportTableNodes = reportNode.SelectNodes("ReportTables/ReportTableFromDict");
            XmlNodeList viewReportTableNodes = reportNode.SelectNodes("ReportTables/ReportTableFromView");
            XmlNodeList cfReportTableNodes = reportNode.SelectNodes("ReportTables/ReportTableFromCF");
            // Capacity is the combined count of the three table kinds, which share one list.
            this.xepReportTables = new List<XEPReportTable_Import>(reportTableNodes.Count + viewReportTableNodes.Count + cfReportTableNodes.Count);
            foreach (XmlNode reportTableNode in reportTableNodes)
            {
                var xepReportTable = new XEPReportTableFromDict_Import(reportTableNode);
                xepReportTables.Add(xepReportTable);
            }
            foreach (XmlNode reportTableNode in viewReportTableNodes)
            {
                var xepReportTable = new XEPReportTableFromView_Import(reportTableNode);
                xepReportTables.Add(xepReportTable);
            }
            foreach (XmlNode reportTableNode in cfReportTableNodes)
            {
                var xepReportTable = new XEPReportTableFromCF_Import(reportTableNode);
                xepReportTables.Add(xepReportTable);
            }
            // Sorting merges the three kinds into one sequence order. Equal sequences may reorder
            // because List.Sort is not stable.
            xepReportTables.Sort(CompareBySequence);

            XmlNodeList reportRelationNodes = reportNode.SelectNodes("ReportRelations/ReportRelation");
            this.xepReportRelations = new List<XEPReportRelation_Import>(reportRelationNodes.Count);
            foreach (XmlNode reportRelationNode in reportRelationNodes)
            {
                XEPReportRelation_Import xepReportRelation = new XEPReportRelation_Import(reportRelationNode);
                this.xepReportRelations.Add(xepReportRelation);
            }

            XmlNodeList variableSequenceNodes = reportNode.SelectNodes("VariableSequences/VariableSequence");
            this.xepVariableSequences = new List<XEPVariableSequence_Import>(variableSequenceNodes.Count);
            foreach (XmlNode variableSequenceNode in variableSequenceNodes)
            {
                XEPVariableSequence_Import xepVariableSequence = new XEPVariableSequence_Import(variableSequenceNode);
                this.xepVariableSequences.Add(xepVariableSequence);
            }
            this.xepVariableSequences.Sort(CompareBySequence);
        }
        /// <summary>
        /// Only dictionary-backed tables are remapped. If a table has no single match it throws,
        /// and tables earlier in the list stay remapped.
        /// </summary>
        public void SetDictSchemaTableMapping(List<XDIDictTable_Import> xdiDictTables)
        {
            foreach (XEPReportTable_Import xepReportTable in xepReportTables)
            {
                XEPReportTableFromDict_Import xepDictReportTable = xepReportTable as XEPReportTableFromDict_Import;
                if (xepDictReportTable != null)
                {
                    xepDictReportTable.SetDictSchemaTableMapping(xdiDictTables);
                }
            }
        }
        static int CompareBySequence(XEPVariableSequence_Import a, XEPVariableSequence_Import b)
        {
            return a.sequence.CompareTo(b.sequence);
        }
        public void SetTrimCaseSettings(TrimCaseSettings trimCaseSettings)
        {
            this.trimCaseSettings = trimCaseSettings;
        }
        /// <summary>
        /// Settings loaded from the XML or set explicitly win. Otherwise the named user's settings
        /// are used, and a user that does not exist throws. A null owner returns null.
        /// </summary>
        public TrimCaseSettings GetTrimCaseSettings(string newReportOwner)
        {
            if (trimCaseSettings != null)
            {
                return trimCaseSettings;
            }
            if (newReportOwner != null)
            {
                ds1.UserRow userRow = CManagerUsers.GetUser(newReportOwner);
                if (userRow == null)
                {
                    throw new Exception(string.Format("User '{0}' doesn't exist.", newReportOwner));
                }
                CUserSettings userSettings = new CUserSettings(userRow);
                return userSettings.trimCaseSettings;
            }
            else
            {
                return null;
            }
        }

        static int CompareBySequence(XEPReportTable_Import a, XEPReportTable_Import b)
        {
            int aSeque = a.GetSequence();
            int bSeque = b.GetSequence();
            return aSeque.CompareTo(bSeque);
        }

        /// <summary>
        /// The first pass collects direct view and EP names, lowercased and without duplicates.
        /// Each direct name is then expanded through the recursive helper. The loops run over
        /// copies because the helper adds to viewNames and epNames, and changing a list during
        /// foreach throws. Names the helper adds are expanded as they are added, so iterating the
        /// copies is enough. For example, if this report uses view a, and a compares against EP b,
        /// the result is views {a} and EPs {b}.
        /// </summary>
        public DepReports GetChildReportNames(EPImportSettings epImportSettings)
        {
            List<string> viewNames = new List<string>();
            List<string> epNames = new List<string>();
            foreach (XEPReportTable_Import xepReportTableBase in xepReportTables)
            {
                XEPReportTableFromView_Import xepReportTable = xepReportTableBase as XEPReportTableFromView_Import;
                if (xepReportTable != null)
                {
                    // Lowercasing makes duplicate detection case-insensitive, and every name in
                    // the result is lowercase.
                    string viewName = xepReportTable.viewName.ToLower();
                    if (!viewNames.Contains(viewName))
                    {
                        viewNames.Add(viewName);
                    }
                }
                List<XEPReportColumn_Import> columns = xepReportTableBase.GetColumns();
                foreach (XEPReportColumn_Import column in columns)
                {
                    foreach (XEPReportColumnCriteria_Import criteria in column.xepReportColumnInfo.xepReportColumnCriterias)
                    {
                        XEPReportCriteriaCompareToEPColumn_Import compareToEPColumnCriteria = criteria.criteriaValue as XEPReportCriteriaCompareToEPColumn_Import;
                        if (compareToEPColumnCriteria != null)
                        {
                            string epName = compareToEPColumnCriteria.epName.ToLower();
                            if (!epNames.Contains(epName))
                            {
                                epNames.Add(epName);
                            }
                        }
                    }
                }
            }
            var viewNamesCopy = new List<string>(viewNames);
            foreach (string viewName in viewNamesCopy)
            {
                GetChildSubReportNames(epNames, viewNames, dictName, null, viewName, epImportSettings);
            }
            var epNamesCopy = new List<string>(epNames);
            foreach (string epName in epNamesCopy)
            {
                GetChildSubReportNames(epNames, viewNames, dictName, epName, null, epImportSettings);
            }
            return new DepReports(epNames, viewNames);
        }

        /// <summary>
        /// Exactly one of epName and viewName is expected to be set; if epName is set it is used.
        /// Loads that report and, for each view or EP not yet listed, adds the name and then
        /// recurses into it. Adding before recursing stops cycles, because a listed name is never
        /// visited again. A report that cannot be found throws with the resource message.
        /// </summary>
        static void GetChildSubReportNames(List<string> epNames, List<string> viewNames, string dictName, string epName, string viewName, EPImportSettings epImportSettings)
        {
            XEPReport_Import report;
            if (epName != null)
            {
                report = epImportSettings.GetEPItem(epName, dictName, true).xepEPImport.xepReport;
                if (report == null)
                {
                    throw new Exception(string.Format(GetResourceText("NoEpMsg"), epName, dictName));
                }
            }
            else
            {
                report = epImportSettings.viewImportsSettings.GetReport(dictName, viewName);
                if (report == null)
                {
                    throw new Exception(string.Format(GetResourceText("NoViewMsg"), viewName, dictName));
                }
            }
            foreach (XEPReportTable_Import reportTable in report.xepReportTables)
            {
                XEPReportTableFromView_Import viewReportTable = reportTable as XEPReportTableFromView_Import;
                if (viewReportTable != null)
                {
                    string childViewName = viewReportTable.viewName.ToLower();
                    if (!viewNames.Contains(childViewName))
                    {
                        viewNames.Add(childViewName);
                        GetChildSubReportNames(epNames, viewNames, dictName, null, childViewName, epImportSettings);
                    }
                }
                List<XEPReportColumn_Import> columns = reportTable.GetColumns();
                foreach (XEPReportColumn_Import column in columns)
                {
                    foreach (XEPReportColumnCriteria_Import criteria in column.xepReportColumnInfo.xepReportColumnCriterias)
                    {
                        XEPReportCriteriaCompareToEPColumn_Import compareToEPColumnCriteria = criteria.criteriaValue as XEPReportCriteriaCompareToEPColumn_Import;
                        if (compareToEPColumnCriteria != null)
                        {
                            string childEpName = compareToEPColumnCriteria.epName.ToLower();
                            if (!epNames.Contains(childEpName))
                            {
                                epNames.Add(childEpName);
                                GetChildSubReportNames(epNames, viewNames, dictName, childEpName, null, epImportSettings);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the variable set for this report's owner and lets each table add its column
        /// variable names; CF tables also add names taken from their formulas. A view table is
        /// followed into the view's report only when that view is allowed for this dictionary. The
        /// same ownerVarNames is passed down, so the nested report files its names under its own
        /// owner.
        /// </summary>
        public void GetVariableNames(CVariableRefSetDict ownerVarNames, VariableImportSettings variableImportSettings, ViewImportSettings viewImportSettings, CReportRef reportRef, Dictionary<string, List<string>> allowedDictViews, bool isView)
        {
            CVariableRefSet thisVarSet = ownerVarNames.GetItem(this.owner);
            foreach (XEPReportTable_Import reportTable in this.xepReportTables)
            {
                reportTable.GetVariableNames(thisVarSet, variableImportSettings, reportRef);
                XEPReportTableFromCF_Import reportTableFromCF = reportTable as XEPReportTableFromCF_Import;
                if (reportTableFromCF != null)
                {
                    reportTableFromCF.GetVariableNamesFromFormulas(this.owner, thisVarSet, variableImportSettings, reportRef);
                }
                XEPReportTableFromView_Import viewReportTable = reportTable as XEPReportTableFromView_Import;
                if (viewReportTable != null)
                {
                    var viewName = viewReportTable.viewName;
                    List<string> dictView;
                    // Both the dictionary key and the view name are lowercased before lookup, so
                    // the allowed entries must be stored in lowercase to match.
                    if (allowedDictViews.TryGetValue(this.dictName.ToLower(), out dictView) && dictView.IndexOf(viewName.ToLower()) >= 0)
                    {
                        // The nested reference carries this dictionary and the view name with no
                        // EP name, so names found inside are attributed to the view.
                        var newRef = new CReportRef(this.dictName, null, viewReportTable.viewName);
                        // recursive call
                        viewImportSettings.GetReport(this.dictName, viewReportTable.viewName).GetVariableNames(ownerVarNames, variableImportSettings, viewImportSettings, newRef, allowedDictViews, true);
                    }
                }
            }
        }

        /// <summary>
        /// Matches on the original schema and table names, not the remapped ones, and compares
        /// case-insensitively. Returns IsUsed of the first matching column found; returns false if
        /// the dictionary differs or nothing matches.
        /// </summary>
        public bool UsesDictColumn(string dictName, string tableSchemaOrg, string tableNameOrg, string columnName)
        {
            if (eXPorter2Common.Common.StringsEqualCI(this.dictName, dictName))
            {
                foreach (XEPReportTable_Import reportTable in this.xepReportTables)
                {
                    XEPReportTableFromDict_Import dictReportTable = reportTable as XEPReportTableFromDict_Import;
                    if (dictReportTable != null && eXPorter2Common.Common.StringsEqualCI(dictReportTable.dictTableSchemaOrg, tableSchemaOrg) && eXPorter2Common.Common.StringsEqualCI(dictReportTable.dictTableNameOrg, tableNameOrg))
                    {
                        List<XEPReportColumn_Import> columns = dictReportTable.GetColumns();
                        foreach (XEPReportColumn_Import column in columns)
                        {
                            XEPReportColumnFromDict_Import dictColumn = column as XEPReportColumnFromDict_Import;
                            if (dictColumn != null && eXPorter2Common.Common.StringsEqualCI(dictColumn.dictColumnName, columnName))
                            {
                                return dictColumn.xepReportColumnInfo.IsUsed();
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any dictionary-backed table matches the original schema and
        /// name, ignoring case.
        /// </summary>
        public bool UsesDictTable(string dictName, string tableSchemaOrg, string tableNameOrg)
        {
            if (eXPorter2Common.Common.StringsEqualCI(this.dictName, dictName))
            {
                foreach (XEPReportTable_Import reportTable in this.xepReportTables)
                {
                    XEPReportTableFromDict_Import dictReportTable = reportTable as XEPReportTableFromDict_Import;
                    if (dictReportTable != null && eXPorter2Common.Common.StringsEqualCI(dictReportTable.dictTableSchemaOrg, tableSchemaOrg) && eXPorter2Common.Common.StringsEqualCI(dictReportTable.dictTableNameOrg, tableNameOrg))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// One variable-order entry read from its node; all three attributes are loaded with the
    /// non-null loaders.
    /// </summary>
    public class XEPVariableSequence_Import : X_Import
    {
        public int sequence;
        /// <summary>
        /// Variable owner name. Can be null.
        /// </summary>
        public string varOwner;
        public string varName;
        public XEPVariableSequence_Import(XmlNode variableSequenceNode)
        {
            this.sequence = LoadInt_NonNull(variableSequenceNode.Attributes, AttrName(XEPVariableSequence.EAttribute.Sequence));
            this.varOwner = LoadString_NonNull(variableSequenceNode.Attributes, AttrName(XEPVariableSequence.EAttribute.VarOwner));
            this.varName = LoadString_NonNull(variableSequenceNode.Attributes, AttrName(XEPVariableSequence.EAttribute.VarName));
        }
    }

    /// <summary>
    /// Holds the very lists built by GetChildReportNames, not copies.
    /// </summary>
    public class DepReports
    {
        public List<string> epNames;
        public List<string> viewNames;
        public DepReports(List<string> epNames, List<string> viewNames)
        {
            this.epNames = epNames;
            this.viewNames = viewNames;
        }
    }
}
