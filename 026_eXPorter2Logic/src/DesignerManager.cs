/*
 * Manages the state of the report designer. It opens a view or an EP by loading its items,
 * columns, computed-field formulas, relations and parent reports, and resets all of that shared
 * static state on close. Before building the report XML it makes the descriptions of selected
 * columns unique, and it looks up EP rows by report id. The report id and the Distinct flag live
 * in the session container, so `ActualOpenReport` only works after `IDReport` has been set.
 * `DictDependencies` and its item classes turn dependency rows into HTML-formatted messages.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic.sql;
using eXPorter2Utils;
using eXPorter2Worker.reportExport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace eXPorter2Logic
{
    /// <summary>
    /// Maps a column row to the position of the inner list that holds it, in a list of column
    /// lists.
    /// </summary>
    public class ColumnRelationIndeces
    {
        private List<List<dsViewReport.ViewReportItemColumnRow>> listOfLists;

        public ColumnRelationIndeces(List<List<dsViewReport.ViewReportItemColumnRow>> listOfLists)
        {
            this.listOfLists = listOfLists;
        }

        /// <summary>
        /// Scans the lists in order and returns the first index whose list contains the row, so a
        /// row held by two lists reports the lower index. It returns null when no list holds the
        /// row, including when there are no lists.
        /// </summary>
        public int? GetRelIndex(dsViewReport.ViewReportItemColumnRow column)
        {
            for (int i = 0; i < this.listOfLists.Count; i++)
            {
                List<dsViewReport.ViewReportItemColumnRow> list = this.listOfLists[i];
                if (list.Contains(column))
                {
                    return new int?(i);
                }
            }
            return null;
        }
    }

    public class DesignerManager
    {
        public static int? IDReport
        {
            get
            {
                // The `as int?` conversion yields null both when the session has no value and when
                // the stored value is not an int.
                return Containers.SessionContainer[SKeys.IDReport] as int?;
            }
            set
            {
                ISessionContainer ISessionContainer = Containers.SessionContainer;
                ISessionContainer[SKeys.IDReport] = value;
            }
        }

        public static bool Distinct
        {
            get
            {
                // A missing session entry reads as false. A stored value that is not a bool would
                // make the cast throw.
                object obj2 = Containers.SessionContainer[SKeys.Distinct];
                return ((obj2 != null) && ((bool)obj2));
            }
            set
            {
                Containers.SessionContainer[SKeys.Distinct] = value;
            }
        }

        public static void Clear()
        {
            IDReport = null;
            Distinct = false;
        }

        /// <summary>
        /// Clears every static designer manager, so items, columns, relations, criteria, formulas
        /// and variables of the previous report do not carry over into the next one that is opened.
        /// </summary>
        public static void OnCloseReport()
        {
            Clear();
            CReportColumnsManager.reportColumns = null;
            CReportItemManager.Clear();
            RelationManager.ClearAll();
            ReportCriteriaManager.Clear();
            ReportCriteriaManager.ClearCriteriaPanel();
            eXPorter2Logic.sql.CFormulaManager.ClearAll();
            CVariableManager_View.ClearAll();
            eXPorter2Logic.report.UserQuery.Clear();
        }

        /// <summary>
        /// Distinct and IDReport are stored before `ActualOpenReport`, because that method casts
        /// `IDReport` to int, and a null value would throw there. The details row is read with
        /// `DesignerParamsManager.dictName`, after `RefreshReportDetails` has run.
        /// </summary>
        public static void ActualOpenView(string dictName, string viewName)
        {
            DesignerParamsManager.reportType = EReport.View;
            DesignerParamsManager.reportName = viewName;
            DesignerParamsManager.RefreshReportDetails();
            dsViewReport.ReportDetailsRow rViewDetails = CManagerReport.GetViewDetails(DesignerParamsManager.dictName, viewName);
            Distinct = rViewDetails.UseDistinct;
            IDReport = new int?(rViewDetails.IDReport);
            ActualOpenReport(false);
        }

        /// <summary>
        /// Returns null on success and the exception message on any failure, so callers test the
        /// string instead of catching. `OnCloseReport` runs first so that the EP loads into empty
        /// managers.
        /// </summary>
        public static string ActualOpenEP(string epName, string dictName)
        {
            try
            {
                OnCloseReport();
                DesignerParamsManager.reportType = EReport.EP;
                DesignerParamsManager.reportName = epName;
                DesignerParamsManager.RefreshReportDetails();
                dsViewReport.ReportDetailsRow rEPDetails = CManagerReport.GetEPDetails(DesignerParamsManager.dictName, epName);
                Distinct = rEPDetails.UseDistinct;
                IDReport = new int?(rEPDetails.IDReport);
                ActualOpenReport(true);
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
            return null;
        }

        /// <summary>
        /// Gives repeated item names distinct descriptions. The first item with a name keeps its
        /// description unchanged, and later ones get a numbered suffix that fits the column's
        /// MaxLength. For example, three items named "Orders" come out as "Orders", "Orders #2" and
        /// "Orders #3".
        /// </summary>
        public static void SetReportTablesDescriptions(dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            Dictionary<string, int> itemRepeatedCounter = new Dictionary<string, int>();
            foreach (dsViewReport.ViewReportItemRow item in dtReportItems)
            {
                string name = item.Name;
                if (itemRepeatedCounter.ContainsKey(name))
                {
                    itemRepeatedCounter[name]++;
                    item.Description = GenerateRepeatedReportItemDescription(item.Name, 
                        itemRepeatedCounter[name], dtReportItems.DescriptionColumn.MaxLength);
                }
                else
                {
                    // Counter 0 marks the first occurrence. The next occurrence raises it to 1,
                    // which `GenerateRepeatedReportItemDescription` turns into suffix " #2".
                    itemRepeatedCounter[name] = 0;
                }
            }
        }

        /// <summary>
        /// The order of steps matters. Descriptions are fixed before the columns load, because each
        /// table's columns are loaded under its item's Description. Runtime and predefined
        /// variables are registered only for items flagged as views, using each item's report
        /// query. Computed-field columns are loaded under a fixed item name, and their formulas are
        /// registered. Then the relations are completed and the parent reports are stored.
        /// </summary>
        public static void ActualOpenReport(bool isEP) 
        {
            dsViewReport.ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems(); //carreguem les peticions guardades
            SetReportTablesDescriptions(dtReportItems);
            foreach (dsViewReport.ViewReportItemRow drReportItem in dtReportItems)
            {
                if (drReportItem.IsView == true)                                                             //si es un Views 
                {
                    string query = CManagerReport.GetReportQuery(drReportItem.IDItem, isEP, false);            //busquem la consulta que li pertoca
                    CVariableManager_View.AddViewRuntimeVariables(DesignerParamsManager.dictName, drReportItem.Name, query);      //afegim les variables de tipus RunTime
                    CVariableManager_View.AddViewPredefinedVariables(DesignerParamsManager.dictName, drReportItem.Name, query);   //afegim les variables de tipus PrderDefinid
                }
            }

            foreach (dsViewReport.ViewReportItemRow drReportItem in dtReportItems)                          //de la llista de peticions 
            {
                // Carreguem les columnes de les peticions (les taules)
                CReportColumns.LoadColumnsOfReportTable(drReportItem.IDReportTable, drReportItem.Description);
            }

            //Obtenim el id de la taula de formules
            int? idRTableFormulas = CManagerReport.GetComputedFieldReportTableID((int)IDReport);
            //Si en hi ha
            if (idRTableFormulas != null)
            {
                //Carreguem les taules de formules
                CReportColumns.LoadColumnsOfReportTable((int)idRTableFormulas, eXPorter2Logic.sql.SqlComputedField.computedFieldReportItemName);
                //Recollim les formules
                dsViewReport.ViewReportItemColumnRow[] columns = CReportColumnsManager.reportColumns.GetComputedFields();
                // Each computed-field column's Formula value is turned into a `CFormula` and
                // stored under the column's Name, which is how `CFormulaManager` finds it later.
                foreach (dsViewReport.ViewReportItemColumnRow column in columns)
                {
                    //Declarem una formula
                    eXPorter2Logic.sql.CFormula formula;
                    //Agafem la formula associada a la columna
                    formula = eXPorter2Logic.sql.CFormula.MakeFromXmlId(column.Formula);
                    //Guardem l'objecte internament per a poder-lo utilitzar
                    eXPorter2Logic.sql.CFormulaManager.SetFormula(column.Name, formula);
                }
            }

            // Relacions
            // Carreguem les relacions
            dsViewReport.ViewReportRelationDataTable dtViewRelations = RelationManager.GetRelations(); // carreguem les relacions de la BBDD on estigui el nostre Report
            //carregem cada taula a la que feim referencia amb la clau de la relació
            foreach (dsViewReport.ViewReportRelationRow dr in dtViewRelations)
            {
                // Every relation row loaded from the database is completed individually before the
                // columns used in relations are marked.
                RelationManager.CompleteRelation(dr);
            }

            SelectColumnsUsedInRelations(dtViewRelations);                                        //marquem les columnes que estan relacionades entre si

            // Uses the same report id that `ActualOpenView` or `ActualOpenEP` stored in the
            // session.
            CReportItemManager.ParentReports = CManagerReport.GetParentReports((int)IDReport);
        }

        public static void SelectColumnsUsedInRelations(dsViewReport.ViewReportRelationDataTable dtRelations)
        {
        }

        /// <summary>
        /// First makes selected column descriptions unique and reports whether any rename happened.
        /// It then runs the builder over the buffered items, all columns, the relations, the
        /// criteria and the Distinct flag. On an ok result it produces a normal XML and a
        /// user-query XML, plus a drilldown XML and the modified group-ID columns when requested.
        /// Otherwise it returns only the rename flag and the builder result.
        /// </summary>
        public static ReportXmlResult BuildReportXml(
            SqlSubstConf sqlSubstConf, ReportExportOptions reportExportOptions, bool isDrilldownNeeded)
        {
            // Evitam rebre columnes del mateix ambit amb la mateixa descripció 
            bool repeatedColumnRenaming = ForceUniqueSelectedColumns();

            ReportXmlBuilderResult rxBResult = ReportXmlBuilder.Generate(
                DesignerParamsManager.dictName,
                CReportItemManager.GetReportItems_FromBufferOnly(),
                CReportColumnsManager.reportColumns.dtAllColumns,
                RelationManager.GetRelations(),
                ReportCriteriaManager.Criterias,
                sqlSubstConf,
                Distinct);

            if (rxBResult.result == ReportXmlBuilderResult.EResult.ok)
            {
                ReportXml rXml = rxBResult.reportXmlBuilder.MakeReportXml(
                        sqlSubstConf, reportExportOptions, ReportXmlBuilder.EUseType.normal);

                ReportXml userQReportXml = rxBResult.reportXmlBuilder.MakeReportXml(
                        sqlSubstConf, reportExportOptions, ReportXmlBuilder.EUseType.userQuery);
               
                ReportXml drXml = null;
                GroupIDReportColumnList modifReportColumnGroupIDs = null;
                // The drilldown builder is derived from the main builder, and the group-ID column
                // list comes from the main builder rather than the drilldown one.
                if(isDrilldownNeeded == true)
                {
                    ReportXmlBuilder rxdBuilder = ReportXmlBuilder.CreateForDrilldown(rxBResult.reportXmlBuilder);
                    drXml = rxdBuilder.MakeReportXml(sqlSubstConf, reportExportOptions, ReportXmlBuilder.EUseType.normal);
                    List<int?> modifCols = rxBResult.reportXmlBuilder.GetGroupIDReportColumns();
                    modifReportColumnGroupIDs = GroupIDReportColumnList.CreateForModifiedEP(modifCols);
                }

                return new ReportXmlResult(repeatedColumnRenaming, rxBResult, rXml, userQReportXml, drXml, modifReportColumnGroupIDs);
            }
            else
            {
                return new ReportXmlResult(repeatedColumnRenaming, rxBResult);
            }
        }

        /// <summary>
        /// Rename columns that repeated column Descriptions inside a given scope.
        /// Ex: in the same eXcel column or aggregation column with duplicated descriptions.
        /// </summary>
        private static bool ForceUniqueSelectedColumns()
        {
            // Iterate through all the columns of the same Table or View with the same description
            Dictionary<string, int> columnRepeatedCounter = new Dictionary<string, int>();

            // Only columns that are selected and not excluded take part. The filter reads
            // "IsSelected=1 AND Exclude=0" using the table's own column names.
            dsViewReport.ViewReportItemColumnRow[] columns = CReportColumnsManager.reportColumns.dtAllColumns.
                Select(string.Format("{0}=1 AND {1}=0",
                CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName, 
                CReportColumnsManager.reportColumns.dtAllColumns.ExcludeColumn.ColumnName)) as dsViewReport.ViewReportItemColumnRow[];
            bool renamingHappened = false;
            // The counter is keyed by the original description across all selected columns,
            // whatever their table. The clash check for a candidate name only searches the
            // column's own table. For example, with three columns described "Total", the first is
            // kept, the second becomes "Total (2)", and if "Total (2)" already exists in that
            // table the counter advances and "Total (3)" is tried.
            foreach (dsViewReport.ViewReportItemColumnRow column in columns)
			{
                string name = column.Description;
                if (columnRepeatedCounter.ContainsKey(name))
                {
                    columnRepeatedCounter[name]++;
                    string newDescription;
                    while (true)
                    {
                        newDescription = GenerateRepeatedColumnDescription(column.Description, columnRepeatedCounter[name]);
                        // A candidate equal to a description already seen as an original is
                        // skipped, so a rename cannot collide with a column that was kept
                        // unchanged earlier in the loop.
                        if(columnRepeatedCounter.ContainsKey(newDescription))
                        {
                            columnRepeatedCounter[name]++;
                        }
                        else
                        {
                            // The candidate is escaped before it goes into the single-quoted
                            // filter string, so a description containing a quote does not break
                            // the filter expression.
                            dsViewReport.ViewReportItemColumnRow[] searchResult = CReportColumnsManager.reportColumns.GetColumns(column.TableDescription, 
                                string.Format("{0}='{1}'", 
                                CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, 
                                Common.EscapeValueForSqlQuotes(newDescription)));
                            if(searchResult.Length > 0)
                            {
                                columnRepeatedCounter[name]++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    
                    // The rename goes through `CReportColumnsManager` using the table description
                    // and the old description, so later searches in that table see the new name.
                    CReportColumnsManager.ActualOnColumnRename(column.TableDescription, column.Description, newDescription);

                    renamingHappened = true;
                }
                else
                {
                    columnRepeatedCounter[name] = 0;
                }
			}
            return renamingHappened;
        }

        /// <summary>
        /// Index 0 keeps the name. Index n appends " (n+1)", so index 1 gives "Total (2)". No
        /// length limit is applied here.
        /// </summary>
        public static string GenerateRepeatedColumnDescription(string name, int itemIndex)
        {
            if (itemIndex == 0)
                return name;
            else
                return string.Format("{0} ({1})", name, itemIndex + 1);
        }

        /// <summary>
        /// Index 0 keeps the name. Otherwise the suffix " #n+1" is appended, and the name is cut so
        /// that the result is exactly maxLength characters when it would be longer. For example,
        /// with maxLength 10, name "Customers" (9 characters) and suffix " #2" (3 characters),
        /// excessLength is -2, so the result is "Custome #2".
        /// </summary>
        public static string GenerateRepeatedReportItemDescription(string name, int itemIndex, int maxLength)
        {
            if (itemIndex == 0)
            {
                return name;
            }
            else
            {
                string suffix = string.Format(" #{0}", itemIndex + 1);
                int excessLength = maxLength - (name.Length + suffix.Length);
                if(excessLength < 0)
                {
                    name = name.Substring(0, name.Length + excessLength);
                }
                return name + suffix;
            }
        }

        /// <summary>
        /// Searches only the EPs listed for the given user and returns the first row whose IDReport
        /// matches, or null when none does.
        /// </summary>
        public static dsViewReport.ViewEPListRow GetEPRow(string username, int idReport)
        {
            dsViewReport.ViewEPListDataTable dt = CManagerReport.GetEPList_byUser(username);
            dsViewReport.ViewEPListRow[] matchingRows = 
                dt.Select(string.Format("{0}={1}", 
                dt.IDReportColumn.ColumnName, idReport)) as dsViewReport.ViewEPListRow[];
            if(matchingRows.Length > 0)
            {
                return matchingRows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup as the user overload, but over the whole EP list, so it finds EPs regardless
        /// of owner.
        /// </summary>
        public static dsViewReport.ViewEPListRow GetEPRow(int idReport)
        {
            dsViewReport.ViewEPListDataTable dt = CManagerReport.GetWholeEPList();
            dsViewReport.ViewEPListRow[] matchingRows =
                dt.Select(string.Format("{0}={1}",
                dt.IDReportColumn.ColumnName, idReport)) as dsViewReport.ViewEPListRow[];
            if (matchingRows.Length > 0)
            {
                return matchingRows[0];
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Collects the dependency items found for one dictionary, whether reports or runtime
    /// variables, and renders them as messages.
    /// </summary>
    public class DictDependencies
    {
        public DictDependencies(string dictName)
        {
            this.dictName = dictName;
        }

        public void AddDependency(dsDependency.DEP_Dict_ReportRow drDepReport)
        {
            this.items.Add(new DictDepItem_Report(drDepReport));
        }

        public void AddDependency(dsDependency.DEP_Dict_VariableRow drDepVariable)
        {
            this.items.Add(new DictDepItem_Variable(drDepVariable));
        }

        /// <summary>
        /// Builds a new list on every read, with one printed entry per item in the order the items
        /// were added.
        /// </summary>
        public List<string> Messages
        {
            get
            {
                List<string> result = new List<string>(items.Count);
                foreach(DictDepItem item in this.items)
                {
                    result.Add(item.Print());
                }
                return result;
            }
        }

        public string dictName;
        private List<DictDepItem> items = new List<DictDepItem>();
    }

    /// <summary>
    /// Each dependency kind renders itself as an HTML fragment with "&lt;br /&gt;" line breaks.
    /// </summary>
    public abstract class DictDepItem
    {
        public abstract string Print();
    }

    public class DictDepItem_Report : DictDepItem
    {
        public DictDepItem_Report(dsDependency.DEP_Dict_ReportRow drDepReport)
        {
            this.drDepReport = drDepReport;
        }

        /// <summary>
        /// The row is treated as an EP when EPName is not null, and as a view otherwise. That
        /// choice sets the first line and the label used for creator and creation date. The owner
        /// line keeps the "EP" label in both cases. Owner and creator lines are skipped when null.
        /// The date is always written as dd/MM/yyyy with invariant culture.
        /// </summary>
        public override string Print()
        {
            StringBuilder result = new StringBuilder();
            string reportType;
            if(this.drDepReport.IsEPNameNull() == false)
            {
                result.Append(string.Format("EP name: {0}<br />", this.drDepReport.EPName));
                reportType = "EP";
            }
            else
            {
                result.Append(string.Format("View name: {0}<br />", this.drDepReport.ViewName));
                reportType = "View";
            }
            if(this.drDepReport.IsOwnerNull() == false)
            {
                result.Append(string.Format("EP owner: {0}<br />", this.drDepReport.Owner));
            }
            if(this.drDepReport.IsCreatorNameNull() == false)
            {
                result.Append(string.Format("{0} creator: {1}<br />", 
                    reportType, this.drDepReport.CreatorName));
            }
            result.Append(string.Format("{0} creation date: {1}<br />", 
                reportType, this.drDepReport.DateCreated.ToString("dd/MM/yyyy", 
                System.Globalization.DateTimeFormatInfo.InvariantInfo)));

            return result.ToString();
        }

        private dsDependency.DEP_Dict_ReportRow drDepReport;
    }

    public class DictDepItem_Variable : DictDepItem
    {
        public DictDepItem_Variable(dsDependency.DEP_Dict_VariableRow drDepVariable)
        {
            this.drDepVariable = drDepVariable;
        }

        /// <summary>
        /// Prints the variable's name, owner, creator and creation date as four "&lt;br
        /// /&gt;"-terminated lines. The date uses dd/MM/yyyy with invariant culture.
        /// </summary>
        public override string Print()
        {
            StringBuilder result = new StringBuilder();
            result.Append(
                string.Format("Runtime Variable name: {0}<br />", 
                this.drDepVariable.VariableName, this.drDepVariable.VariableDesc));
            result.Append(
                string.Format("Runtime Variable owner: {0}<br />", 
                this.drDepVariable.OwnerName));
            result.Append(
                string.Format("Runtime Variable creator: {0}<br />",
                this.drDepVariable.CreatorName));
            result.Append(
                string.Format("Runtime Variable creation date: {0}<br />",
                this.drDepVariable.DateCreated.ToString("dd/MM/yyyy",
                System.Globalization.DateTimeFormatInfo.InvariantInfo)));

            return result.ToString();
        }

        private dsDependency.DEP_Dict_VariableRow drDepVariable;
    }
}
