/*
 * Resolves report variables from stored rows and turns them into runtime or predefined variable
 * objects, then finds which variable ids a report's XML queries, user query and computed-field
 * formulas refer to. VarReplacer substitutes SQL text for the variable tags embedded in a query.
 * CQueryVariableIdSwitcher rewrites one variable id to another inside those same tags. Both the
 * replacer and the switcher depend on the two shared regular expressions, so a tag only counts as
 * a variable reference if it has the exact attribute order those patterns expect. GetColumns and
 * GetAllEPVariables read and set the shared Current.anyDB driver state.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic.sql;
using eXPorter2DataAccess;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using eXPorter2Worker;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using dsViewReportTableAdapters = eXPorter2DataSets.dsViewReportTableAdapters;

namespace eXPorter2Logic
{
    public partial class CVariableManager
    {
        #region ParseVarRuntime

        /// <summary>
        /// Uses the row's own Name as the variable name, so it is equivalent to calling the
        /// two-argument overload with drVarRuntime.Name.
        /// </summary>
        public static CVariableRuntime ParseVarRuntime(ds1.VarRuntimeRow drVarRuntime)
        {
			return ParseVarRuntime(drVarRuntime, drVarRuntime.Name);
        }

        /// <summary>
        /// Builds one of two runtime variable kinds from the row. When ValueList is null, it builds
        /// a dictionary-backed variable whose metadata comes from GetColumns. Otherwise it builds a
        /// variable holding the fixed values parsed from the ValueList XML. The name argument
        /// overrides the row's Name.
        /// </summary>
        public static CVariableRuntime ParseVarRuntime(ds1.VarRuntimeRow drVarRuntime, string name)
        {
            // A null ValueList is what selects the dictionary kind. Under that kind,
            // IDDictColumn_value must reference an existing dictionary column, or GetColumns
            // throws.
            if (drVarRuntime.IsValueListNull())
            {
                string dictName, schemaName, tableName, tableDesc, columnNameForDesc, columnDescForDesc;
                string columnNameForValue, columnDescForValue;
                EColumnType? descColumnType;

                int IDDictColumn_value = drVarRuntime.IDDictColumn_value;
                // The description column is optional. A null here makes GetColumns leave the
                // description name, label and type null.
                int? IDDictColumn_desc = drVarRuntime.IsIDDictColumn_descNull() ? default(int?) : drVarRuntime.IDDictColumn_desc;
                GetColumns(IDDictColumn_value, IDDictColumn_desc, out dictName, out schemaName, out tableName, out tableDesc, out columnNameForValue, out columnDescForValue, out columnNameForDesc, out columnDescForDesc, out descColumnType);

				// Only the dictionary name, schema, table description and the two column
				// descriptions are passed on. The column type comes from the row itself, not from
				// the dictionary metadata.
				return new CVariableRuntime_Dict(name, drVarRuntime.OwnerName, drVarRuntime.Description,
					(EColumnType)drVarRuntime.ColumnType,
					descColumnType, //descColumnType
					dictName, schemaName, tableDesc,
					columnDescForValue,
					columnDescForDesc,
                    drVarRuntime.IDVarRuntime);
            }
            else
            {
                // The XML is decoded into a list and copied into an array for the constructor.
                var valuesList = XmlManager.XmlStringToValues(drVarRuntime.ValueList);
				return new CVariableRuntime_Values(name, drVarRuntime.OwnerName, drVarRuntime.Description, (EColumnType)drVarRuntime.ColumnType, valuesList.ToArray(),
                    drVarRuntime.IDVarRuntime);
            }
        }
        #endregion

        /// <summary>
        /// Linear search over the owner's user variables that returns the first one whose
        /// PrintIdentifier equals nameUpper exactly. The comparison is ordinal and case-sensitive,
        /// so the caller must pass the identifier in the same form PrintIdentifier produces. It
        /// returns null when nothing matches.
        /// </summary>
        public static CVariable GetVariableByNameUpper_user(string nameUpper, string owner)
        {
            List<CVariable> userVariables = ManagerVariables.GetUserVariables(owner);
            foreach (CVariable var in userVariables)
            {
                if (var.PrintIdentifier() == nameUpper)
                {
                    return var;
                }
            }
            return null;
        }

		/// <summary>
		/// Looks up the dictionary metadata for a value column and an optional description column.
		/// The value column row supplies IDDictTable, which is then used to read the table row for
		/// the dictionary, schema, table name and description. Every out parameter is assigned or
		/// an exception is thrown. A missing value column, description column or table each throws
		/// with its id in the message.
		/// </summary>
		public static void GetColumns(int IDDictColumn_value, int? IDDictColumn_desc,
			out string dictName, out string schemaName, out string tableName, out string tableDesc,
			out string columnNameForValue, out string columnDescForValue,
			out string columnNameForDesc, out string columnDescForDesc,
			out EColumnType? descColumnType)
		{
			#region anyDB
			// GetColumnType below is called on Current.anyDB. When no driver is set yet, the
			// driver is found through the dictionary that owns the value column and stored in the
			// shared Current.anyDB for later callers.
			if (Current.anyDB == null)
			{
				string driverName; using (DictionaryTableAdapter a = AdapterManager.Create<DictionaryTableAdapter>()) { ds1.DictionaryDataTable dt = a.GetDataByIDDictColumn(IDDictColumn_value); if (dt.Count > 0) driverName = dt[0].DriverName; else throw new Exception("Dictionary not found while getting values for a Runtime Variable."); }; Current.anyDB = DriverManager.Instance.GetDriverByName(driverName).anyDB;
			}
			#endregion



			int IDDictTable;

			// The value column must be read first, because its IDDictTable is needed for the table
			// lookup after this block.
			using (DictColumnTableAdapter dictColumnAdapter = AdapterManager.Create<DictColumnTableAdapter>())
			{
				ds1.DictColumnDataTable dt = dictColumnAdapter.GetDataByIdColumn(IDDictColumn_value);
				if (dt.Count > 0)
				{
					ds1.DictColumnRow r = dt[0];
					columnDescForValue = r.Description;
					columnNameForValue = r.Name;
					IDDictTable = r.IDDictTable;
				}
				else
					throw new Exception(string.Format("The Dictionary Column (id={0}) for values doesn't exist.", IDDictColumn_value));

				// Only the description column's data type and MaxLength are converted to an
				// EColumnType. The value column's type is not computed here.
				if (IDDictColumn_desc != null)
				{
					ds1.DictColumnDataTable dt2 = dictColumnAdapter.GetDataByIdColumn(IDDictColumn_desc.Value);
					if (dt2.Count > 0)
					{
						ds1.DictColumnRow r = dt2[0];
						columnDescForDesc = r.Description;
						columnNameForDesc = r.Name;
						int? maxWidth = r.IsMaxLengthNull() ? default(int?) : r.MaxLength;

						// A null MaxLength is passed on as a null width rather than as zero.
						descColumnType = Current.anyDB.GetColumnType(r.DataType, maxWidth);
					}
					else
						throw new Exception(string.Format("The Dictionary Column (id={0}) for descriptions doesn't exist.", IDDictColumn_desc.Value));
				}
				else
				{ //desc was not selected
					columnDescForDesc = null;
					columnNameForDesc = null;
					descColumnType = null;
				}
			}

			// Runs after the column lookup because IDDictTable is only known once the value column
			// row has been read.
			using (DictTableTableAdapter dictTableAdapter = AdapterManager.Create<DictTableTableAdapter>())
			{
				ds1.DictTableDataTable dt = dictTableAdapter.GetDataByIDDictTable(IDDictTable);
				if (dt.Count > 0)
				{
					ds1.DictTableRow r = dt[0];
					tableName = r.TableName;
					tableDesc = r.Description;
					schemaName = r.TableSchema;
					dictName = r.DictName;
				}
				else
					throw new Exception(string.Format("The Dictionary Table (id={0}) doesn't exist.", IDDictTable));

			}
		}

        /// <summary>
        /// Clears the user and view variable managers in that order. Any exception is caught and
        /// dropped, so a failure in the user clear also skips the view clear.
        /// </summary>
        public static void ClearAll()
        {
            try
            {
                CVariableManager_User.ClearAll();
                CVariableManager_View.ClearAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every stored criterion that references the variable. It removes the session-held
        /// criteria, deletes the database rows by runtime or predefined id, then drops each
        /// affected report's cached criterion. The predefined flag chooses which id column is used
        /// at every step.
        /// </summary>
        public static void ClearVariableCriterias(int idVariable, string variableName, bool predefined)
        {
            // The list of reports that use the variable is read before any deletion, so it can
            // drive the per-report cache cleanup afterwards.
            dsViewReport.ReportsByVariableDataTable dtReports;
            using (dsViewReportTableAdapters.ReportsByVariableTableAdapter a = AdapterManager.Create<dsViewReportTableAdapters.ReportsByVariableTableAdapter>())
            {
                if (predefined)
                    dtReports = a.GetDataByIDVarPredefined(idVariable);
                else
                    dtReports = a.GetDataByIDVarRuntime(idVariable);
            }


            //Clear var criterias almacenados en variable global de sesión
            ReportCriteriaManager.RemoveCriteriasWithVariable(variableName, predefined);

            // When no report references the variable, only the session criteria are cleared.
            if (dtReports.Count > 0)
            {
                using (ReportCriteriaTableAdapter a = AdapterManager.Create<ReportCriteriaTableAdapter>())
                {
                    //eliminar filas var criterias
                    if (predefined)
                        a.DeleteByIDVarPredefined(idVariable);
                    else
                        a.DeleteByIDVarRuntime(idVariable);
                }

                //limpiar cache
                foreach (dsViewReport.ReportsByVariableRow r in dtReports)
                {
                    // The same idVariable and predefined flag are used for each report, so only
                    // that variable's criterion is removed from each report's cache.
                    ReportOperations.RemoveReportCriteria(r.IDReport, idVariable, predefined);
                }
            }

        }

        #region for runVarReferenceExtractor

        /// <summary>
        /// Returns only the owner from GetEPDetails. The result is null when the report is not in
        /// the EP list or has a null owner.
        /// </summary>
        public static string GetEPOwner(int idReport)
        {
            string owner, epName, dictName;
            GetEPDetails(idReport, out owner, out epName, out dictName);
            return owner;
        }

        /// <summary>
        /// Filters the full EP list with a DataTable.Select expression such as "IDReport=15", using
        /// the real column name from the table. It returns true and fills all three outputs only
        /// when a row exists and its Owner is not null. Otherwise all outputs are null and it
        /// returns false.
        /// </summary>
        public static bool GetEPDetails(int idReport, out string owner, out string epName, out string dictName)
        {
            dsViewReport.ViewEPListDataTable dt = CManagerReport.GetWholeEPList();
            dsViewReport.ViewEPListRow[] dr = (dsViewReport.ViewEPListRow[])dt.Select(dt.IDReportColumn.ColumnName + "=" + idReport);
            // Only the first matching row is read.
            if (dr.Length > 0 && !dr[0].IsOwnerNull())
            {
                owner = dr[0].Owner;
                epName = dr[0].EPName;
                dictName = dr[0].DictName;
                return true;
			}
            else
            {
                owner = null;
                epName = null;
                dictName = null;
                return false;
			}
        }

        /// <summary>
        /// Takes the view's owner from the first ViewInfo row for the report, then scans the
        /// report's computed fields with that owner so that user-scoped variable names resolve
        /// against it.
        /// </summary>
        public static void GetAllViewVariablesFromCF(int idReport, List<int> idRunVars, List<int> idPreVars)
        {
            string owner;
            using (dsViewReportTableAdapters.ViewInfoTableAdapter a = AdapterManager.Create<dsViewReportTableAdapters.ViewInfoTableAdapter>())
            {
                owner = a.GetDataByViewIDReport(idReport)[0].Owner;
            }
            GetAllVariablesFromCF(idReport, owner, idRunVars, idPreVars);
        }

        /// <summary>
        /// Appends to both lists the ids of the variables used in every computed-field formula of
        /// the report, without adding an id that is already present. Each formula is rebuilt
        /// against the report table of the field's first ReportColumn row.
        /// </summary>
        private static void GetAllVariablesFromCF(int idReport, string owner, List<int> idRunVars, List<int> idPreVars)
        {
            ds1.ComputedFieldDataTable dt;
            using (ds1TableAdapters.ComputedFieldTableAdapter computedFieldAdapter = AdapterManager.Create<ds1TableAdapters.ComputedFieldTableAdapter>())
            {
                dt = computedFieldAdapter.GetDataByIDReport(idReport);
            }

            if (dt.Count > 0)
            {
                using (ds1TableAdapters.ReportColumnTableAdapter fieldAdapter = AdapterManager.Create<ds1TableAdapters.ReportColumnTableAdapter>())
                {
                    foreach (ds1.ComputedFieldRow cf in dt)
                    {
                        int idReportTable = fieldAdapter.GetDataByIDComputedField(cf.IDComputedField)[0].IDReportTable;
                        String formula = cf.Formula;
                        CFormula f = CFormula.MakeFromXmlId_ForExportReport(formula, idReportTable);

                        // Runtime ids are deduplicated here. Predefined ids are appended by
                        // FindPredefinedVariablesInUserQuery into the caller's list directly.
                        List<RunVarValueDataItem> idVars = VariableSearch.FindRuntimeVariablesInUserQuery(f, owner);
                        foreach (RunVarValueDataItem idvar in idVars)
                        {
                            if (idRunVars.IndexOf(idvar.IDVarRuntime) < 0)
                                idRunVars.Add(idvar.IDVarRuntime);
                        }

                        VariableSearch.FindPredefinedVariablesInUserQuery(f, idPreVars, owner);
                    }
                }
            }
        }

        /// <summary>
        /// Collects every runtime and predefined variable id an EP uses, from several sources in
        /// this order: its user query when present, the main report query, its computed fields, and
        /// then each auxiliary query. Both lists act as sets, since each collector skips ids
        /// already present.
        /// </summary>
        public static void GetAllEPVariables(int idReport, List<int> idRunVars, List<int> idPreVars)
        {
            string epUserQuery = CManagerReport.GetEPUserQuery(idReport);
            //del epQuery necesitamos también owner y Dict
            string epOwner, epName, epDictName;
            GetEPDetails(idReport, out epOwner, out epName, out epDictName);
            ds1.DictionaryRow dict = CManagerDicts.GetDictionary(epDictName);
            // Sets the shared Current.anyDB to the driver of the EP's dictionary before any query
            // or formula is parsed. This replaces whatever driver was set before.
            Current.anyDB = eXPorter2Worker.DriverManager.Instance.GetDriverByName(dict.DriverName).anyDB;

            if (epUserQuery != null)
            {
                GetRuntimeVariablesFromUserQuery(idRunVars, epUserQuery, epOwner);
                GetPredefinedVariablesFromUserQuery(idPreVars, epUserQuery, epOwner);
            }

            //por cada tabla en la consulta epQuery
            string mainQuery;
            List<string> auxQueries;
            // The true argument requests the EP form of the report query. mainQuery and every
            // entry of auxQueries are XML that the ReportQuery collectors load.
            CManagerReport.GetReportQuery(idReport, true, out mainQuery, out auxQueries);

            GetRuntimeVariablesFromReportQuery(idRunVars, mainQuery);
            GetPredefinedVariablesFromReportQuery(idPreVars, mainQuery);
            GetAllVariablesFromCF(idReport, epOwner, idRunVars, idPreVars); //Compute Fields			

            if (auxQueries != null && auxQueries.Count > 0)
            {
                foreach (string auxQuery in auxQueries)
                {
                    GetRuntimeVariablesFromReportQuery(idRunVars, auxQuery);
                    GetPredefinedVariablesFromReportQuery(idPreVars, auxQuery);
                }
            }
        }

        /// <summary>
        /// Includes auxiliary queries because directUsageOnly is false. For an EP that has a user
        /// query, only that user query is scanned.
        /// </summary>
        public static List<int> GetPredefinedVarsActuallyUsedInEP(int idReport)
        {
            const bool isEP = true;
            const bool directUsageOnly = false;
            return GetVarsActuallyUsedInReport(idReport, isEP, directUsageOnly, EVariableType.predefined);
        }

        /// <summary>
        /// Returns the distinct ids of one variable type used by a report. An EP with a user query
        /// returns only what that user query references and never looks at the report queries. In
        /// every other case the main query is scanned, and the auxiliary queries are added only
        /// when directUsageOnly is false. The list named idRunVars holds ids of whichever type was
        /// requested.
        /// </summary>
        private static List<int> GetVarsActuallyUsedInReport(int idReport, bool isEP, bool directUsageOnly, EVariableType variableType)
        {
            if (isEP)
            {
                string epUserQuery = CManagerReport.GetEPUserQuery(idReport);
                if (epUserQuery != null)
                {
                    string epOwner, epName, epDictName;
                    GetEPDetails(idReport, out epOwner, out epName, out epDictName);

                    List<int> idVars = new List<int>();
                    if (variableType == EVariableType.predefined)
                        GetPredefinedVariablesFromUserQuery(idVars, epUserQuery, epOwner);
                    else
                        GetRuntimeVariablesFromUserQuery(idVars, epUserQuery, epOwner);
                    return idVars;
                }
            }

            //por cada tabla en la consulta
            string mainQuery;
            List<string> auxQueries;
            CManagerReport.GetReportQuery(idReport, isEP, out mainQuery, out auxQueries);
            List<int> idRunVars = new List<int>();
            if (variableType == EVariableType.predefined)
                GetPredefinedVariablesFromReportQuery(idRunVars, mainQuery);
            else
                GetRuntimeVariablesFromReportQuery(idRunVars, mainQuery);
            if (!directUsageOnly && auxQueries != null)
            {
                foreach (string auxQuery in auxQueries)
                {
                    if (variableType == EVariableType.predefined)
                        GetPredefinedVariablesFromReportQuery(idRunVars, auxQuery);
                    else
                        GetRuntimeVariablesFromReportQuery(idRunVars, auxQuery);
                }
            }
            return idRunVars;
        }


        /// <summary>
        /// Passes directUsageOnly as true, so only the EP user query or the main report query
        /// counts, never the auxiliary queries.
        /// </summary>
        private static bool IsReportUsingVarDirectly(int idReport, bool isEP, int idVar, EVariableType variableType)
        {
            List<int> idRunVars = GetVarsActuallyUsedInReport(idReport, isEP, true, variableType);
            bool usaVariable = idRunVars.Contains(idVar);
            return usaVariable;
        }

        /// <summary>
        /// Returns the id of the first report that uses the variable and that username may edit, or
        /// null. EPs visible to the user are checked first, then the views of each dictionary
        /// assigned to the user. A report is editable when the user is its owner or creator, or
        /// when AllowModify is set. On an EP hit viewName stays null. On a view hit epName stays
        /// null.
        /// </summary>
        public static int? FindAnyEditableReportWhichUsesVar(int idVar, string varOwner, string username, EVariableType variableType,
            out string dictName, out string epName, out string viewName)
        {
			dictName = null; epName = null; viewName = null;

			//primero buscar en los eps, mirando si son editables para el que actualmente trata de eliminar la variable
			dsViewReport.ViewEPListDataTable epList = CManagerReport.GetEPList_byUser(username);
            foreach (dsViewReport.ViewEPListRow r in epList)
            {
                // A null owner becomes an empty string, so for such a row only AllowModify can
                // make it editable.
                string epOwner = r.IsOwnerNull() ? "" : r.Owner;
                bool isEditable = username == epOwner || r.AllowModify;
                if (isEditable)
                {
                    bool usaVariable = IsReportUsingVarDirectly(r.IDReport, true, idVar, variableType);
                    if (usaVariable)
                    {
						dictName = r.DictName; epName = r.EPName;

						return r.IDReport;
                    }
                }
            }

            //si ninguno de los eps usa la variable, buscar en las vistas cuyo diccionario es uno de los asignados al usuario
            List<string> dictsForVarOwner = CManagerDicts.GetDictsAssignedToUser(username);
            foreach (string dictName2 in dictsForVarOwner)
            {
                dsViewReport.ViewViewListDataTable viewList = CManagerReport.GetViewListByDictName(dictName2);
                foreach (dsViewReport.ViewViewListRow r in viewList)
                {
                    string viewOwner = r.IsCreatorNameNull() ? "" : r.CreatorName;

                    bool isEditable = username == viewOwner || r.AllowModify;
                    if (isEditable)
                    {
                        bool usaVariable = IsReportUsingVarDirectly(r.IDReport, false, idVar, variableType);
                        if(usaVariable)
                        {
							dictName = r.DictName; viewName = r.ViewName;

							return r.IDReport;
						}
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Loads the report query XML without an external resolver and reads the integer id
        /// attribute of every PredefinedVariable element, wherever it sits in the tree. New ids are
        /// appended in document order. For example, tags with ids 5, 9 and 5 add [5, 9], or only 9
        /// when 5 is already listed. Malformed XML or a missing or non-integer id throws.
        /// </summary>
        public static void GetPredefinedVariablesFromReportQuery(List<int> idPreVars, String reportQuery)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(reportQuery);
            System.Xml.XmlNodeList nus = xmlDoc.GetElementsByTagName("PredefinedVariable");
            foreach (System.Xml.XmlNode nu in nus)
            {
                int tmpIDVarPredefined = int.Parse(nu.Attributes["id"].Value);
                if (idPreVars.IndexOf(tmpIDVarPredefined) < 0)
                    idPreVars.Add(tmpIDVarPredefined);
            }
        }

        /// <summary>
        /// Same scan as the predefined variant, but over RuntimeVariable elements, adding each id
        /// only once.
        /// </summary>
        public static void GetRuntimeVariablesFromReportQuery(List<int> idRunVars, String reportQuery)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(reportQuery);
            System.Xml.XmlNodeList nus = xmlDoc.GetElementsByTagName("RuntimeVariable");
            foreach (System.Xml.XmlNode nu in nus)
            {
                int tmpIDVarRuntime = int.Parse(nu.Attributes["id"].Value);
                if (idRunVars.IndexOf(tmpIDVarRuntime) < 0)
                    idRunVars.Add(tmpIDVarRuntime);
            }
        }

        #region usando la query de usuario
        public static void GetPredefinedVariablesFromUserQuery(List<int> idVars, string userQuery, string owner)
        {
            GetVariablesFromUserQuery(idVars, userQuery, owner, EVariableType.predefined);
        }

        public static void GetRuntimeVariablesFromUserQuery(List<int> idVars, string userQuery, string owner)
        {
            GetVariablesFromUserQuery(idVars, userQuery, owner, EVariableType.runtime);
        }

        /// <summary>
        /// Parses the user query text as a formula for the given owner and inspects only its column
        /// items. A column counts when its fullColumnID parses as a variable identifier of the
        /// requested type. The identifier is then resolved to a database id by name.
        /// </summary>
        private static void GetVariablesFromUserQuery(List<int> idVars, string userQuery, string owner, EVariableType varType)
        {
            CFormula f = CFormula.MakeFromText(userQuery, owner);
            foreach (IFormulaItem item in f.formulaList)
            {
                CFormulaItem_Column column = item as CFormulaItem_Column;
                if (column != null)
                {
                    string varIdent; EVariableType? varTypeFromIdent; bool computeFieldAlias;
                    // computeFieldAlias marks a predefined identifier that is resolved as a system
                    // variable instead of the owner's predefined variable.
                    if (CFormulaItem_Column.ParseFullColumnIDAsVariable(column.fullColumnID, out varIdent, out varTypeFromIdent, out computeFieldAlias))
                    {
                        if (varTypeFromIdent.Value == varType)
                        {
                            //Hay q meter la variable solo si no existe ya en la lista, porq como los ids se calculan por cada columna en la consulta del usuario, se repetirían en caso de q haya 2 columnas con la misma variable (necesario en algunos informes exportados)
                            int IDVar = varType == EVariableType.runtime ? ManagerVariables.GetRuntimeVar(varIdent, owner).IDVarRuntime
                                : (computeFieldAlias ? ManagerVariables.GetSystemVariableByName(varIdent) : ManagerVariables.GetPredefinedVar(varIdent, owner)).IDVarPredefined;
                            if (idVars.IndexOf(IDVar) < 0)
                                idVars.Add(IDVar);
                        }
                    }
                }
            }
        }

		#endregion
		#endregion
    }

    /// <summary>
    /// Replaces variable tags in a query with SQL produced by each variable. FillQuery creates a
    /// fresh instance for each call, because the match evaluators read the substitution settings
    /// from instance fields that Work sets.
    /// </summary>
    class VarReplacer
    {
		/// <summary>
		/// Matches only the self-closing form with id, forCF, manyValues and outputAsList in that
		/// order, followed by " /&gt;". manyValues is matched but not captured. For example,
		/// id="12" forCF="0" manyValues="1" outputAsList="1" captures id 12, forCF 0 and
		/// outputAsList 1.
		/// </summary>
		public static readonly System.Text.RegularExpressions.Regex varRuntimeRegex = new System.Text.RegularExpressions.Regex("<RuntimeVariable id=\"(?<id>\\d+)\" forCF=\"(?<forCF>[01])\" manyValues=\"[01]\" outputAsList=\"(?<outputAsList>[01])\" />", System.Text.RegularExpressions.RegexOptions.Compiled);
		/// <summary>
		/// The forCF attribute is optional. When it is absent, the forCF group's Value is an empty
		/// string, which the evaluator reads as false.
		/// </summary>
		public static readonly System.Text.RegularExpressions.Regex varPredefinedRegex = new System.Text.RegularExpressions.Regex("<PredefinedVariable id=\"(?<id>\\d+)\" (forCF=\"(?<forCF>[01])\" )?/>", System.Text.RegularExpressions.RegexOptions.Compiled);

        /// <summary>
        /// Set by Work before replacement begins. It is applied only to text variables outside
        /// computed fields.
        /// </summary>
        CTrimCase trimCase;
        SqlSubstConf sqlSubstConf;

        #region static

        public static string FillQuery(string viewQuery, SqlSubstConf sqlSubstConf, CTrimCase trimCase)
        {
            VarReplacer vr = new VarReplacer();
            return vr.Work(viewQuery, sqlSubstConf, trimCase);
        }

        #endregion


        /// <summary>
        /// Runtime tags are replaced before predefined tags. Only the value and ident output modes
        /// are accepted, and any other mode throws before the query is touched.
        /// </summary>
        string Work(string viewQuery, SqlSubstConf sqlSubstConf, CTrimCase trimCase)
        {
            this.trimCase = trimCase;
            this.sqlSubstConf = sqlSubstConf;

            if (sqlSubstConf.variableOutMode == EVariableOutMode.value || sqlSubstConf.variableOutMode == EVariableOutMode.ident)
            {
                string newStr = varRuntimeRegex.Replace(viewQuery, new System.Text.RegularExpressions.MatchEvaluator(ReplaceVarRuntimeTagWithValueOrIdent));
                newStr = varPredefinedRegex.Replace(newStr, new System.Text.RegularExpressions.MatchEvaluator(ReplaceVarPredefinedTagWithValueOrIdent));
                return newStr;
            }
            else
            {
                throw new Exception("Runtime Variables shouldn't be replaced according to SqlSubstConf value.");
            }
        }

        /* igual q los predefined + manyValues + outputAsList */
        string ReplaceVarRuntimeTagWithValueOrIdent(System.Text.RegularExpressions.Match match)
        {
            // The id group holds digits only, so int.Parse succeeds unless the value overflows an
            // int.
            int id = int.Parse(match.Groups["id"].Value);
            string strForCF = match.Groups["forCF"].Value;
            bool forCF = (strForCF ?? "") == "1"; //si vale 1, forCF=TRUE, sino FALSE

            bool outputAsList = match.Groups["outputAsList"].Value == "1";

            CVariableRuntime var = ManagerVariables.GetRuntimeVar(id);
            if (var != null)
            {
                CTrimCase myTrimCase = null;
                // Trimming and case rules apply only to text variables that are not inside a
                // computed field. Every other case passes a null CTrimCase.
                if (!forCF && var.ColumnType == EColumnType.text)
                    myTrimCase = trimCase;

                // outputAsList="1" yields the variable's SQL list form. Otherwise the single-value
                // overload is used, which passes throwIfNoValue as true. In both branches
                // useQuotes is false.
                if (outputAsList)
                    return var.ToSqlList(sqlSubstConf, false, myTrimCase);
                else
                    return var.ToSqlSingleValue(sqlSubstConf, false, myTrimCase);
            }
            else
            {
                //lo ponemos a nulo pa q de error lo de nulo
                return null;
            }
        }

		/* igual q los runtime, pero solo single */
		string ReplaceVarPredefinedTagWithValueOrIdent(System.Text.RegularExpressions.Match match)
		{
			// Follows the runtime path, except that predefined variables are always emitted as a
			// single value.
			int id = int.Parse(match.Groups["id"].Value);
			string strForCF = match.Groups["forCF"].Value;
			bool forCF = (strForCF ?? "") == "1"; //si vale 1, forCF=TRUE, sino FALSE

			CVariablePredefined var = ManagerVariables.GetPredefinedVar(id);
			if (var != null)
			{
				CTrimCase myTrimCase = null;
				if (!forCF && var.ColumnType == EColumnType.text)
					myTrimCase = trimCase;

				return var.ToSqlSingleValue(sqlSubstConf, false, myTrimCase);
			}
			else
			{
				//lo ponemos a nulo pa q de error lo de nulo
				return null;
			}
		}
    }

    /// <summary>
    /// Rewrites references to one imported variable inside a query, replacing idVarSrc with
    /// idVarDest. The predefined flag of the import result chooses which tag pattern is used. Build
    /// the object with the query and result, then call Work.
    /// </summary>
    public class CQueryVariableIdSwitcher
    {
        string query;
        eXPorter2Logic.variables.CVarImportResult importResult;

        public CQueryVariableIdSwitcher(string query, eXPorter2Logic.variables.CVarImportResult importResult)
        {
            this.query = query;
            this.importResult = importResult;
        }

		/// <summary>
		/// Tags whose id differs from idVarSrc are returned unchanged.
		/// </summary>
		string UpdateVarTagWithNewId(System.Text.RegularExpressions.Match match)
        {
            int id = int.Parse(match.Groups["id"].Value);

            if (id == importResult.idVarSrc)
            {
                string tag = match.ToString();

                string iniTag = "id=\"";
				// Keeps the text up to the first id=", inserts the new id and its closing quote,
				// and skips the old digits plus their quote. For example, with source id 7 and
				// destination id 42, PredefinedVariable id="7" forCF="0" becomes
				// PredefinedVariable id="42" forCF="0".
				string newTag = tag.Substring(0, tag.IndexOf(iniTag)) + iniTag + importResult.idVarDest.ToString() + "\"" + tag.Substring(tag.IndexOf(iniTag) + iniTag.Length + match.Groups["id"].Length + 1);
                return newTag;
            }
            return match.ToString();
        }

        /// <summary>
        /// Tags that do not exactly match the shared regex, such as ones with a different attribute
        /// order, are not matched and so keep their old id.
        /// </summary>
        public string Work()
        {
            if (importResult.predefined)
                return eXPorter2Logic.VarReplacer.varPredefinedRegex.Replace(query, new System.Text.RegularExpressions.MatchEvaluator(UpdateVarTagWithNewId));
            else
                return eXPorter2Logic.VarReplacer.varRuntimeRegex.Replace(query, new System.Text.RegularExpressions.MatchEvaluator(UpdateVarTagWithNewId));
        }
    }


    /// <summary>
    /// Serializable base for all variables. Name and owner are fixed through the constructor or the
    /// protected setters, while the description and column type can be changed through their
    /// properties. Subclasses supply the printing and SQL conversion.
    /// </summary>
    [Serializable()]
    public abstract class CVariable
    {
        string name;
        string owner;
        string description;
        EColumnType columnType;

        public string Name { get { return name; } }
        public string Owner { get { return owner; } }

        protected void SetName(string name) { this.name = name; }
        protected void SetOwner(string owner) { this.owner = owner; }

        public CVariable()
        {
        }

        public CVariable(string name, string owner, string description, EColumnType columnType)
        {
            this.name = name;
            this.owner = owner;
            this.description = description;
            this.columnType = columnType;
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public EColumnType ColumnType
        {
            get { return columnType; }
            set { columnType = value; }
        }

        public abstract string PrintValue();

        public abstract string PrintIdentifier();

        public abstract string PrintXml(bool manyValues, bool forCF, bool outputAsList);

        public abstract string ToSqlSingleValue(SqlSubstConf sqlSubstConf, bool useQuotes, CTrimCase trimCase, ECriteriaType criteriaType);

		public abstract string ToSqlSingleValue(SqlSubstConf sqlSubstConf, bool useQuotes, CTrimCase trimCase, bool throwIfNoValue);

		/// <summary>
		/// Convenience overload that always passes throwIfNoValue as true.
		/// </summary>
		public string ToSqlSingleValue(SqlSubstConf sqlSubstConf, bool useQuotes, CTrimCase trimCase)
		{
			return ToSqlSingleValue(sqlSubstConf, useQuotes, trimCase, true);
		}

        public abstract string ToSqlList(SqlSubstConf sqlSubstConf, bool useQuotes, CTrimCase trimCase);

		/// <summary>
		/// Chooses the SQL format string by column type and criteria type. floatNumber uses
		/// SqlNumber, date uses SqlDate, and every other type uses SqlText.
		/// </summary>
		protected static string GetFormat(EColumnType columnType, ECriteriaType criteriaType, EVariableOutMode variableOutMode, bool useQuotes)
        {
			// In ident mode quoting is always turned off, so the ForVarIdent formats are used
			// whatever useQuotes was passed in.
			if (variableOutMode == EVariableOutMode.ident)
				useQuotes = false;

            if (useQuotes)
            {
                switch (columnType)
                {
                    case EColumnType.floatNumber:
                        return SqlNumber.ToSqlFormat(criteriaType);
                    case EColumnType.date:
                        return SqlDate.ToSqlFormat(criteriaType);
                    default: //EColumnType.text
                        return SqlText.ToSqlFormat(criteriaType);
                }
            }
            else
            {
                switch (columnType)
                {
                    case EColumnType.floatNumber:
                        return SqlNumber.ToSqlFormatForVarIdent(criteriaType);
                    case EColumnType.date:
                        return SqlDate.ToSqlFormatForVarIdent(criteriaType);
                    default: //EColumnType.text
                        return SqlText.ToSqlFormatForVarIdent(criteriaType);
                }
            }
        }
    }


}
