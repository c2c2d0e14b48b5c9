/*
 * Converts a computed-field formula between several forms and renders it as SQL. User text is
 * scanned for known column, variable and complex-function names and split into a list of text
 * items and column items. The same list can be rebuilt from stored name-based XML (<items>/<item>)
 * or from id-based XML (ReportColumn, ComputedField, VarPredefined, VarRuntime and
 * CFComplexFunction elements). From the list, a CFormula prints plain text, name-based XML,
 * id-based XML with the ids it references, and SQL XmlDocuments for each variable output mode.
 * These printed forms are cached in fields and cleared whenever the list is replaced.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Web; // For HttpUtility
using System.Text.RegularExpressions;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2Logic.variables;
using eXPorter2Logic.exportImport;

namespace eXPorter2Logic.sql
{
    public class CFormula
    {
        private List<IFormulaItem> _formulaList;
        /// <summary>
        /// There is one cached SQL document per EVariableOutMode: value, xml, and a third that
        /// holds every other mode (ident). sqlFormula fills each one on first use.
        /// </summary>
        private XmlDocument _sqlFormula_useVarValue = null;
        private XmlDocument _sqlFormula_useVarXml = null;
        private XmlDocument _sqlFormula_useVarIdent = null;
        /// <summary>
        /// Cached name-based XML and plain text; null means the form has not been built yet.
        /// </summary>
        private string _xmlFormula = null;
        private string _formula = null;

        #region CreateFromTextString

        /// <summary>
        /// Collects every name that may appear in a formula for this owner. These are the
        /// HTML-encoded full IDs of all report columns and computed fields, the identifiers of the
        /// owner's user variables and of the system variables, and the upper-cased complex function
        /// names when the current database has any. The text is then parsed against that list.
        /// </summary>
        public static CFormula MakeFromText(string formula, string owner)
        {
            List<string> fullColumnDescList = new List<string>(CReportColumnsManager.reportColumns.dtAllColumns.Count);

            foreach (dsViewReport.ViewReportItemColumnRow drColumn in CReportColumnsManager.reportColumns.dtAllColumns)
            {
                fullColumnDescList.Add(HttpUtility.HtmlEncode(CFormulaItem_Column.GetFullReportItemColumnID(drColumn)));
            }

            List<CVariable> userVars = ManagerVariables.GetUserVariables(owner);
            foreach (CVariable var in userVars)
            {
                fullColumnDescList.Add(var.PrintIdentifier());
            }
            foreach (CVariablePredefined var in ManagerVariables.GetSysVariables())
            {
                fullColumnDescList.Add(var.PrintIdentifier());
            }

            // Complex function names are added only when a current database exists and reports
            // that it has such functions.
            if (Current.anyDB != null && Current.anyDB.HasCFComplexFunctions())
            {
                foreach (string complexFunc in Current.anyDB.GetCFComplexFunctionNames())
                {
                    fullColumnDescList.Add(complexFunc.ToUpper());
                }
            }

            return MakeFromText(formula, owner, fullColumnDescList);
        }

        /// <summary>
        /// Names are sorted longest first so that a name contained in a longer one cannot split it.
        /// The formula is HTML-encoded before matching, every match is wrapped in &lt;item&gt;, and
        /// the result is parsed as name-based XML.
        /// </summary>
        private static CFormula MakeFromText(string formula, string owner, List<string> fullColumnDescList)
        {
            fullColumnDescList.Sort(CompareStringsByLength);
            string[] parts = new string[] { HttpUtility.HtmlEncode(formula) };
            parts = RecursiveFindReportItems(parts, fullColumnDescList, 0);
            string formulaXml = "<items>" + parts[0] + "</items>";
            return MakeFromXml(formulaXml);
        }

        #endregion

        #region CreateFromFormulaVars

        /// <summary>
        /// Adds to varRefSet the name of every word that starts with the predefined or the runtime
        /// variable prefix, with the prefix removed. The second argument to Add is true only for
        /// the runtime prefix, and all other words are ignored.
        /// </summary>
        public static void ExtractVariableNames(CVariableRefSet varRefSet, string formula, VariableImportSettings variableImportSettings, CReportRef reportRef)
        {
            // Words are split on whitespace, round brackets and commas. A variable written directly
            // against an operator keeps that character as its first letter and is not collected.
            string[] words = formula.Split(new char[] { '\r', '\n', '\t', ' ', '(', ')', ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string wordNotTrimmed in words)
            {
                // RemoveEmptyEntries guarantees that every word has a first character, so this
                // index is always valid.
                if (wordNotTrimmed[0] == CVariablePredefined.prefixPredefined)
                {
                    varRefSet.Add(wordNotTrimmed.Substring(1), false, variableImportSettings, reportRef);
                }
                else if (wordNotTrimmed[0] == CVariableRuntime.prefixRuntime)
                {
                    varRefSet.Add(wordNotTrimmed.Substring(1), true, variableImportSettings, reportRef);
                }
            }
        }

        /// <summary>
        /// Expects the &lt;items&gt; wrapper that MakeFromText and GenerateXmlFormula produce.
        /// </summary>
        private static CFormula MakeFromXml(string xmlFormula)
        {
            return new CFormula(ParseXml(xmlFormula));
        }

        /// <summary>
        /// Ids are resolved against the report columns already loaded in CReportColumnsManager.
        /// </summary>
        public static CFormula MakeFromXmlId(string xmlIdFormula)
        {
            return new CFormula(ParseXmlId(xmlIdFormula, null));
        }
        
        /// <summary>
        /// A non-null report table id switches column and computed-field lookups to database reads
        /// through table adapters.
        /// </summary>
        public static CFormula MakeFromXmlId_ForExportReport(string xmlIdFormula, int? idReportTable)
        {
            return new CFormula(ParseXmlId(xmlIdFormula, idReportTable));
        }

        /// <summary>
        /// Splits at every occurrence of value, ignoring case. Regex.Escape makes characters such
        /// as '(' or '.' in names literal. Text without value comes back as one piece, and a match
        /// at either end yields an empty first or last piece.
        /// </summary>
        private static string[] SplitCaseInsensitive(string strToSplit, string value)
        {
            Regex r = new Regex(Regex.Escape(value), RegexOptions.IgnoreCase);
            string[] posts = r.Split(strToSplit);
            return posts;
        }

        /// <summary>
        /// Handles one name per recursion level: each part is split by the name at
        /// fullDescListIndex, the pieces go down for the remaining shorter names, then they are
        /// rejoined with the name in &lt;item&gt; tags between them. Tags are inserted only after
        /// deeper levels return, so shorter names never see inside a tagged name. Example: names
        /// ["ab", "a"] and text "ab+a": splitting gives ["", "+a"], the next level makes
        /// "+&lt;item&gt;a&lt;/item&gt;", and rejoining gives
        /// "&lt;item&gt;ab&lt;/item&gt;+&lt;item&gt;a&lt;/item&gt;". The list needs at least one
        /// name, and parts is rewritten in place.
        /// </summary>
        private static string[] RecursiveFindReportItems(string[] parts, List<string> fullColumnDescList, int fullDescListIndex)
        {
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                string fullDescription = fullColumnDescList[fullDescListIndex];
                string[] newParts = SplitCaseInsensitive(part, fullDescription);
                if (fullDescListIndex + 1 < fullColumnDescList.Count)
                {
                    newParts = RecursiveFindReportItems(newParts, fullColumnDescList, fullDescListIndex + 1);
                }
                // When the pieces are joined again, the text in the tag is the listed name and not
                // the user's casing. Because names are HTML-encoded, "&" inside a name is stored
                // as "&amp;".
                part = String.Empty;
                for (int j = 0; j < newParts.Length; j++)
                {
                    string newPart = newParts[j];
                    part += newPart;
                    // A split into n pieces came from n-1 matches, so a tag goes between pieces
                    // but not after the last one.
                    if (j != newParts.Length - 1)
                    {
                        part += "<item>" + fullDescription + "</item>";
                    }
                }
                parts[i] = part;
            }
            return parts;
        }

        #endregion

        #region CompareStringDescendingByLength
        /// <summary>
        /// Compares the lengths of two strings
        /// </summary>
        /// <returns>
        /// Returns 0 if the strings are the same length,
        /// -1 if string a is longer than string b, or
        /// 1 if the string a is shorter than string b.
        /// </returns>
        private static int CompareStringsByLength(string a, string b)
        {
            return b.Length.CompareTo(a.Length);
        }
        #endregion
        
        /// <summary>
        /// Starts as true and is set to false by GenerateSqlFormula once the formula uses a
        /// computed field or a variable. From then on every getter of this instance regenerates its
        /// result, because no later step sets the flag back to true.
        /// </summary>
        private bool canBufferContents = true;
        public CFormula(List<IFormulaItem> formulaList)
        {
            this.formulaList = formulaList;
            canBufferContents = true;
        }

        #region Properties

        /// <summary>
        /// Replacing the list clears every cached form. Changing items inside the existing list
        /// leaves the caches as they are until ClearBuffer is called.
        /// </summary>
        public List<IFormulaItem> formulaList
        {
            get { return _formulaList; }
            set
            {
                _formulaList = value;
                ClearBuffer();
            }
        }

        public void ClearBuffer()
        {
            _sqlFormula_useVarValue = null;
            _sqlFormula_useVarXml = null;
            _sqlFormula_useVarIdent = null;
            _xmlFormula = null;
            _formula = null;
        }

        /// <summary>
        /// Builds the SQL form for the requested variable mode from the dictionary name, report
        /// items and columns held by the managers. Each mode keeps its own cache because variables
        /// render differently in each. The cached document instance itself is returned, so a caller
        /// that edits it changes what later callers get.
        /// </summary>
        public XmlDocument sqlFormula(SqlSubstConf sqlSubstConf)
        {
            if (sqlSubstConf.variableOutMode == EVariableOutMode.value)
            {
                if (_sqlFormula_useVarValue == null || !canBufferContents)
                {
                    _sqlFormula_useVarValue = GenerateSqlFormula(DesignerParamsManager.dictName, CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns.dtAllColumns, sqlSubstConf);
                }
                return _sqlFormula_useVarValue;
            }
            else if (sqlSubstConf.variableOutMode == EVariableOutMode.xml)
            {
                if (_sqlFormula_useVarXml == null || !canBufferContents)
                {
                    _sqlFormula_useVarXml = GenerateSqlFormula(DesignerParamsManager.dictName, CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns.dtAllColumns, sqlSubstConf);
                }
                return _sqlFormula_useVarXml;
            }
            else
            {
                // Any mode other than value and xml, that is ident, uses this third cache.
                if (_sqlFormula_useVarIdent == null || !canBufferContents)
                {
                    _sqlFormula_useVarIdent = GenerateSqlFormula(DesignerParamsManager.dictName, CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns.dtAllColumns, sqlSubstConf);
                }
                return _sqlFormula_useVarIdent;
            }
        }

        /// <summary>
        /// Name-based XML joined from each item's PrintXml; this is the form that ParseXml reads
        /// back.
        /// </summary>
        public string xmlFormula
        {
            get
            {
                if (_xmlFormula == null || !canBufferContents)
                {
                    _xmlFormula = GenerateXmlFormula();
                }
                return _xmlFormula;
            }
        }

        /// <summary>
        /// Plain text: each item's Print joined in list order.
        /// </summary>
        public string formula
        {
            get
            {
                if (_formula == null || !canBufferContents)
                {
                    _formula = GenerateFormula();
                }
                return _formula;
            }
        }
        #endregion

        /// <summary>
        /// Emits the items in list order as children of &lt;root&gt;. Text becomes text nodes; view
        /// columns become their full SQL column; dictionary-table columns become SQL between
        /// DictColumnStart and DictColumnEnd markers that carry the dictionary column id. Computed
        /// fields become their own SQL in brackets, variables their value, XML or identifier, and
        /// complex functions a CFComplexFunction element. A column item is tried as table column,
        /// FUN(name), variable, then complex function; if none matches, nothing is added.
        /// </summary>
        private XmlDocument GenerateSqlFormula(string dictName, dsViewReport.ViewReportItemDataTable dtReportItems, dsViewReport.ViewReportItemColumnDataTable dtAllColumns, SqlSubstConf sqlSubstConf)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("root");
            xmlDoc.AppendChild(rootNode);
            XmlNode root = xmlDoc.DocumentElement;

            ds1.DictTableDataTable dtDictTables = CManagerDictTables.GetTables(dictName);

            foreach (IFormulaItem item in formulaList)
            {
                if (item is CFormulaItem_Column)
                {
                    CFormulaItem_Column colItem = (CFormulaItem_Column)item;
                    string colIdentifier = colItem.fullColumnID;
                    string reportItemDescription;
                    string columnDescription;
                    EVariableType? variableType;
                    bool isSystem;
                    if (CFormulaItem_Column.ParseFullColumnIDAsColumn(colIdentifier, out reportItemDescription, out columnDescription))
                    {
                        // The description is escaped for the DataTable.Select filter so that a
                        // quote in it cannot end the string literal.
                        dsViewReport.ViewReportItemRow[] dataRows = (dsViewReport.ViewReportItemRow[])dtReportItems.Select(string.Format("{0}='{1}'",
                                                                                        dtReportItems.DescriptionColumn.ColumnName,
                                                                                            Common.EscapeValueForSqlQuotes(reportItemDescription)));
                        
                        // Exactly one report item must match; zero or several matches throw.
                        if (dataRows.Length == 1)
                        {
                            dsViewReport.ViewReportItemRow dataRow = dataRows[0];
                            dsViewReport.ViewReportItemColumnRow drColumn = CReportColumns.GetColumn(reportItemDescription, columnDescription, dtAllColumns);
                            if (dataRow.IsView)
                            {
                                root.AppendChild(xmlDoc.CreateTextNode(Current.anyDB.Sql.SqlFullColumn(reportItemDescription, drColumn.Name)));
                            }
                            else
                            {
                                // Non-view items are resolved through the dictionary: first the
                                // table by the item's IDItem, then the column whose description
                                // equals the report column's Name. The SQL uses the dictionary
                                // column's own Name.
                                ds1.DictTableRow drTable = ReportXmlBuilder.GetDictTable(dtDictTables, dataRow.IDItem);
                                ds1.DictColumnDataTable dtDictColumns = CManagerDictColumns.GetColumns(dictName, drTable.TableSchema, drTable.TableName);
                                ds1.DictColumnRow drDictColumn = ReportXmlBuilder.GetDictColumn(dtDictColumns, dtDictColumns.DescriptionColumn, drColumn.Name);
                                string startRow = string.Format("<DictColumnStart id=\"{0}\" />", drDictColumn.IDDictColumn);
                                XmlManager.AddOutputToXmlDoc(startRow, root, xmlDoc, false);
                                string colCode = Current.anyDB.Sql.SqlFullColumn(reportItemDescription, drDictColumn.Name);
                                root.AppendChild(xmlDoc.CreateTextNode(colCode));
                                string endRow = string.Format("<DictColumnEnd id=\"{0}\" />", drDictColumn.IDDictColumn);
                                XmlManager.AddOutputToXmlDoc(endRow, root, xmlDoc, false);
                            }
                        }
                        else
                        {
                            throw new Exception("For FormulaItem being DictColumn multiple ReportItems returned.");
                        }
                    }
                    else if (CFormulaItem_Column.ParseFullColumnIDAsComputedFieldName(colIdentifier, out columnDescription))
                    {
                        // Looks up the computed field by name, only among columns flagged
                        // IsComputedField.
                        dsViewReport.ViewReportItemColumnRow[] dataRows = (dsViewReport.ViewReportItemColumnRow[])dtAllColumns.Select(string.Format("{0}='{1}' AND {2}=1",
                                                                                            dtAllColumns.NameColumn.ColumnName,
                                                                                                Common.EscapeValueForSqlQuotes(columnDescription),
                                                                                            dtAllColumns.IsComputedFieldColumn.ColumnName));
                        if (dataRows.Length == 1)
                        {
                            dsViewReport.ViewReportItemColumnRow dataRow = dataRows[0];
                            root.AppendChild(xmlDoc.CreateTextNode("("));
                            // Recursion: the referenced formula is rendered with the same settings
                            // and its XML is placed between the brackets.
                            XmlDocument xmlFormula = CFormulaManager.GetFormula(dataRow.Name).sqlFormula(sqlSubstConf);
                            XmlManager.AddOutputToXmlDoc(xmlFormula.OuterXml, root, xmlDoc, false);
                            root.AppendChild(xmlDoc.CreateTextNode(")"));
                            // The nested formula can change on its own, so this instance stops
                            // using its caches.
                            canBufferContents = false;
                        }
                        else
                        {
                            throw new Exception("For FormulaItem being Computed Field multiple Columns returned.");
                        }
                    }
                    else if (CFormulaItem_Column.ParseFullColumnIDAsVariable(colIdentifier, out columnDescription, out variableType, out isSystem))
                    {
                        CVariable variable;
                        // '$' identifiers are looked up by name alone. '@' and '#' identifiers are
                        // looked up by name, type and the report owner from DesignerParamsManager.
                        if (isSystem)
                        {
                            variable = ManagerVariables.GetSystemVariableByName(columnDescription);
                        }
                        else
                        {
                            variable = ManagerVariables.GetVariableByNameAndOwner(columnDescription, variableType.Value, DesignerParamsManager.reportOwner);
                        }

                        string varValue = null;
                        // In xml mode, runtime and predefined variables use their _forCF rendering
                        // wrapped in <root>. Any other variable leaves varValue null and takes the
                        // general path below.
                        if (sqlSubstConf.variableOutMode == EVariableOutMode.xml)
                        {
                            CVariableRuntime varRuntime = variable as CVariableRuntime;
                            if (varRuntime != null)
                            {
                                varValue = string.Format("<root>{0}</root>", varRuntime.ToSqlSingleValue_forCF());
                            }
                            else
                            {
                                CVariablePredefined varPredefined = variable as CVariablePredefined;
                                if (varPredefined != null)
                                {
                                    varValue = string.Format("<root>{0}</root>", varPredefined.ToSqlSingleValue_forCF());
                                }
                            }
                        }

                        // The value and ident modes make the same call here; they differ only
                        // through the sqlSubstConf passed to ToSqlSingleValue.
                        if (varValue == null)
                        {
                            if (sqlSubstConf.variableOutMode == EVariableOutMode.value)
                            {
                                varValue = variable.ToSqlSingleValue(sqlSubstConf, true, null);
                            }
                            else if (sqlSubstConf.variableOutMode == EVariableOutMode.ident)
                            {
                                varValue = variable.ToSqlSingleValue(sqlSubstConf, true, null);
                            }
                            else
                            {
                                varValue = string.Format("<root>{0}</root>", variable.ToSqlSingleValue(sqlSubstConf, true, null));
                            }
                        }
                        // Passed as false only in xml mode, where varValue is already a
                        // <root>-wrapped fragment; in every other mode it is true.
                        bool needChangeOnError = sqlSubstConf.variableOutMode != EVariableOutMode.xml;
                        XmlManager.AddOutputToXmlDoc(varValue, root, xmlDoc, needChangeOnError);
                        // A variable's value can differ between calls, so this instance stops
                        // using its caches.
                        canBufferContents = false;
                    }
                    else if (CFormulaItem_Column.ParseFullColumnIDAsCFComplexFunction(colIdentifier))
                    {
                        // The item text itself is the function name.
                        string cfName = colIdentifier;
                        string cfItem = string.Format("<CFComplexFunction name=\"{0}\" />", cfName);
                        XmlManager.AddOutputToXmlDoc(cfItem, root, xmlDoc, false);
                    }
                }
                else
                {
                    // Every item that is not a column item is cast to CFormulaItem_Text, so any
                    // other IFormulaItem throws InvalidCastException here.
                    root.AppendChild(xmlDoc.CreateTextNode(((CFormulaItem_Text)item).text));
                }
            }
            return xmlDoc;
        }

        /// <summary>
        /// Text nodes become text items and each &lt;item&gt; element becomes a column item. Other
        /// elements, such as the &lt;items&gt; wrapper, add nothing. With XmlResolver set to null,
        /// no external resources are fetched while reading.
        /// </summary>
        private static List<IFormulaItem> ParseXml(string xmlString)
        {
            XmlTextReader xmlReader = new XmlTextReader(new System.IO.StringReader(xmlString));
            xmlReader.XmlResolver = null;
            List<IFormulaItem> list = new List<IFormulaItem>();
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == XmlNodeType.Text)
                {
                    // ReadString consumes the text and leaves the reader on the next node. The
                    // check below is a separate if rather than an else, so it can handle an <item>
                    // that follows right after the text; with else, the next Read would skip that
                    // element.
                    list.Add(new CFormulaItem_Text(xmlReader.ReadString()));
                }
                if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.LocalName.Equals("item"))
                {
                    // On an element, ReadString returns its text content and leaves the reader on
                    // the end tag.
                    list.Add(new CFormulaItem_Column(xmlReader.ReadString()));
                }
            }
            return list;
        }

        /// <summary>
        /// Rebuilds items by resolving each id to the full identifier a column item holds. A null
        /// idReportTable means loaded data is used; a non-null one means database reads. Unknown
        /// elements are ignored, and a missing or non-numeric id attribute makes int.Parse throw.
        /// </summary>
        private static List<IFormulaItem> ParseXmlId(string xmlIdString, int? idReportTable)
        {
            XmlTextReader xmlReader = new XmlTextReader(new System.IO.StringReader(xmlIdString));
            xmlReader.XmlResolver = null;
            List<IFormulaItem> list = new List<IFormulaItem>();
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == XmlNodeType.Text)
                {
                    list.Add(new CFormulaItem_Text(xmlReader.ReadString()));
                }
                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    if (xmlReader.LocalName.Equals("ReportColumn"))
                    {
                        int idReportColumn = int.Parse(xmlReader.GetAttribute("id"));
                        string fullColumnDesc = GetFullReportColumnID(idReportColumn, idReportTable);
                        list.Add(new CFormulaItem_Column(fullColumnDesc));
                    }
                    else if (xmlReader.LocalName.Equals("ComputedField"))
                    {
                        int idComputedField = int.Parse(xmlReader.GetAttribute("id"));
                        string fullCFDesc = GetFullCFID(idComputedField, idReportTable != null);
                        list.Add(new CFormulaItem_Column(fullCFDesc));
                    }
                    else if (xmlReader.LocalName.Equals("VarPredefined"))
                    {
                        int idVarPredefined = int.Parse(xmlReader.GetAttribute("id"));
                        CVariablePredefined var = ManagerVariables.GetPredefinedVar(idVarPredefined);
                        string fullVarDesc = var.PrintIdentifier();
                        list.Add(new CFormulaItem_Column(fullVarDesc));
                    }
                    else if (xmlReader.LocalName.Equals("VarRuntime"))
                    {
                        int idVarRuntime = int.Parse(xmlReader.GetAttribute("id"));
                        CVariableRuntime var = ManagerVariables.GetRuntimeVar(idVarRuntime);
                        string fullVarDesc = var.PrintIdentifier();
                        list.Add(new CFormulaItem_Column(fullVarDesc));
                    }
                    else if (xmlReader.LocalName.Equals("CFComplexFunction"))
                    {
                        // Complex functions are stored by name, so no lookup is needed.
                        string nameComplexCFFunc = xmlReader.GetAttribute("name");
                        list.Add(new CFormulaItem_Column(nameComplexCFFunc));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns FUN(name) for a computed field id. The name is read from the ComputedField table
        /// when exporting and from the loaded report columns otherwise; the database path expects
        /// at least one row.
        /// </summary>
        private static string GetFullCFID(int idComputedField, bool forReportExport)
        {
            string cfName;
            if (forReportExport)
            {
                using (ComputedFieldTableAdapter adp = AdapterManager.Create<ComputedFieldTableAdapter>())
                {
                    cfName = adp.GetDataByIDComputedField(idComputedField)[0].Name;
                }
            }
            else
            {
                dsViewReport.ViewReportItemColumnRow dr = CReportColumnsManager.reportColumns.GetComputedFieldById(idComputedField);
                cfName = dr.Name;
            }
            string colDesc = CFormulaItem_Column.GetFullComputedFieldID(cfName);
            return colDesc;
        }


        /// <summary>
        /// Returns FUN(name) for a computed field, and otherwise the SqlColumn form of the table
        /// and column descriptions, read from the database when exporting and from loaded columns
        /// otherwise.
        /// </summary>
        private static string GetFullReportColumnID(int idReportColumn, int? idReportTable)
        {
            bool isCF;
            string cfName, tableDesc, colDesc;

            bool forReportExport = idReportTable != null;
            if (forReportExport)
            {
                GetColumnDetails_ForReportExport(idReportColumn, idReportTable.Value, out isCF, out cfName, out tableDesc, out colDesc);
            }
            else
            {
                dsViewReport.ViewReportItemColumnRow[] dataRows = (dsViewReport.ViewReportItemColumnRow[])CReportColumnsManager.reportColumns.dtAllColumns.Select(string.Format("{0}={1}", CReportColumnsManager.reportColumns.dtAllColumns.IDReportColumnColumn.ColumnName, idReportColumn));
                // The id must exist in dtAllColumns; an empty result makes this index throw.
                dsViewReport.ViewReportItemColumnRow dataRow = dataRows[0];
                isCF = dataRow.IsComputedField;
                cfName = isCF ? dataRow.Name : null;
                tableDesc = isCF ? null : dataRow.TableDescription;
                colDesc = isCF ? null : dataRow.Description;
            }
            string columnID = CFormulaItem_Column.GetFullReportItemColumnID(isCF, cfName, tableDesc, colDesc);
            
            return columnID;
        }

        /// <summary>
        /// A non-null IDComputedField marks the column as a computed field, whose name then comes
        /// from the ComputedField table. Otherwise the table and column descriptions are resolved
        /// through the report.
        /// </summary>
        private static void GetColumnDetails_ForReportExport(int idReportColumn, int idReportTable, out bool isCF, out string cfName, out string tableDesc, out string colDesc)
        {
            ds1.ReportColumnRow drColumn;
            using (ReportColumnTableAdapter adp = AdapterManager.Create<ReportColumnTableAdapter>())
            {
                drColumn = adp.GetDataByIDReportColumn(idReportColumn)[0];
            }

            isCF = !drColumn.IsIDComputedFieldNull();
            if (isCF)
            {
                tableDesc = null;
                colDesc = null;
                using (ComputedFieldTableAdapter adp = AdapterManager.Create<ComputedFieldTableAdapter>())
                {
                    cfName = adp.GetDataByIDComputedField(drColumn.IDComputedField)[0].Name;
                }
            }
            else
            {
                GetReportColumnDetails_ForReportExport(drColumn, idReportTable, out cfName, out tableDesc, out colDesc);
            }
        }

        /// <summary>
        /// Finds the report behind idReportTable. It takes the dictionary and source name from the
        /// report's EP info or, failing that, its view info. It then loads those report items to
        /// find the table description for the column's own IDReportTable, and throws when neither
        /// info row exists.
        /// </summary>
        private static void GetReportColumnDetails_ForReportExport(ds1.ReportColumnRow drColumn, int idReportTable, out string cfName, out string tableDesc, out string colDesc)
        {
            int idReport;
            using (ReportTableTableAdapter adp = AdapterManager.Create<ReportTableTableAdapter>())
            {
                idReport = adp.GetDataByIDReportTable(idReportTable)[0].IDReport;
            }

            dsViewReport.ViewReportItemDataTable dtReportItems_FORCF;
            string dictName = null;
            string epName = null;
            string viewName = null;

            using (eXPorter2DataSets.dsViewReportTableAdapters.EPInfoTableAdapter adp = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.EPInfoTableAdapter>())
            {
                dsViewReport.EPInfoDataTable dtEPInfo = adp.GetDataByEPIDReport(idReport);
                if (dtEPInfo.Count > 0)
                {
                    dictName = dtEPInfo[0].DictName;
                    epName = dtEPInfo[0].EPName;
                }
            }
            // View info is read only when no EP info row was found, so EP info wins when both
            // exist.
            if (dictName == null)
            {
                using (eXPorter2DataSets.dsViewReportTableAdapters.ViewInfoTableAdapter adp = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewInfoTableAdapter>())
                {
                    dsViewReport.ViewInfoDataTable dtViewInfo = adp.GetDataByViewIDReport(idReport);
                    if (dtViewInfo.Count > 0)
                    {
                        dictName = dtViewInfo[0].DictName;
                        viewName = dtViewInfo[0].ViewName;
                    }
                }
            }

            if (dictName != null)
            {
                if (epName != null)
                {
                    // Copy gives a separate table, so SetReportTablesDescriptions below changes
                    // only this copy and not the table CManagerReportItems returned.
                    dtReportItems_FORCF = (dsViewReport.ViewReportItemDataTable)CManagerReportItems.GetEPItems(epName, dictName).Copy();
                }
                else
                {
                    dtReportItems_FORCF = (dsViewReport.ViewReportItemDataTable)CManagerReportItems.GetViewItems(viewName, dictName).Copy();
                }
            }
            else
            {
                throw new Exception("IDReport not found while exporting Computed Field.");
            }

            DesignerManager.SetReportTablesDescriptions(dtReportItems_FORCF);

            cfName = null;
            colDesc = drColumn.Description;
            // The first report item whose IDReportTable equals the column's supplies tableDesc; if
            // there is none, [0] throws.
            tableDesc = ((dsViewReport.ViewReportItemRow)dtReportItems_FORCF.Select(string.Format("{0}={1}", dtReportItems_FORCF.IDReportTableColumn.ColumnName, drColumn.IDReportTable))[0]).Description;
        }

        private string GenerateXmlFormula()
        {
            StringBuilder outStr = new StringBuilder("<items>");
            foreach (IFormulaItem item in formulaList)
            {
                outStr.Append(item.PrintXml());
            }
            outStr.Append("</items>");
            return outStr.ToString();
        }

        /// <summary>
        /// Renders id-based XML for saving or export. Each item maps names to ids through the
        /// dictionaries: table description to report table id, then, per table, column description
        /// to report column id, and computed field name to id; user variables use newOwner. The
        /// returned CXmlIdFormula also carries the distinct ids of each kind and the distinct
        /// complex function names, in first-appearance order.
        /// </summary>
        public CXmlIdFormula GetXmlIdFormula(Dictionary<string, int> dictIdReportTables,
                                                Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns,
                                                Dictionary<string, int> dictComputedFieldIDs,
                                                string newOwner)
        {
            List<int> idsComputedField = new List<int>();
            List<int> idsReportColumn = new List<int>();
            List<int> idsVarPredefined = new List<int>();
            List<int> idsVarRuntime = new List<int>();
            List<string> cfComplexNames = new List<string>();

            StringBuilder outStr = new StringBuilder("<items>");
            foreach (IFormulaItem item in formulaList)
            {
                CXmlId idItem = item.PrintXmlId(dictIdReportTables, dictAllIDReportColumns, dictComputedFieldIDs, newOwner);

                outStr.Append(idItem.xml);

                // Text items have no idType and add only their XML.
                if (idItem.idType != null)
                {
                    if (idItem.idType == CXmlId.EIDType.computedField)
                    {
                        // IndexOf keeps each id once, so a column used twice in a formula is
                        // listed once.
                        if (idsComputedField.IndexOf(idItem.id.Value) < 0)
                        {
                            idsComputedField.Add(idItem.id.Value);
                        }
                    }
                    else if (idItem.idType == CXmlId.EIDType.reportColumn)
                    {
                        if (idsReportColumn.IndexOf(idItem.id.Value) < 0)
                        {
                            idsReportColumn.Add(idItem.id.Value);
                        }
                    }
                    if (idItem.idType == CXmlId.EIDType.varPredefined)
                    {
                        if (idsVarPredefined.IndexOf(idItem.id.Value) < 0)
                        {
                            idsVarPredefined.Add(idItem.id.Value);
                        }
                    }
                    if (idItem.idType == CXmlId.EIDType.varRuntime)
                    {
                        if (idsVarRuntime.IndexOf(idItem.id.Value) < 0)
                        {
                            idsVarRuntime.Add(idItem.id.Value);
                        }
                    }
                    else if (idItem.idType == CXmlId.EIDType.cfComplexName)
                    {
                        if (!Utils.ListOfStringContains(cfComplexNames, idItem.name))
                        {
                            cfComplexNames.Add(idItem.name);
                        }
                    }
                }
            }
            outStr.Append("</items>");

            return new CXmlIdFormula(outStr.ToString(), idsComputedField, idsReportColumn, idsVarPredefined, idsVarRuntime, cfComplexNames);
        }

        /// <summary>
        /// Items are joined with nothing between them, so any spacing comes only from the text
        /// items.
        /// </summary>
        private string GenerateFormula()
        {
            StringBuilder outStr = new StringBuilder();
            foreach (IFormulaItem item in formulaList)
            {
                outStr.Append(item.Print());
            }
            return outStr.ToString();
        }
    }

    /// <summary>
    /// Result of IFormulaItem.PrintXmlId: the id-based XML fragment plus either a numeric id or a
    /// name, along with the kind of reference. The one-argument constructor leaves id, name and
    /// idType null, which is how plain text is marked.
    /// </summary>
    public class CXmlId
    {
        public string xml;
        public string name;
        public int? id = null;
        public EIDType? idType = null;

        public CXmlId(string xml)
        {
            this.xml = xml;
        }

        public CXmlId(string xml, int id, EIDType idType)
        {
            this.xml = xml;
            this.id = id;
            this.idType = idType;
        }

        public CXmlId(string xml, string name, EIDType idType)
        {
            this.xml = xml;
            this.name = name;
            this.idType = idType;
        }

        public enum EIDType
        {
            computedField,
            reportColumn,
            varPredefined,
            varRuntime,
            cfComplexName,
        }
    }
}
