/*
 * Rebuilds an exported report definition inside the report designer's shared static state and
 * packages the result as data for creating a new report. ImportReport sets the call order: it
 * points the designer at the mapped dictionary and driver, creates one report item per exported
 * dictionary table or view keyed by its sequence number, and loads their columns. It then copies
 * per-column settings, imports computed fields in dependency order, adds the collected criteria
 * sorted by sequence, imports relations and renumbers group-by ordering before building the report
 * XML. The helpers share the sequence-to-item dictionary and a list of CriteriaInfo that is filled
 * while columns are imported and turned into criteria only after all columns and computed fields
 * exist. Failures to build the XML come back as a returned MyError, while missing tables or
 * columns, inconsistent settings and computed-field cycles are thrown as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2DataSets;
using System.Data;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;
using System.Web;
using System.Web.UI.WebControls;
using eXPorter2DataRepo;
using eXPorter2Worker;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport {
  public class ReportImportManager {
    /// <summary>
    /// Looks up a localized message under the "ReportImportManager" resource class; used for the
    /// user-facing errors below.
    /// </summary>
    private static string GetResourceText(string resourceKey) {
      return ResourceHelper.GetGlobalResourceString("ReportImportManager", resourceKey);
    }

    /// <summary>
    /// Returns null on success, with reportCreationData filled. If the report XML cannot be built,
    /// it returns a MyError and leaves reportCreationData null. Exceptions thrown by the helpers
    /// are not caught here and propagate to the caller.
    /// </summary>
    public static MyError ImportReport(XEPReport_Import xepReport, string newReportOwner, EPImportSettings epImportSettings, bool usableInDrilldown, out ReportCreationData reportCreationData) {
      reportCreationData = null;

      string orgDictName = xepReport.dictName;
      DictImportItem dictItem = epImportSettings.dictImportSettings.GetDictItem(orgDictName, true);
      // Applies the dictionary table mapping from the import settings to the exported report
      // before any of its tables are resolved against the target dictionary.
      xepReport.SetDictSchemaTableMapping(dictItem.xdiDictImport.xdiDictTables);
      string newDictName = dictItem.newDictName;
      string reportCreatorName = xepReport.creatorName;
      // The creation date is the moment of import rather than a value from the export. The
      // modification date and the Excel temp file start out empty.
      DateTime reportCreationDate = DateTime.Now;
      DateTime? reportModificationDate = null;
      string excelExportTempFile = null;
      bool reportUseDistinct = xepReport.useDistinct;
      // The trim/case settings are resolved for the new owner. They are used both for the XML
      // build and in the returned creation data.
      TrimCaseSettings trimCase = xepReport.GetTrimCaseSettings(newReportOwner);

      //reset designer before import
      DesignerManager.OnCloseReport();
      // Selects the database driver named by the dictionary import item and stores its anyDB in
      // Current before any designer work begins. This is the same dictionary item lookup as above.
      Current.anyDB = DriverManager.Instance.GetDriverByName(epImportSettings.dictImportSettings.GetDictItem(xepReport.dictName, true).DriverName).anyDB;

      // The following calls work on the designer's static state, so the target dictionary, a NEW
      // report type, the new owner and the distinct flag are set here before any items or columns
      // are added.
      DesignerParamsManager.dictName = newDictName;
      DesignerParamsManager.reportType = EReport.NEW;
      DesignerParamsManager.reportOwner = newReportOwner;
      DesignerManager.Distinct = reportUseDistinct;

      // dtReportItems is a fresh table filled by ImportReportItems. reportColumns and dtRelations
      // are taken from the managers, and these same instances are later passed to relation import
      // and to ReportCreationData.
      dsViewReport.ViewReportItemDataTable dtReportItems = new dsViewReport.ViewReportItemDataTable();
      CReportColumns reportColumns = CReportColumnsManager.reportColumns;
      dsViewReport.ViewReportRelationDataTable dtRelations = RelationManager.GetRelations();

      // Items must be created, described and registered, and their columns fetched, before the
      // column loops run. Column import looks rows up by item description and indexes the first
      // match.
      Dictionary<int, dsViewReport.ViewReportItemRow> seqReportItemDict = ImportReportItems(newDictName, orgDictName, dtReportItems, epImportSettings, xepReport);
      DesignerManager.SetReportTablesDescriptions(dtReportItems);
      CReportItemManager.SetReportItems(dtReportItems);
      FetchColumns(seqReportItemDict);
      List<CriteriaInfo> criteriaInfoList = new List<CriteriaInfo>();
      string orgReportOwner = xepReport.owner;
      // Each exported table is dispatched by its concrete type. Computed-field tables match
      // neither cast and are handled afterwards, because their formulas refer to columns of the
      // other tables.
      foreach (XEPReportTable_Import xepReportTable in xepReport.xepReportTables) {
        XEPReportTableFromDict_Import xepReportTableFromDict = xepReportTable as XEPReportTableFromDict_Import;
        if (xepReportTableFromDict != null) {
          ImportColumnsFromDictTable(xepReportTableFromDict, seqReportItemDict, newDictName, newReportOwner, epImportSettings, criteriaInfoList);
        }
        XEPReportTableFromView_Import xepReportTableFromView = xepReportTable as XEPReportTableFromView_Import;
        if (xepReportTableFromView != null) {
          ImportColumnsFromView(xepReportTableFromView, seqReportItemDict, newReportOwner, epImportSettings, criteriaInfoList);
        }
      }

      // The computed-field import returns null or throws. The returned-error check still stops the
      // import early if an error is ever returned.
      MyError result = ImportComputedFields(xepReport, newReportOwner, epImportSettings, seqReportItemDict, criteriaInfoList);
      if (result != null) return result;
      // This is evaluated on the first collected criterion in collection order, before sorting. It
      // is true when that criterion has no andOrLevel, and the result is passed on to
      // ReportCreationData.
      bool isFirstCriteriaInList = false;
      if (criteriaInfoList.Count > 0) {
        isFirstCriteriaInList = !criteriaInfoList[0].xepReportColumnCriteria.andOrLevel.HasValue;
        // Sorting by exported sequence makes criteria reach ReportCriteriaManager.Criterias in
        // their original order, regardless of which column collected them. List.Sort is not
        // stable, so entries with equal sequence may swap.
        criteriaInfoList.Sort(new Comparison<CriteriaInfo>(CompareReportCriteriasBySequence));
        foreach (CriteriaInfo criteriaInfo in criteriaInfoList) {
          ImportCriterias(criteriaInfo, orgReportOwner, newReportOwner, epImportSettings);
        }
      }
      // Relations come after columns because ImportRelations checks that both related columns
      // exist. Group functions are regulated last, so columns selected for relations take part in
      // the renumbering.
      ImportRelations(xepReport, seqReportItemDict, dtRelations, reportColumns);
      DesignerManager.SelectColumnsUsedInRelations(dtRelations);
      RegulateGroupFunctions(reportColumns);

      // This stays null when the export lists no variable sequences. Only variables that were
      // selected for import and have a resolved id are added; the rest are dropped without error.
      List<int> reportVariables = null;
      if (xepReport.xepVariableSequences != null && xepReport.xepVariableSequences.Count > 0) {
        reportVariables = new List<int>(xepReport.xepVariableSequences.Count);
        foreach (XEPVariableSequence_Import variableSequence in xepReport.xepVariableSequences) {
          VariableImportItem variableItem;
          variableItem = epImportSettings.variableImportsSettings.GetItem(variableSequence.varOwner, variableSequence.varName, true, false);
          if (variableItem != null && variableItem.selectedForImport && variableItem.idVariable.HasValue) {
            reportVariables.Add(variableItem.idVariable.Value);
          }
        }
      }

      // This is the shared criteria list that ImportCriterias appended to above.
      List<ReportCriteria<IField>> criterias = ReportCriteriaManager.Criterias;
      SqlSubstConf subst = SqlSubstConf.CreateForSaving();
      // The XML build receives the drilldown flag as its distinct argument, while the report's own
      // distinct setting (reportUseDistinct) is what goes into the creation data.
      bool useDistinct = usableInDrilldown;
      ReportXmlResult xmlResult = DesignerManager.BuildReportXml(subst, new ReportExportOptions(trimCase), useDistinct);
      // A null reportXml means the builder failed, and its result code selects the message
      // returned below.
      if (xmlResult.reportXml != null) {
        string reportXml = xmlResult.reportXml.xmlDoc.OuterXml;
        string reportXmlForUseInUserQuery = xmlResult.reportXmlForUseInUserQuery_outerXml;
        string reportXmlForDrilldown = xmlResult.reportXmlForDrilldown_outerXml;
        reportCreationData = new ReportCreationData(newDictName, reportCreatorName,
          reportCreationDate, excelExportTempFile, reportModificationDate, reportXml, reportXmlForUseInUserQuery, reportXmlForDrilldown,
          dtReportItems, reportColumns, dtRelations, criterias, reportVariables, reportUseDistinct, trimCase, isFirstCriteriaInList);
      } else {
        // The two known failure codes get specific messages, and any other code falls back to a
        // generic one.
        switch (xmlResult.reportXmlBuilderResult.result) {
          case ReportXmlBuilderResult.EResult.noColumns:
            return new MyError(GetResourceText("NoSelectedColumnsMsg"));
          case ReportXmlBuilderResult.EResult.unjoinedTables:
            return new MyError(GetResourceText("UnjoinedTablesMsg"));
          default:
            return new MyError(GetResourceText("GebSqlUnknownErrorMsg"));
        }
      }
      return null;
    }

    /// <summary>
    /// Firstly the 'hidden' flag is used with GroupFunction flag: the least nested GF has the least value, so GroupByOrder is set according to this column
    /// order. Then the non-nested GFs are given the next GroupByOrder values, sequentially, up to the last column in dtAllColumns (here invisible
    /// columns occupy the next GroupByOrder positions, too).
    /// </summary>
    private static void RegulateGroupFunctions(CReportColumns reportColumns) {
      // First pass: columns that are not selected or are excluded lose both their group function
      // and their group-by order, so they cannot take part in the numbering below.
      foreach (dsViewReport.ViewReportItemColumnRow drColumn in reportColumns.dtAllColumns) {
        if (!drColumn.IsSelected || drColumn.Exclude) {
          drColumn.SetGroupByOrderNull();
          drColumn.SetGroupFunctionNull();
        }
      }

      // Selects rows that have a group function, sorted by their current GroupByOrder, and
      // renumbers them from 0 without gaps. For example, orders 3 and 7 become 0 and 1.
      string filterExpression = string.Format("{0} IS NOT NULL", reportColumns.dtAllColumns.GroupFunctionColumn.ColumnName);
      string sortExpression = reportColumns.dtAllColumns.GroupByOrderColumn.ColumnName;
      dsViewReport.ViewReportItemColumnRow[] drGroupFunctionColumns = (dsViewReport.ViewReportItemColumnRow[])reportColumns.dtAllColumns.Select(filterExpression, sortExpression);
      if (drGroupFunctionColumns.Length > 0) {
        int i = 0;
        foreach (dsViewReport.ViewReportItemColumnRow drGroupFunctionColumn in drGroupFunctionColumns) {
          drGroupFunctionColumn.GroupByOrder = i++;
        }

        // Every remaining selected, non-excluded column without a function gets NONE and the next
        // numbers in dtAllColumns order. Two function columns plus three plain ones give 0,1 then
        // 2,3,4. When no column has a function, this pass is skipped and plain columns stay
        // untouched.
        foreach (dsViewReport.ViewReportItemColumnRow drColumn in reportColumns.dtAllColumns) {
          if (drColumn.IsSelected && !drColumn.Exclude && drColumn.IsGroupFunctionNull()) {
            drColumn.GroupFunction = (byte)EColumnFunction.NONE;
            drColumn.GroupByOrder = i++;
          }
        }
      }
    }

    /// <summary>
    /// Ascending order of the exported criteria sequence; used by the sort in ImportReport.
    /// </summary>
    private static int CompareReportCriteriasBySequence(CriteriaInfo a, CriteriaInfo b) {
      return a.xepReportColumnCriteria.sequence.CompareTo(b.xepReportColumnCriteria.sequence);
    }

    /// <summary>
    /// Only the first computed-field table is processed: the break runs whether or not it had
    /// columns. Any later computed-field tables are ignored.
    /// </summary>
    private static MyError ImportComputedFields(XEPReport_Import xepReport, string reportOwner, EPImportSettings epImportSettings, Dictionary<int, dsViewReport.ViewReportItemRow> seqReportItemDict, List<CriteriaInfo> criteriaInfoList) {
      //There should be only one CF report item
      foreach (XEPReportTable_Import xepReportTable in xepReport.xepReportTables) {
        XEPReportTableFromCF_Import xepReportTableFromCF = xepReportTable as XEPReportTableFromCF_Import;
        if (xepReportTableFromCF != null) {
          if (xepReportTableFromCF.xepReportColumns.Count > 0) {

            MyError error = ImportComputedFields(xepReportTableFromCF, xepReport, reportOwner, epImportSettings, seqReportItemDict, criteriaInfoList);
            if (error != null) {
              return error;
            }
          }

          break;
        }
      }
      return null;
    }

    /// <summary>
    /// Imports computed fields in dependency order. Each pass scans the remaining fields and
    /// imports the first one whose referenced fields are all already imported, then restarts the
    /// scan. If A uses B and B uses nothing, pass one skips A and imports B, and pass two imports
    /// A. A pass that imports nothing means the remaining fields depend on each other in a cycle,
    /// so the method throws.
    /// </summary>
    private static MyError ImportComputedFields(XEPReportTableFromCF_Import xepReportTableFromCF, XEPReport_Import xepReport, string reportOwner, EPImportSettings epImportSettings, Dictionary<int, dsViewReport.ViewReportItemRow> seqReportItemDict, List<CriteriaInfo> criteriaInfoList) {

      List<XEPReportColumnFromCF_Import> cfColumnsToImport = new List<XEPReportColumnFromCF_Import>(xepReportTableFromCF.xepReportColumns);

      List<string> alreadyImportedCFNames = new List<string>();

      while (cfColumnsToImport.Count > 0) {
        bool cfWasImported = false;
        foreach (XEPReportColumnFromCF_Import xepReportColumnFromCF in cfColumnsToImport) {
          string formula = xepReportColumnFromCF.formula;
          string computedFieldDesc = xepReportColumnFromCF.computedFieldDesc;
          string computedFieldName = xepReportColumnFromCF.computedFieldName;
          bool replaceNull = xepReportColumnFromCF.replaceNull;
          bool forceDataType = xepReportColumnFromCF.forceDataType;
          EColumnType colType = xepReportColumnFromCF.xepReportColumnInfo.columnType;

          // Names are compared in lower case, both here and in alreadyImportedCFNames, so
          // references are matched regardless of case.
          List<string> childCFs = GetChildCFNames_lowerCase(formula, xepReportTableFromCF.xepReportColumns);
          if (childCFs.IndexOf(computedFieldName.ToLower()) >= 0) {

            // A field that references its own ID would never become importable, so this case is
            // rejected at once instead of being reported as a loop.
            throw new Exception("Computed Field cannot use itself.");
          }
          bool canImport = true;
          foreach (string childCFName in childCFs) {
            if (alreadyImportedCFNames.IndexOf(childCFName) < 0) {
              canImport = false;
              break;
            }
          }

          if (canImport) {
            // The formula is rewritten to the new item names and variable names before the field
            // is registered, and only then is its report column configured.
            string convertedFormula = ConvertCFFormula(formula, xepReport, seqReportItemDict, epImportSettings);
            ComputedFieldManager.ActualAdd(computedFieldName, computedFieldDesc, convertedFormula, colType, replaceNull, forceDataType);
            ImportColumnFromCF(xepReportColumnFromCF, reportOwner, epImportSettings, criteriaInfoList);
            alreadyImportedCFNames.Add(computedFieldName.ToLower());
            // Removing an item from the list being enumerated works only because the break follows
            // at once. Continuing the foreach after the Remove would make the enumerator throw.
            cfColumnsToImport.Remove(xepReportColumnFromCF);
            cfWasImported = true;
            break;
          }
        }
        if (!cfWasImported) {
          throw new Exception("There exists a loop dependency in Computed Fields.");
        }
      }

      return null;
    }

    /// <summary>
    /// Finds the computed fields a formula uses by a case-insensitive substring search for each
    /// field's full ID. Any occurrence counts, and matching names are returned in lower case.
    /// </summary>
    private static List<string> GetChildCFNames_lowerCase(string formula, List<XEPReportColumnFromCF_Import> allCFs) {
      var childCFNames = new List<string>();
      foreach (XEPReportColumnFromCF_Import xepReportColumnFromCF in allCFs) {
        string cfID = eXPorter2Logic.sql.CFormulaItem_Column.GetFullComputedFieldID(xepReportColumnFromCF.computedFieldName);
        if (formula.IndexOf(cfID, StringComparison.InvariantCultureIgnoreCase) >= 0) {
          childCFNames.Add(xepReportColumnFromCF.computedFieldName.ToLower());
        }
      }
      return childCFNames;
    }

    /// <summary>
    /// The item's Description must begin with its Name; the extra text is a suffix that is appended
    /// to the original name. For example, Name "Orders", Description "Orders2" and original "ORD"
    /// give the suffix "2", so the method returns "ORD2" and outputs "Orders2".
    /// </summary>
    private static string ExtractReportItemDescriptions(dsViewReport.ViewReportItemRow drViewReportItem, string orgReportItemName,
      out string newReportItemDesc) {
      string currentReportItemName = drViewReportItem.Name;
      newReportItemDesc = drViewReportItem.Description;
      if (!newReportItemDesc.StartsWith(currentReportItemName)) {
        //These items must have been set explicitly
        throw new Exception("ReportItem description is invalid.");
      }
      string newReportItemNameSuffix = newReportItemDesc.Length == currentReportItemName.Length ? string.Empty : newReportItemDesc.Substring(currentReportItemName.Length);
      string newReportItemName = orgReportItemName + newReportItemNameSuffix;
      return newReportItemName;
    }

    /// <summary>
    /// Rewrites a computed-field formula for the new report. For every dictionary and view column,
    /// an ID built from the original name plus suffix is replaced with one built from the new item
    /// description. For every selected variable, the old identifier is then replaced with the
    /// renamed one. Both IDs are HTML-encoded before matching, and the helper edits formula by
    /// reference.
    /// </summary>
    private static string ConvertCFFormula(string formula, XEPReport_Import xepReport, Dictionary<int, dsViewReport.ViewReportItemRow> seqReportItemDict, EPImportSettings epImportSettings) {
      foreach (XEPReportTable_Import xepReportTable in xepReport.xepReportTables) {
        XEPReportTableFromDict_Import xepReportTableFromDict = xepReportTable as XEPReportTableFromDict_Import;
        if (xepReportTableFromDict != null) {
          string newReportItemDesc;
          // This indexer throws if the sequence is missing. ImportReportItems adds an entry for
          // every dictionary and view table, so those lookups succeed.
          string newReportItemName = ExtractReportItemDescriptions(seqReportItemDict[xepReportTableFromDict.sequence], xepReportTableFromDict.dictTableName,
            out newReportItemDesc);
          foreach (XEPReportColumnFromDict_Import xepReportColumnFromDict in xepReportTableFromDict.xepReportColumns) {
            string columnDescription = xepReportColumnFromDict.xepReportColumnInfo.description;
            string orgFullColumnId = HttpUtility.HtmlEncode(eXPorter2Logic.sql.CFormulaItem_Column.GetFullReportItemColumnID(false, null, newReportItemName, columnDescription));
            string newFullColumnId = HttpUtility.HtmlEncode(eXPorter2Logic.sql.CFormulaItem_Column.GetFullReportItemColumnID(false, null, newReportItemDesc, columnDescription));
            Utils.StringReplaceCaseInsensitiveWholeWords(ref formula, orgFullColumnId, newFullColumnId);
          }
        }

        XEPReportTableFromView_Import xepReportTableFromView = xepReportTable as XEPReportTableFromView_Import;
        if (xepReportTableFromView != null) {
          string newReportItemDesc;
          string newReportItemName = ExtractReportItemDescriptions(seqReportItemDict[xepReportTableFromView.sequence], xepReportTableFromView.viewName,
            out newReportItemDesc);
          foreach (XEPReportColumnFromView_Import xepReportColumnFromView in xepReportTableFromView.xepReportColumns) {
            string columnDescription = xepReportColumnFromView.xepReportColumnInfo.description;
            string orgFullColumnId = HttpUtility.HtmlEncode(eXPorter2Logic.sql.CFormulaItem_Column.GetFullReportItemColumnID(false, null, newReportItemName, columnDescription));
            string newFullColumnId = HttpUtility.HtmlEncode(eXPorter2Logic.sql.CFormulaItem_Column.GetFullReportItemColumnID(false, null, newReportItemDesc, columnDescription));
            Utils.StringReplaceCaseInsensitiveWholeWords(ref formula, orgFullColumnId, newFullColumnId);
          }
        }
      } //end foreach xepReportTable

      // Runtime and predefined variables print their identifiers differently, so the identifier
      // form is chosen by the exported variable's type.
      foreach (VariableImportItem varItem in epImportSettings.variableImportsSettings.GetSelectedItems()) {
        string orgVarName = varItem.xepVariableImport.name;
        string newVarName = varItem.newVariableName;
        bool isRuntime = varItem.xepVariableImport is XEPVariableRuntime_Import;
        string orgFullVarId, newFullVarId;
        if (isRuntime) {
          orgFullVarId = CVariableRuntime.PrintIdentifier(orgVarName);
          newFullVarId = CVariableRuntime.PrintIdentifier(newVarName);
        } else {
          orgFullVarId = CVariablePredefined.PrintIdentifier(orgVarName, false);
          newFullVarId = CVariablePredefined.PrintIdentifier(newVarName, false);
        }
        Utils.StringReplaceCaseInsensitiveWholeWords(ref formula, orgFullVarId, newFullVarId);
      }

      return formula;
    }

    /// <summary>
    /// Matches each exported column by name against the target dictionary's columns and requires
    /// exactly one match. With zero or several matches it throws if the column is used, or always
    /// when epImportSettings is null; otherwise the column is skipped. The report column is then
    /// found by its Name being equal to the dictionary column's Description.
    /// </summary>
    private static void ImportColumnsFromDictTable(XEPReportTableFromDict_Import xepReportTableFromDict, Dictionary<int, dsViewReport.ViewReportItemRow> seqReportItemDict, string newDictName, string reportOwner, EPImportSettings epImportSettings, List<CriteriaInfo> criteriaInfoList) {

      int seq = xepReportTableFromDict.sequence;
      string reportItemDesc = seqReportItemDict[seq].Description;
      var dictColumns = CManagerDictColumns.GetColumns(newDictName, xepReportTableFromDict.dictTableSchema, xepReportTableFromDict.dictTableName);
      foreach (XEPReportColumnFromDict_Import xepReportColumnFromDict in xepReportTableFromDict.xepReportColumns) {
        string dictColumnName = xepReportColumnFromDict.dictColumnName;
        // The value is escaped because it is embedded in single quotes inside a DataTable.Select
        // filter.
        var drColumns = (ds1.DictColumnRow[])dictColumns.Select(string.Format("{0}='{1}'", dictColumns.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(dictColumnName)));
        bool dictColumnExists = true;
        if (drColumns.Length != 1) {

          bool isUsed = true;
          if (epImportSettings != null) {
            isUsed = xepReportColumnFromDict.xepReportColumnInfo.IsUsed();
          }
          if (isUsed) {
            throw new Exception(string.Format(GetResourceText("NoDictionaryColumn"), dictColumnName, reportItemDesc));
          }
          dictColumnExists = false;
        }

        if (dictColumnExists) {
          string dictColumnDesc = drColumns[0].Description;
          string filterExpression = string.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(dictColumnDesc));
          // This takes the first row without a length check, so a dictionary column that exists
          // must have a matching report column under this item.
          var drColumn = CReportColumnsManager.reportColumns.GetColumns(reportItemDesc, filterExpression)[0];

          ImportColumn(reportItemDesc, reportOwner, epImportSettings, xepReportColumnFromDict.xepReportColumnInfo, drColumn, criteriaInfoList, null);
        }
      }
    }


    /// <summary>
    /// View columns are matched directly on the report column's Description. The view column
    /// description is passed on so that criteria built later refer to the view's own column name.
    /// </summary>
    private static void ImportColumnsFromView(XEPReportTableFromView_Import xepReportTableFromView, Dictionary<int, dsViewReport.ViewReportItemRow> seqReportItemDict, string reportOwner, EPImportSettings epImportSettings, List<CriteriaInfo> criteriaInfoList) {
      int seq = xepReportTableFromView.sequence;
      string reportItemDesc = seqReportItemDict[seq].Description;
      foreach (XEPReportColumnFromView_Import xepReportColumnFromView in xepReportTableFromView.xepReportColumns) {
        string viewColumnDesc = xepReportColumnFromView.viewColumnDesc;
        string filterExpression = string.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(viewColumnDesc));
        var drColumns = CReportColumnsManager.reportColumns.GetColumns(reportItemDesc, filterExpression);
        bool viewColumnExists = true;
        if (drColumns.Length != 1) {

          bool isUsed = true;
          if (epImportSettings != null) {
            isUsed = xepReportColumnFromView.xepReportColumnInfo.IsUsed();
          }
          if (isUsed) {
            throw new Exception(string.Format("There is no column {0}.{1} used by View '{2}'.", reportItemDesc, xepReportColumnFromView.viewColumnDesc, xepReportTableFromView.viewName));
          }
          viewColumnExists = false;
        }
        if (viewColumnExists) {
          var drColumn = drColumns[0];

          ImportColumn(reportItemDesc, reportOwner, epImportSettings, xepReportColumnFromView.xepReportColumnInfo, drColumn, criteriaInfoList, viewColumnDesc);
        }
      }
    }

    /// <summary>
    /// Computed-field columns are registered under the computed-field pseudo item name.
    /// ImportCriterias tests for that name to build a computed-field criteria field.
    /// </summary>
    private static void ImportColumnFromCF(XEPReportColumnFromCF_Import xepReportColumn, string reportOwner, EPImportSettings epImportSettings, List<CriteriaInfo> criteriaInfoList) {
      string cfName = xepReportColumn.computedFieldName;
      var drColumn = CReportColumnsManager.reportColumns.GetComputedField(cfName);

      ImportColumn(SqlComputedField.computedFieldReportItemName, reportOwner, epImportSettings, xepReportColumn.xepReportColumnInfo, drColumn, criteriaInfoList, null);
    }

    /// <summary>
    /// Each detail line of each exported relation becomes one relation between the items found by
    /// their sequences. Both columns must exist. SUCCEED and EXISTS are accepted, so a relation
    /// that is already present is not an error; conflicting column types and any other result
    /// throw.
    /// </summary>
    private static void ImportRelations(XEPReport_Import xepReport, Dictionary<int, dsViewReport.ViewReportItemRow> seqReportItemDict, dsViewReport.ViewReportRelationDataTable dtRelations, CReportColumns reportColumns) {
      foreach (XEPReportRelation_Import xepReportRelation in xepReport.xepReportRelations) {
        foreach (XEPReportRelationDetails_Import xepReportRelationDetails in xepReportRelation.xepReportRelationDetailsList) {
          int primRepItemSeq = xepReportRelation.primaryTableSequence;
          string primaryReportItemName = seqReportItemDict[primRepItemSeq].Description;
          int secRepItemSeq = xepReportRelation.secondaryTableSequence;
          string secondaryReportItemName = seqReportItemDict[secRepItemSeq].Description;
          var relationType = xepReportRelation.relationType;
          var primaryColumnDesc = xepReportRelationDetails.primaryColumnDesc;
          var secondaryColumnDesc = xepReportRelationDetails.secondaryColumnDesc;
          var relOperator = xepReportRelationDetails.relOperator;

          if (reportColumns.GetColumn(primaryReportItemName, primaryColumnDesc) == null) {
            throw new Exception(string.Format(GetResourceText("NoColumnInReport"), primaryReportItemName, primaryColumnDesc));
          }
          if (reportColumns.GetColumn(secondaryReportItemName, secondaryColumnDesc) == null) {
            throw new Exception(string.Format(GetResourceText("NoColumnInReport"), secondaryReportItemName, secondaryColumnDesc));
          }

          var r = RelationManager.AddRelation(primaryReportItemName, secondaryReportItemName, primaryColumnDesc,
            secondaryColumnDesc, relOperator, relationType, true, dtRelations);
          if (r == EAddRelationResult.SUCCEED || r == EAddRelationResult.EXISTS) {
            //OK
          } else {
            if (r == EAddRelationResult.CONFLICTING_COLUMN_TYPES) {
              throw new Exception("Error creating relation (type conflict).");
            } else {
              throw new Exception("Error creating relation.");
            }
          }
        }
      }
    }

    /// <summary>
    /// Creates one report item per dictionary table or view and maps it by exported sequence. A
    /// dictionary table must resolve to exactly one table by schema and name in the target
    /// dictionary. A view is renamed through the view import settings and looked up by its new
    /// name. Other table types, such as computed fields, are skipped and get no entry. A repeated
    /// sequence throws.
    /// </summary>
    private static Dictionary<int, dsViewReport.ViewReportItemRow> ImportReportItems(string newDictName, string orgDictName,
      dsViewReport.ViewReportItemDataTable dtReportItems, EPImportSettings epImportSettings, XEPReport_Import xepReport) {
      var seqReportItemDict = new Dictionary<int, dsViewReport.ViewReportItemRow>();
      foreach (XEPReportTable_Import xepReportTable in xepReport.xepReportTables) {
        dsViewReport.ViewReportItemRow drItem;
        int seq;
        XEPReportTableFromDict_Import xepReportTableFromDict = xepReportTable as XEPReportTableFromDict_Import;
        if (xepReportTableFromDict != null) {
          seq = xepReportTableFromDict.sequence;
          string dictTableSchema = xepReportTableFromDict.dictTableSchema;
          string dictTableName = xepReportTableFromDict.dictTableName;

          ds1.DictTableDataTable dtTables = CManagerDictTables.GetTables(newDictName);
          var drTables = (ds1.DictTableRow[])dtTables.Select(string.Format("{0}='{1}' AND {2}='{3}'",
            dtTables.TableSchemaColumn.ColumnName, Common.EscapeValueForSqlQuotes(dictTableSchema),
            dtTables.TableNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(dictTableName)));

          if (drTables.Length == 0) {
            throw new Exception(string.Format("Table [{0}].[{1}] doesn't exist in dictionary.", dictTableSchema, dictTableName));
          }
          if (drTables.Length > 1) {
            throw new Exception(string.Format("Multiple tables [{0}].[{1}] found.", dictTableSchema, dictTableName));
          }
          ds1.DictTableRow drTable = drTables[0];
          int idTable = drTable.IDDictTable;
          string tableDesc = drTable.Description;

          drItem = CReportItemManager.AddNewReportItem(dtReportItems, false, idTable,
            tableDesc, null, null);
        } else {
          XEPReportTableFromView_Import xepReportTableFromView = xepReportTable as XEPReportTableFromView_Import;
          if (xepReportTableFromView == null) continue;

          seq = xepReportTableFromView.sequence;
          string viewName = xepReportTableFromView.viewName;
          string newViewName = epImportSettings.viewImportsSettings.GetViewItem(orgDictName, viewName, true).newViewName;
          int idReport = CManagerReport.GetViewDetails(newDictName, newViewName).IDReport;

          drItem = CReportItemManager.AddNewReportItem(dtReportItems, true, idReport,
            newViewName, null, null);
        }
        if (seqReportItemDict.ContainsKey(seq)) {
          throw new Exception(GetResourceText("MultipleReportItemsException"));
        }

        // The indexer assignment is reached only after the duplicate check, so each sequence maps
        // to a single item.
        seqReportItemDict[seq] = drItem;
      }
      return seqReportItemDict;
    }

    /// <summary>
    /// The returned columns are discarded, and the call is made only for its effect. Later lookups
    /// through CReportColumnsManager.reportColumns expect these items' columns to be present.
    /// </summary>
    private static void FetchColumns(Dictionary<int, dsViewReport.ViewReportItemRow> seqReportItemDict) {
      foreach (var item in seqReportItemDict) {
        dsViewReport.ViewReportItemRow drReportItem = item.Value;
        CReportColumnsManager.GetReportItemColumns(drReportItem);
      }
    }

    /// <summary>
    /// Copies one exported column's settings onto its report row and defers its criteria. Criteria
    /// are queued in criteriaInfoList rather than created here, because they may refer to computed
    /// fields or columns that are not imported yet.
    /// </summary>
    private static void ImportColumn(string tableDesc, string reportOwner, EPImportSettings epImportSettings,
      XEPReportColumnInfo_Import xepReportColumnInfo, dsViewReport.ViewReportItemColumnRow drColumn, List<CriteriaInfo> criteriaInfoList, string viewColumnDesc) {

      SortDirection? colSortDir = xepReportColumnInfo.sortDirection;
      int? colSortNum = xepReportColumnInfo.sortNum;
      EColumnFunction? groupFunction = xepReportColumnInfo.groupFunction;
      int? groupByOrd = xepReportColumnInfo.groupByOrder;
      int? subtotalFunction = xepReportColumnInfo.subtotalFunction;

      // The column description is overwritten with the exported one. Criteria and relations later
      // find the column by this description.
      drColumn.Description = xepReportColumnInfo.description;
      drColumn.IsSelected = xepReportColumnInfo.isSelected;
      drColumn.Exclude = xepReportColumnInfo.exclude;
      drColumn.Sequence = xepReportColumnInfo.sequence;
      drColumn.OutputSequence = xepReportColumnInfo.outputSequence;

      // Sort direction and sort number must both be present or both absent, and a mismatch throws.
      // Descending is stored as true; an absent pair leaves the row's existing sort values alone.
      if (colSortDir.HasValue == colSortNum.HasValue) {
        if (colSortDir.HasValue) {
          drColumn.SortDirection = (colSortDir.Value == SortDirection.Descending);
          drColumn.SortNum = colSortNum.Value;
        }
      } else {
        throw new Exception("Error in column sort settings.");
      }

      // The same both-or-neither rule applies to group function and group-by order. These values
      // are renumbered later by RegulateGroupFunctions.
      if (groupFunction.HasValue == groupByOrd.HasValue) {
        if (groupFunction.HasValue) {
          drColumn.GroupFunction = (byte)groupFunction.Value;
          drColumn.GroupByOrder = groupByOrd.Value;
        }
      } else {
        throw new Exception("Error in column grouping settings.");
      }

      if (subtotalFunction.HasValue) {
        drColumn.SubtotalFunction = subtotalFunction.Value;
      }

      foreach (XEPReportColumnCriteria_Import xepReportColumnCriteria in xepReportColumnInfo.xepReportColumnCriterias) {
        criteriaInfoList.Add(new CriteriaInfo(xepReportColumnCriteria, tableDesc, xepReportColumnInfo.description, xepReportColumnInfo.columnType, viewColumnDesc));
      }
    }

    /// <summary>
    /// Turns one queued criterion into a ReportCriteria and appends it to the shared list. The
    /// field is a computed field when the table is the computed-field pseudo item, and a table
    /// column otherwise. A missing andOrLevel becomes 0. One branch per criteria value type builds
    /// the object, and an unrecognized type throws "Invalid criteria."
    /// </summary>
    private static void ImportCriterias(CriteriaInfo criteriaInfo, string orgReportOwner, string reportOwner, EPImportSettings epImportSettings) {
      bool isComputedField = criteriaInfo.tableDesc == SqlComputedField.computedFieldReportItemName;

      IField field = isComputedField ? (IField)new FieldBeingComputedField(criteriaInfo.columnDesc) : new FieldBeingColumn(criteriaInfo.tableDesc, criteriaInfo.columnDesc);
      EContinuation andOr = criteriaInfo.xepReportColumnCriteria.andOr;
      short bracketLevel = (short)criteriaInfo.xepReportColumnCriteria.bracketLevel;
      short andOrLevel = criteriaInfo.xepReportColumnCriteria.andOrLevel.HasValue ? (short)criteriaInfo.xepReportColumnCriteria.andOrLevel.Value : (short)0;
      ECriteriaType criteriaType = criteriaInfo.xepReportColumnCriteria.operation;

      ReportCriteria<IField> reportCriteria = null;

      if (criteriaInfo.xepReportColumnCriteria.criteriaValue is XEPReportCriteriaValueSingle_Import) {
        XEPReportCriteriaValueSingle_Import criteriaValue = criteriaInfo.xepReportColumnCriteria.criteriaValue as XEPReportCriteriaValueSingle_Import;
        // Exported values are strings, so they are parsed with the column's type from the export.
        SqlDataType value = SqlDataType.CreateFromString(criteriaValue.value, criteriaInfo.columnType);
        reportCriteria = new ReportCriteriaSingleValue<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, value);
      }

      if (criteriaInfo.xepReportColumnCriteria.criteriaValue is XEPReportCriteriaValueRange_Import) {
        XEPReportCriteriaValueRange_Import criteriaValue = criteriaInfo.xepReportColumnCriteria.criteriaValue as XEPReportCriteriaValueRange_Import;
        SqlDataType value1 = SqlDataType.CreateFromString(criteriaValue.valueMin, criteriaInfo.columnType);
        SqlDataType value2 = SqlDataType.CreateFromString(criteriaValue.valueMax, criteriaInfo.columnType);
        reportCriteria = new ReportCriteriaRange<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, value1, value2);
      }

      if (criteriaInfo.xepReportColumnCriteria.criteriaValue is XEPReportCriteriaValueList_Import) {
        XEPReportCriteriaValueList_Import criteriaValue = criteriaInfo.xepReportColumnCriteria.criteriaValue as XEPReportCriteriaValueList_Import;
        SqlDataType value = SqlDataType.CreateListFromString(criteriaValue.valueList, criteriaInfo.columnType);
        reportCriteria = new ReportCriteriaList<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, value);
      }

      if (criteriaInfo.xepReportColumnCriteria.criteriaValue is XEPReportCriteriaCompareToReportColumn_Import) {
        XEPReportCriteriaCompareToReportColumn_Import criteriaValue = criteriaInfo.xepReportColumnCriteria.criteriaValue as XEPReportCriteriaCompareToReportColumn_Import;
        // The compared column is assumed to belong to the same report item as the criterion's own
        // column.
        IField otherField = new FieldBeingColumn(criteriaInfo.tableDesc, criteriaValue.columnDesc);
        reportCriteria = new ReportCriteriaField<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, otherField);
      }

      if (criteriaInfo.xepReportColumnCriteria.criteriaValue is XEPReportCriteriaCompareToEPColumn_Import) {
        XEPReportCriteriaCompareToEPColumn_Import criteriaValue = criteriaInfo.xepReportColumnCriteria.criteriaValue as XEPReportCriteriaCompareToEPColumn_Import;
        string dictName2 = criteriaValue.dictName;
        string epName = criteriaValue.epName;
        // Both the dictionary and the EP name are mapped to their new names through the import
        // settings.
        string newDictName2 = epImportSettings.dictImportSettings.GetDictItem(dictName2, true).newDictName;
        string newEPName = epImportSettings.GetEPItem(epName, dictName2, true).newEPName;
        string columnDesc = criteriaValue.columnDesc;
        reportCriteria = new ReportCriteriaEP<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, newDictName2, newEPName, columnDesc);
      }

      if (criteriaInfo.xepReportColumnCriteria.criteriaValue is XEPReportCriteriaCompareToCF_Import) {
        XEPReportCriteriaCompareToCF_Import criteriaValue = criteriaInfo.xepReportColumnCriteria.criteriaValue as XEPReportCriteriaCompareToCF_Import;
        // The computed field is resolved by name from the fields imported earlier, and the
        // criterion stores its description.
        var drCF = CReportColumnsManager.reportColumns.GetComputedField(criteriaValue.cfName);
        if (drCF != null) {
          string cfDescription = drCF.Description;
          reportCriteria = new ReportCriteriaCF<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, cfDescription);
        } else {
          throw new Exception(string.Format("Computed Field named '{0}' not found.", criteriaValue.cfName));
        }
      }

      if (criteriaInfo.xepReportColumnCriteria.criteriaValue is XEPReportCriteriaCompareToVariable_Import) {
        XEPReportCriteriaCompareToVariable_Import criteriaValue = criteriaInfo.xepReportColumnCriteria.criteriaValue as XEPReportCriteriaCompareToVariable_Import;
        EVariableType varType = criteriaValue.variableType;
        string varName = criteriaValue.variableName;
        CVariablePredefined systemVar = null;
        // FIXED variables are first checked against the system variables by name; a match keeps
        // its name and id unchanged. All other variables are mapped through the import settings
        // under the original owner, and their id is looked up under the new owner.
        if (varType == EVariableType.FIXED) {
          systemVar = ManagerVariables.GetSystemVariableByName(varName);
        }

        string newVarName;
        int varId;
        if (systemVar == null) {
          newVarName = epImportSettings.variableImportsSettings.GetItem(orgReportOwner, varName, varType == EVariableType.RUNTIME, true).newVariableName;
          varId = GetVariableID(reportOwner, newVarName, varType);
        } else {
          newVarName = varName;
          varId = systemVar.IDVarPredefined;
        }

        // Only the CONTAINEDIN and NOTCONTAINEDIN operations take a list variable; every other
        // operation uses a single-variable criterion.
        if (criteriaType == ECriteriaType.CONTAINEDIN || criteriaType == ECriteriaType.NOTCONTAINEDIN) {
          reportCriteria = new ReportCriteriaListVariable<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, newVarName, varId, varType);
        } else {
          reportCriteria = new ReportCriteriaSingleVariable<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, newVarName, varId, varType);
        }
      }

      if (criteriaInfo.xepReportColumnCriteria.criteriaValue is XEPReportCriteriaCompareToVariableRange_Import) {
        XEPReportCriteriaCompareToVariableRange_Import criteriaValue = criteriaInfo.xepReportColumnCriteria.criteriaValue as XEPReportCriteriaCompareToVariableRange_Import;
        string varMinName = criteriaValue.variableMin.variableName;
        EVariableType varMinType = criteriaValue.variableMin.variableType;
        string varMaxName = criteriaValue.variableMax.variableName;
        EVariableType varMaxType = criteriaValue.variableMax.variableType;

        // Both range ends are mapped and resolved separately through the import settings. Unlike
        // the single-variable case, there is no system-variable lookup here.
        string newMinVarName = epImportSettings.variableImportsSettings.GetItem(orgReportOwner, varMinName, varMinType == EVariableType.RUNTIME, true).newVariableName;
        int minVar = GetVariableID(reportOwner, newMinVarName, varMinType);
        string newMaxVarName = epImportSettings.variableImportsSettings.GetItem(orgReportOwner, varMaxName, varMaxType == EVariableType.RUNTIME, true).newVariableName;
        int maxVar = GetVariableID(reportOwner, newMaxVarName, varMaxType);

        reportCriteria = new ReportCriteriaRangeVariable<IField>(field, andOr, bracketLevel, andOrLevel, criteriaType, newMinVarName, newMaxVarName, minVar, maxVar, varMinType, varMaxType);
      }


      if (reportCriteria == null) {
        throw new Exception("Invalid criteria.");
      }

      // For view columns, the field built above carries the report column description, so its
      // ColumnName is switched to the view's column description.
      var fCol = reportCriteria.field as FieldBeingColumn;
      if (fCol != null && !string.IsNullOrEmpty(criteriaInfo.viewColumnDesc)) {
        fCol.ColumnName = criteriaInfo.viewColumnDesc;
      }

      ReportCriteriaManager.Criterias.Add(reportCriteria);
    }

    /// <summary>
    /// RUNTIME variables are looked up as runtime variables; every other type, including FIXED, is
    /// looked up as a predefined variable for the given owner.
    /// </summary>
    private static int GetVariableID(string owner, string localVarName, EVariableType varType) {
      int varId = varType == EVariableType.RUNTIME ? ManagerVariables.GetRuntimeVar(localVarName, owner).IDVarRuntime : ManagerVariables.GetPredefinedVar(localVarName, owner).IDVarPredefined;
      return varId;
    }
  }
}
