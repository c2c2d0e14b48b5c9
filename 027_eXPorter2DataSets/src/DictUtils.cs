/*
 * Checks the user's selection of tables and columns for a data dictionary view and builds display
 * text for criteria and table descriptions. ValidateColumns and ValidateTables trim descriptions
 * in place, reject an empty selection and detect duplicate descriptions among the selected rows,
 * returning a MyError or null. When automatic renaming is requested, duplicate table descriptions
 * are first suffixed with their schema and then with a running number. Each rename is written to
 * the row and reported through the OnRenameTableDescriptionDel callback. IsRelationValid and
 * IsRelationDetailsValid check a stored relation against the currently checked tables and selected
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using eXPorter2DataSets.dsViewDictTableAdapters;
using eXPorter2Utils;
using eXPorter2Common;
using System.Data;


namespace eXPorter2DataSets
{
    public class DictUtils
    {
        #region GetResourceText
        /// <summary>
        /// Looks up localized message templates under the DictUtils resource group. The returned
        /// strings are used as String.Format patterns, so their placeholders must match the
        /// arguments the callers below pass.
        /// </summary>
        private static String GetResourceText(String key)
        {
            return ResourceHelper.GetGlobalResourceString("DictUtils", key);
        }
        #endregion

        #region ValidateColumns
        /// <summary>
        /// Returns an error when no column of tableName is selected, or when two selected columns
        /// share a description after trimming; otherwise it returns null. Descriptions of the
        /// selected rows are trimmed in the table itself, so the caller's data changes even when
        /// validation fails.
        /// </summary>
        public static MyError ValidateColumns(dsViewDict.SysColumnsDataTable dtColumns, string tableName)
        {
            string filter = String.Format("{0}=1", dtColumns.selectedColumn.ColumnName);
            string sort = dtColumns.ARTdescriptionColumn.ColumnName;
            // Rows are sorted by description so that duplicates end up next to each other, which
            // the adjacent-pair check below relies on.
            dsViewDict.SysColumnsRow[] drs = (dsViewDict.SysColumnsRow[])dtColumns.Select(filter, sort);
            foreach (dsViewDict.SysColumnsRow drTrim in drs)
                drTrim.ARTdescription = drTrim.ARTdescription.Trim();
            // Selects again after trimming because leading spaces affected the earlier sort; with
            // the trimmed values, " Name" and "Name" now sort together and compare equal.
            drs = (dsViewDict.SysColumnsRow[])dtColumns.Select(filter, sort);
            //
            //verifica se há algum campo selecionado:
            if (drs.Length == 0)
                return new MyError(String.Format(GetResourceText("SelectField"), tableName));
            //
            //verifica se todos os campos têm descrições distintas:
            #region Colunas c/ descrições repetidas
            List<String> repeatedDescriptions = new List<String>();
            // Holds the previous row's description, and a row equal to it counts as a duplicate;
            // the != comparison is ordinal, so "Name" and "name" count as distinct here.
            String lastDescription = null;
            foreach (dsViewDict.SysColumnsRow drColumn in drs)
            {
                drColumn.ARTdescription = drColumn.ARTdescription.Trim();  //TRIM! - if this was not here, later we might end up dividing the two "field name" entries of identical descriptions that differ only reg. the spaces!!!
                // With the sorted rows "A", "A", "A", lastDescription stays "A" and the else
                // branch runs twice, while the IndexOf check keeps "A" in the list only once.
                if (lastDescription == null || lastDescription != drColumn.ARTdescription)
                    lastDescription = drColumn.ARTdescription;
                else
                {
                    //para evitar colocar a mesma descr. várias vezes
                    if (repeatedDescriptions.IndexOf(lastDescription) < 0)
                        repeatedDescriptions.Add(lastDescription);
                }
            }
            #endregion
            //
            if (repeatedDescriptions.Count > 0)
                return new MyError(String.Format(GetResourceText("NotUniqueColumnDesc"), tableName, Utils.ListToStringForDisplay(repeatedDescriptions)));
            //
            return null;
        }
        #endregion

        #region ValidateTables
        /// <summary>
        /// Validation without renaming: duplicates produce an error, and since the rename callback
        /// is only invoked on the rename path, the null passed for it is never called.
        /// </summary>
        public static MyError ValidateTablesNoRename(dsViewDict.SysTablesViewsDataTable dtTablesViews, bool supportsDictSchema)
        {
            return DictUtils.ValidateTables(dtTablesViews, supportsDictSchema, false, null, null);
        }
              
        /// <returns>Erro (ou null)</returns>
        public static MyError ValidateTables(dsViewDict.SysTablesViewsDataTable dtTablesViews, bool supportsDictSchema, bool autoRenameDuplicateTableDescriptions, OnRenameTableDescriptionDel onRenameTableDescriptionDel, string savedDictName)
        {
            //verifica quais as tabelas a exportar:
            string filter = String.Format("{0}=1", dtTablesViews.ARTcheckedColumn.ColumnName);
            // Only rows whose ARTchecked flag is 1 take part; unchecked tables are neither
            // validated nor renamed.
            dsViewDict.SysTablesViewsRow[] drs = (dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(filter);
            if (drs.Length == 0)
                return new MyError(GetResourceText("SelectTable"));

            //verifica se todas as tabelas têm descrições distintas:
            #region Tabelas c/ descrições repetidas
            List<String> nonUniqueTableDescList = new List<String>(); //contém lista de descrições repetidas encontradas
            // Keys are the trimmed, lower-cased descriptions, so "Orders" and "orders " collide;
            // each value holds every checked row with that key.
            Dictionary<String, List<dsViewDict.SysTablesViewsRow>> dUniqueDescTableDrList = new Dictionary<String, List<dsViewDict.SysTablesViewsRow>>(); //chave: desc. da tabela; valor: lista de DataRows respetivas

            foreach (dsViewDict.SysTablesViewsRow drTableView in drs)
            {
                drTableView.ARTdescription = drTableView.ARTdescription.Trim(); //TRIM!
                //
                string thisTableDesc = drTableView.ARTdescription.ToLower();
                if (dUniqueDescTableDrList.ContainsKey(thisTableDesc))
                {
                    // A key is added to the duplicates list exactly once, when its second row
                    // arrives; a third or later row only extends that key's row list.
                    if (dUniqueDescTableDrList[thisTableDesc].Count == 1)
                        nonUniqueTableDescList.Add(thisTableDesc);
                    dUniqueDescTableDrList[thisTableDesc].Add(drTableView);
                }
                else
                    dUniqueDescTableDrList[thisTableDesc] = new List<dsViewDict.SysTablesViewsRow>() { drTableView };
            }
            #endregion

            if (nonUniqueTableDescList.Count > 0)
            {
                // On the rename path no error is returned: the helpers rewrite the descriptions in
                // place and the method falls through to return null.
                if (autoRenameDuplicateTableDescriptions)
                {
                    //make non-unique table descriptions unique:
                    MakeTableDescriptionsUnique(dtTablesViews, nonUniqueTableDescList, onRenameTableDescriptionDel, savedDictName, supportsDictSchema);
                }
                else
                {
                    //return error:
                    StringBuilder sbAux = new StringBuilder(GetResourceText("NotUniqueTableDescription"));
                    // The separator follows every entry and the last one is stripped afterwards,
                    // so the message reads entry, separator, entry and so on, followed by the
                    // CorrectThis text.
                    string sep = ", \r\n";
                    string nonUniqueTableDesc;
                    List<dsViewDict.SysTablesViewsRow> tableViewRows;
                    foreach (string iNonUniqueTableDesc in nonUniqueTableDescList)
                    {
                        nonUniqueTableDesc = iNonUniqueTableDesc;
                        tableViewRows = dUniqueDescTableDrList[nonUniqueTableDesc]; //contains at least 2 rows
                        foreach (dsViewDict.SysTablesViewsRow row in tableViewRows)
                        {
                            // With schema support each entry reads [owner].[name] : description,
                            // for example [dbo].[Orders] : orders; otherwise it is just [name] :
                            // description.
                            if (supportsDictSchema)
                            {
                                string owner = row.owner;
                                string name = row.name;
                                sbAux.Append(String.Format("[{0}].[{1}] : {2}", owner, name, nonUniqueTableDesc));
                            }
                            else
                            {
                                var name = row.name;
                                sbAux.Append(String.Format("[{0}] : {1}", name, nonUniqueTableDesc));
                            }
                            sbAux.Append(sep);
                        }
                    }
                    // At least two rows were appended for each listed description, so the builder
                    // always ends with exactly one separator to remove.
                    sbAux.Remove(sbAux.Length - sep.Length, sep.Length); //remove separador a mais colocado no fim
                    sbAux.Append(GetResourceText("CorrectThis"));
                    return new MyError(sbAux.ToString());
                }                
            }

            return null;
        }

        /// <summary>
        /// The schema pass runs before the number pass; the number pass re-selects each description
        /// and numbers only the rows that still share it.
        /// </summary>
        private static void MakeTableDescriptionsUnique(dsViewDict.SysTablesViewsDataTable dtTablesViews, List<string> nonUniqueTableDescList, OnRenameTableDescriptionDel onRenameTableDescriptionDel, string savedDictName, bool supportsDictSchema)
        {            
            MakeTableDescriptionsUniqueByAppendingSchema(dtTablesViews, nonUniqueTableDescList, onRenameTableDescriptionDel, savedDictName, supportsDictSchema);
            MakeTableDescriptionsUniqueByAppendingNumber(dtTablesViews, nonUniqueTableDescList, onRenameTableDescriptionDel, savedDictName);
        }

        /// <summary>
        /// Builds a table's default description from its name, followed by " - remarks" when
        /// remarks are present; name Orders with remarks "Sales orders" gives "Orders - Sales
        /// orders". A null row gives null.
        /// </summary>
        public static string GenTableDescription(eXPorter2DataSets.dsViewDict.SysTablesViewsRow drTablesViews)
        {
            if (drTablesViews != null)
            {
                var res = drTablesViews.name;
                if (!drTablesViews.IsremarksNull() && !String.IsNullOrEmpty(drTablesViews.remarks))
                    res += String.Format(" - {0}", drTablesViews.remarks);

                return res;
            }
            else
                return null;
        }
        
        /// <summary>
        /// Renames a row only when schemas are supported, the row has an owner and its description
        /// still equals its default from GenTableDescription; descriptions the user has edited are
        /// left alone.
        /// </summary>
        private static void MakeTableDescriptionsUniqueByAppendingSchema(dsViewDict.SysTablesViewsDataTable dtTablesViews, List<string> nonUniqueTableDescList, OnRenameTableDescriptionDel onRenameTableDescriptionDel, string savedDictName, bool supportsDictSchema)
        {
            foreach (String iNonUniqueTableDesc in nonUniqueTableDescList)
            {
                // The value is escaped for the quoted Select filter, so a description containing
                // an apostrophe does not break the expression.
                var filter = String.Format("{0}='{1}'", dtTablesViews.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(iNonUniqueTableDesc));
                var diffDrs = (dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(filter);
                if (diffDrs.Length > 1) { //just so we're sure we only try "fixing" lists of at least 2 items... :)
                    foreach (var row in diffDrs) { //here we will go through every of the items involved and make the respective description of the table unique by appending the respective Schema.
                        //
                        var tableDesc = GenTableDescription(row);
                        var tableDescIsEqToArtDesc = supportsDictSchema && !String.IsNullOrEmpty(row.owner) &&
                                                     tableDesc == row.ARTdescription;
                        //                        
                        if (tableDescIsEqToArtDesc) {
                            // For two rows named Orders owned by dbo and sales, this gives "Orders
                            // (dbo)" and "Orders (sales)"; if "Orders (dbo)" is already used, the
                            // loop tries "Orders (dbo)_1", "Orders (dbo)_2" and so on.
                            var newProcessedTableDesc_simple_v1 = String.Format("{0} ({1})", row.ARTdescription, row.owner);
                            var newProcessedTableDesc = newProcessedTableDesc_simple_v1;
                            var tryCount = 0;
                            var maxTries = 1000;
                            while (true) {
                                // The check looks at every row of the table, not only the
                                // duplicates, so a candidate is used only when no row matches it
                                // in the filter.
                                var isTableDescTaken = IsTableDescTaken(dtTablesViews, newProcessedTableDesc);
                                if (!isTableDescTaken) {
                                    row.ARTdescription = newProcessedTableDesc;
                                    // The row is updated before the callback, so the callback
                                    // receives the value the table now holds; a null callback
                                    // throws at this point.
                                    onRenameTableDescriptionDel(row.owner, row.name, newProcessedTableDesc, savedDictName);
                                    break;
                                }
                                //
                                tryCount++;
                                // After 1000 taken candidates the rename gives up with an
                                // exception, which propagates out of ValidateTables.
                                if (tryCount >= maxTries)
                                    throw new Exception(String.Format("Max try count reached when trying to rename table '{0}'.", row.ARTdescription));

                                newProcessedTableDesc = String.Format("{0}_{1}", newProcessedTableDesc_simple_v1, tryCount);
                            }
                            //
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Handles rows that still share a description after the schema pass, for example when
        /// schemas are not supported, owners are equal or the descriptions were edited.
        /// </summary>
        private static void MakeTableDescriptionsUniqueByAppendingNumber(dsViewDict.SysTablesViewsDataTable dtTablesViews, List<string> nonUniqueTableDescList, OnRenameTableDescriptionDel onRenameTableDescriptionDel, string savedDictName)
        {
            foreach (String iNonUniqueTableDesc in nonUniqueTableDescList)
            {
                var filter = String.Format("{0}='{1}'", dtTablesViews.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(iNonUniqueTableDesc));
                // Rows renamed by the schema pass no longer match this filter, so only rows that
                // are still clashing get numbered.
                var diffDrs = (dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(filter);
                if (diffDrs.Length > 1) { //just so we're sure we only try "fixing" lists of at least 2 items... :)
                    var bSkippedFirst = true;
                    foreach (var row in diffDrs) { //here we will go through every of the items involved and make the respective description of the table unique by appending a number.
                        //
                        if (bSkippedFirst) { //will maintain the ORIGINAL name in the first found item...
                            bSkippedFirst = false;
                            continue;
                        }
                        //
                        var basicTableDesc = row.ARTdescription;
                        // Counting restarts at 1 for each row: with three rows named Orders, the
                        // second becomes Orders_1, and the third finds Orders_1 taken and becomes
                        // Orders_2.
                        int tryCount = 1;
                        int maxGenTries = 1000;
                        // Candidates _1 to _999 are tried; a break leaves tryCount below 1000, so
                        // the exception after the loop fires only when every candidate was taken.
                        do {
                            var newProcessedTableDesc_simple_v1 = String.Format("{0}_{1}", basicTableDesc, tryCount);
                            var isTableDescTaken = IsTableDescTaken(dtTablesViews, newProcessedTableDesc_simple_v1);
                            if (!isTableDescTaken) {
                                row.ARTdescription = newProcessedTableDesc_simple_v1;
                                onRenameTableDescriptionDel(row.owner, row.name, newProcessedTableDesc_simple_v1, savedDictName);
                                break;
                            }
                            //
                            tryCount++;
                        } while (tryCount < maxGenTries);
                        //
                        if (tryCount >= maxGenTries)
                            throw new Exception(String.Format("Max try count reached when trying to rename table '{0}'.", row.ARTdescription));
                        //

                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any row of the table, renamed or not, already carries this
        /// description.
        /// </summary>
        private static bool IsTableDescTaken(dsViewDict.SysTablesViewsDataTable dtTablesViews, string tableDesc)
        {
            var filter = String.Format("{0}='{1}'", dtTablesViews.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableDesc));
            var bExists = dtTablesViews.Select(filter).Length > 0;
            return bExists;
        }

        #endregion


        /// <summary>
        /// ARTcriteria takes the first non-empty source in this order: ValueSingle, then ValueMin
        /// and ValueMax together, then ValueList; if none applies it keeps its previous value.
        /// ARToperation is recomputed from CriteriaType on every call.
        /// </summary>
        public static void SetArtCriteriaColumns(dsViewDict.ViewCriteriasRow drViewCriteria)
        {
            //A)Calc da coluna "Constraints":
            if (!drViewCriteria.IsValueSingleNull() && drViewCriteria.ValueSingle != String.Empty)
                drViewCriteria.ARTcriteria = drViewCriteria.ValueSingle;
            else
                if (!drViewCriteria.IsValueMinNull() && drViewCriteria.ValueMin != String.Empty && 
                    !drViewCriteria.IsValueMaxNull() && drViewCriteria.ValueMax != String.Empty)
                {
                    // Both bounds must be non-empty; ValueMin 1 and ValueMax 10 display as "1 -
                    // 10".
                    drViewCriteria.ARTcriteria = drViewCriteria.ValueMin + " - " + drViewCriteria.ValueMax;
                }
                else
                    if (!drViewCriteria.IsValueListNull() && drViewCriteria.ValueList != String.Empty)
                    {
                        // ValueList holds the values as an XML string; they are parsed back into a
                        // list and joined for display.
                        List<String> values = XmlManager.XmlStringToValues(drViewCriteria.ValueList);
                        drViewCriteria.ARTcriteria = Utils.ListToStringForDisplay(values);
                    }

            //B)Calc da coluna "Operation":
            drViewCriteria.ARToperation = CEnumToString.ECriteriaTypeToName((ECriteriaType)drViewCriteria.CriteriaType);
        }

        //discarda dics relation masters/diccdps que não consigam ser associadas a relações válidas nas tabelas! (devido a renomes de tabela/coluna, renomes de dicionários na func de upgrade, etc. etc.)
        public static bool IsRelationValid(CRelation dictRelation, dsViewDict.SysTablesViewsDataTable dtTablesViews, dsViewDict.SysColumnsDataTable dtPrimaryColumns, dsViewDict.SysColumnsDataTable dtSecondaryColumns)
        {
            // The relation is valid only when both tables are checked and matched by owner and
            // name, and at least one of its column pairs is selected on both sides; a relation
            // with no details is never valid.
            bool primaryTableExists = dtTablesViews.Select(String.Format("{0}='{1}' AND {2}='{3}' AND {4}=1",
                dtTablesViews.ownerColumn.ColumnName, Common.EscapeValueForSqlQuotes(dictRelation.PrimaryTableSchema),
                dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(dictRelation.PrimaryTableName),
                dtTablesViews.ARTcheckedColumn.ColumnName)).Length > 0;
            //
            bool secondaryTableExists = dtTablesViews.Select(String.Format("{0}='{1}' AND {2}='{3}' AND {4}=1",
                dtTablesViews.ownerColumn.ColumnName, Common.EscapeValueForSqlQuotes(dictRelation.SecondaryTableSchema),
                dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(dictRelation.SecondaryTableName),
                dtTablesViews.ARTcheckedColumn.ColumnName)).Length > 0;
            //
            bool relationExists = false;            
            // Stops at the first valid column pair, so the remaining details are not checked.
            foreach (var details in dictRelation.RelationDetails)
            {
                bool detailsValid = IsRelationDetailsValid(details, dtPrimaryColumns, dtSecondaryColumns);
                if (detailsValid)
                {
                    relationExists = true;
                    break;
                }
            }
            //
            if (primaryTableExists && secondaryTableExists && relationExists)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks one column pair by name: the primary column must be selected in dtPrimaryColumns
        /// and the secondary column in dtSecondaryColumns.
        /// </summary>
        public static bool IsRelationDetailsValid(CRelationDetails details, dsViewDict.SysColumnsDataTable dtPrimaryColumns, dsViewDict.SysColumnsDataTable dtSecondaryColumns)
        {
            bool primaryColumnExists = dtPrimaryColumns.Select(String.Format("{0}='{1}' AND {2}=1",
                dtPrimaryColumns.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(details.PrimaryColumnName),
                dtPrimaryColumns.selectedColumn.ColumnName)).Length > 0; 
            //
             bool secondaryColumnExists = dtSecondaryColumns.Select(String.Format("{0}='{1}' AND {2}=1",
                dtSecondaryColumns.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(details.SecondaryColumnName),
                dtSecondaryColumns.selectedColumn.ColumnName)).Length > 0; 
            //
            if (primaryColumnExists && secondaryColumnExists)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Receives each automatic rename with the table's owner, its name, the new description and
        /// the savedDictName that was passed to ValidateTables.
        /// </summary>
        public delegate void OnRenameTableDescriptionDel(string tableSchema, string tableName, string tableDesc, string savedDictName);
    }
}
