/*
 * Keeps the parsed computed-field formulas of the current session, keyed by computed field name,
 * and rewrites them when report items or columns are renamed or deleted. It also finds which
 * computed fields depend on a field or identifier, and validates a formula by building a throwaway
 * report query around it. It builds the tree of report columns, computed fields and variables that
 * a formula can reference. All lookups go through the SqlFormulas property, which lazily creates
 * the dictionary in the session container, so every method shares the same per-session state.
 */
using System;
using System.Collections.Generic;
using eXPorter2Utils;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2DataAccess;
using System.Data;
using eXPorter2DataSources;
using ViewReportItemRow = eXPorter2DataSets.dsViewReport.ViewReportItemRow;
using ViewReportItemDataTable = eXPorter2DataSets.dsViewReport.ViewReportItemDataTable;
using ViewReportItemColumnRow = eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow;
using ViewReportItemColumnDataTable = eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable;

namespace eXPorter2Logic.sql
{
	public class CFormulaManager
	{
		/// <summary>
		/// Returns null for an unknown name instead of throwing. The dependency searches below read
		/// formulaList from the result directly, so every computed field they list is expected to
		/// have a registered formula.
		/// </summary>
		public static CFormula GetFormula( string cfName )
		{
			if (SqlFormulas.ContainsKey( cfName ))
			{
				return SqlFormulas[cfName];
			}
			return null;
		}
		/// <summary>
		/// Adds the formula, or overwrites an existing one under the same name.
		/// </summary>
		public static void SetFormula( string cfName, CFormula cFormula )
		{
			SqlFormulas[cfName] = cFormula;
		}
		public static void DeleteFormula( string cfName )
		{
			if (SqlFormulas.ContainsKey( cfName ))
			{
				SqlFormulas.Remove( cfName );
			}
		}

		/// <summary>
		/// Stored in the session container under SKeys.SqlFormulas. The getter stores a new empty
		/// dictionary on first access, and after ClearAll sets it to null the next read creates a
		/// fresh one.
		/// </summary>
		private static Dictionary<string, CFormula> SqlFormulas
		{
			get
			{
				ISessionContainer sessContainer = Containers.SessionContainer;

				Dictionary<string, CFormula> items = sessContainer[SKeys.SqlFormulas] as Dictionary<string, CFormula>;
				if (items == null)
				{
					items = new Dictionary<string, CFormula>();
					SqlFormulas = items;
				}
				return items;
			}
			set
			{
				ISessionContainer sessContainer = Containers.SessionContainer;
				sessContainer[SKeys.SqlFormulas] = value;
			}
		}

		/// <summary>
		/// Rewrites every column item pointing at the old column of the given report item so that
		/// it points at the new column. Only the items change, not the dictionary, so the
		/// enumeration stays valid. ClearBuffer is called only on formulas that actually changed.
		/// </summary>
		public static void OnColumnRename( string itemDescription, string oldColumnDescription, string newColumnDescription )
		{
             Dictionary<string, CFormula>.Enumerator enumerator = SqlFormulas.GetEnumerator();
             while (enumerator. MoveNext())
			{
                CFormula cFormula = enumerator.Current.Value;
				List<IFormulaItem> formulaList = cFormula.formulaList;

				bool isFormulaRenamed = false;
				foreach (IFormulaItem formulaItem in formulaList)
				{
					CFormulaItem_Column formulaItem2 = formulaItem as CFormulaItem_Column;
					if (formulaItem2 != null && formulaItem2.fullColumnID == CFormulaItem_Column.GetFullColumnID( itemDescription, oldColumnDescription ))
					{
						formulaItem2.fullColumnID = CFormulaItem_Column.GetFullColumnID( itemDescription, newColumnDescription );
						isFormulaRenamed = true;
					}
				}

				if (isFormulaRenamed)
				{
					cFormula.ClearBuffer();
				}
			}
		}

		/// <summary>
		/// Parses each column reference into report item and column. References to the old report
		/// item are rebuilt with the new description and the same column, and IDs that do not parse
		/// as a column are left alone.
		/// </summary>
		public static void OnReportItemRename( string oldDescription, string newDescription )
		{
             Dictionary<string, CFormula>.Enumerator enumerator = SqlFormulas.GetEnumerator();
             while (enumerator. MoveNext())
			{
                CFormula cFormula = enumerator.Current.Value;
				List<IFormulaItem> formulaList = cFormula.formulaList;

				bool isFormulaRenamed = false;
				foreach (IFormulaItem formulaItem in formulaList)
				{
					CFormulaItem_Column formulaItem2 = formulaItem as CFormulaItem_Column;
					if (formulaItem2 != null)
					{
						string reportItemDesc, columnDesc;
						bool ok = CFormulaItem_Column.ParseFullColumnIDAsColumn( formulaItem2.fullColumnID, out reportItemDesc, out columnDesc );
						if (ok && oldDescription == reportItemDesc)
						{
							formulaItem2.fullColumnID = CFormulaItem_Column.GetFullColumnID( newDescription, columnDesc );
							isFormulaRenamed = true;
						}
					}
				}

				if (isFormulaRenamed)
				{
					cFormula.ClearBuffer();
				}
			}
		}

		/// <summary>
		/// References to any column of the deleted report item are replaced in place by a text item
		/// holding their printed form. The formula keeps its visible text but no longer links to a
		/// column. An index loop is used because assigning list elements during a foreach over the
		/// same list would throw.
		/// </summary>
		public static void OnReportItemDelete( ViewReportItemRow drReportItemToDelete )
		{
            Dictionary<string, CFormula>.Enumerator enumerator = SqlFormulas.GetEnumerator();
            while (enumerator. MoveNext())
            {
                CFormula cFormula = enumerator.Current.Value;
                List<IFormulaItem> formulaList = cFormula.formulaList;

                bool isFormulaRenamed = false;
                for (int i = 0; i < formulaList.Count; i++ )
                {
                    IFormulaItem formulaItem = formulaList[i];
                    CFormulaItem_Column formulaItem2 = formulaItem as CFormulaItem_Column;
                    if (formulaItem2 != null)
                    {
                        string reportItemDesc, columnDesc;
                        bool ok = CFormulaItem_Column.ParseFullColumnIDAsColumn( formulaItem2.fullColumnID, out reportItemDesc, out columnDesc );
                        if (ok && reportItemDesc == drReportItemToDelete.Description)
                        {
                            CFormulaItem_Text new_formulaitem = new CFormulaItem_Text( formulaItem.Print() );
                            formulaList[i] = new_formulaitem;
                            isFormulaRenamed = true;
                        }
                    }
                }

                if (isFormulaRenamed)
                {
                    cFormula.ClearBuffer();
                }
            }
		}

		/// <summary>
		/// Returns every other computed field that uses cfName directly or through other computed
		/// fields, each once. At the first matching reference in a formula, the field is added, the
		/// search recurses on it, and the scan of that formula stops. Example: if Y uses X and Z
		/// uses Y, the result for X contains Y and Z.
		/// </summary>
		public static List<string> GetCFNamesUsingThisCF( string cfName )
		{
			List<string> cfNames = new List<string>();

			ViewReportItemColumnRow[] computedFields = CReportColumnsManager.reportColumns.GetComputedFields();
			foreach (ViewReportItemColumnRow drColumn in computedFields)
			{
				string cFname = drColumn.Name;
				// pokud je to jiny sloupec nez cf a pokud sloupec neni jeste zarazen
				if (cFname != cfName && cfNames.IndexOf( cFname ) < 0)
				{
					CFormula formula = CFormulaManager.GetFormula( cFname );
					foreach (IFormulaItem formulaItem in formula.formulaList)
					{
						CFormulaItem_Column formulaCol = formulaItem as CFormulaItem_Column;
						if (formulaCol != null)
						{
							string columnName;
							bool ok = CFormulaItem_Column.ParseFullColumnIDAsComputedFieldName( formulaCol.fullColumnID, out columnName );
							if (ok && columnName == cfName)
							{
								cfNames.Add( cFname );
								List<string> nextCFNames = CFormulaManager.GetCFNamesUsingThisCF( cFname );
								foreach (string str3 in nextCFNames)
								{
									if (cfNames.IndexOf( str3 ) < 0)
									{
										cfNames.Add( str3 );
									}
								}
								break;
							}
						}
					}
				}
			}
			return cfNames;
		}

		/// <summary>
		/// Collects computed fields whose formula has a column item whose full ID equals
		/// varIdentifier exactly. The scan stops at the first match, so each field appears once,
		/// and indirect use is not followed.
		/// </summary>
		public static List<string> GetCFNamesUsingThisVariable( string varIdentifier )
		{
			List<string> cfNames = new List<string>();

			ViewReportItemColumnRow[] computedFields = CReportColumnsManager.reportColumns.GetComputedFields();
			foreach (ViewReportItemColumnRow drColumn in computedFields)
			{
				CFormula formula = CFormulaManager.GetFormula( drColumn.Name );
				foreach (IFormulaItem formulaItem in formula.formulaList)
				{
					CFormulaItem_Column formulaCol = formulaItem as CFormulaItem_Column;
					if (formulaCol != null && formulaCol.fullColumnID == varIdentifier)
					{
						cfNames.Add( drColumn.Name );
						break;
					}
				}
			}

			return cfNames;
		}

		public static void ClearAll()
		{
			SqlFormulas = null;
		}

		/// <summary>
		/// Adds the formula as a temporary computed field to a copy of the column table and builds
		/// the report query, leaving the real columns untouched. Returns the count query text, or
		/// null with errorMsg set. When editCFName is given, the edited field is removed from the
		/// copy so the temporary one takes its place. UseDefaultValue is on only while validating
		/// and is reset on every path.
		/// </summary>
		public static string ValidateCFSql( string description, string formula, global::eXPorter2Common.EColumnType columnType, bool replaceNull, bool forceDataType, string editCFName,out string errorMsg )
		{
			CVariableRuntime_Values.UseDefaultValue = true;

			string ret = null;
			string cf_Name = null;
			errorMsg = null;
			ReportSql reportSql;
			try
            {
				if (string.IsNullOrEmpty( formula ))
				{
					errorMsg = "Formula cannot be empty.";
					CVariableRuntime_Values.UseDefaultValue = false;
					return null;
				}

				// ---------- zkusi zparsovat formulu
				global::eXPorter2Logic.sql.CFormula cFormula = CFormula.MakeFromText( formula, DesignerParamsManager.reportOwner );

				// ---------- vytvori si pomocny sloupec, ktery po testu zase vymaze
				ViewReportItemColumnDataTable dtColumns = (ViewReportItemColumnDataTable)(CReportColumnsManager.reportColumns.dtAllColumns.Copy());
                // Example: gives "tmpColumn" if no column in the copy has that name yet.
                cf_Name = GetUniqueColumnName(dtColumns);
				
				if (editCFName != null)
					CReportColumnsManager.reportColumns.RemoveComputedField( editCFName, dtColumns );

                // The temporary formula is removed after the try block whenever cf_Name was set,
                // even if the check fails or throws.
                CFormulaManager.SetFormula(cf_Name, cFormula);
				CReportColumnsManager.reportColumns.CreateComputedField( cf_Name, description, columnType, replaceNull, forceDataType, dtColumns );
				ViewReportItemColumnRow drReportItemColumn = CReportColumns.GetComputedField( cf_Name, dtColumns );
				CReportColumnsManager.SelectColumn( drReportItemColumn, dtColumns );

				// ---------- zkusi sestavit dotaz
				ReportXmlResult reportXmlResult = CFormulaManager.BuildReportXml_Temporary( dtColumns );

				// ---------- co kdyby se spustil heavy query? Nastavim consumptionPolicy
				if (reportXmlResult.reportXml != null)
				{
					reportSql = ReportSql.Create( reportXmlResult.reportXml.xmlDoc, DesignerManager.Distinct, DesignerParamsManager.dictName );
					if (reportSql != null)
					{
                        SqlSubstConf subst = SqlSubstConf.CreateForSaving();

                        // ---------- zkusi zjistit, kolik je zaznamu
                        eXPorter2DataSets.ds1.DictionaryRow drDict = CManagerDicts.GetDictionary(DesignerParamsManager.dictName);

                        string user = drDict.IsUsernameNull() ? null : drDict.Username;
                        string pass = drDict.IsPasswordNull() ? null : CryptUtil.Decrypt(drDict.Password);

                        SqlShrinker shrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
                        ret = reportSql.GetCountQuery(shrinker);
                    }
				}
				else
				{
					// Missing columns and unjoined tables get their own localized message, and any
					// other result gets the generic one.
					switch (reportXmlResult.reportXmlBuilderResult.result)
					{
						case ReportXmlBuilderResult.EResult.noColumns:
							errorMsg = eXPorter2Utils.ResourceHelper.GetGlobalResourceString( "CFormulaManager", "NoColumnError" );
							break;

						case ReportXmlBuilderResult.EResult.unjoinedTables:
							errorMsg = eXPorter2Utils.ResourceHelper.GetGlobalResourceString( "CFormulaManager", "UnjoinedTablesError" );
							break;

						default:
							errorMsg = eXPorter2Utils.ResourceHelper.GetGlobalResourceString( "CFormulaManager", "UnknownError" );
							break;
					}
				}

			}
			catch (Exception ex)
			{
				// Parse errors from MakeFromText and any other failure surface as the exception's
				// message, and the method then returns null.
				errorMsg = ex.Message;
			}
            CVariableRuntime_Values.UseDefaultValue = false;

            if (cf_Name != null)
                DeleteFormula(cf_Name);

			return ret;
		}

		/// <summary>
		/// Builds from the buffered report items, the given columns and the current relations, with
		/// no criteria and execution-time substitution. On success it makes both the normal and the
		/// user-query XML, while the scope-identity XML and group-ID columns stay null. On failure
		/// only the builder result is returned, so callers check reportXml for null.
		/// </summary>
		public static ReportXmlResult BuildReportXml_Temporary( ViewReportItemColumnDataTable dtColumns )
        {
            SqlSubstConf subst = SqlSubstConf.CreateForExecution();
			ReportXmlBuilderResult reportXmlBuilderResult = ReportXmlBuilder.Generate(DesignerParamsManager.dictName, CReportItemManager.GetReportItems_FromBufferOnly(), dtColumns, RelationManager.GetRelations(), new List<ReportCriteria<IField>>(), subst, false);
			if (reportXmlBuilderResult.result == ReportXmlBuilderResult.EResult.ok)
			{
				ReportExportOptions reportExportOptions = eXPorter2Logic.reportExport.CExportReportManager.GetReportExportOptions( Current.user.GetSettings() );
                ReportXml reportXml = reportXmlBuilderResult.reportXmlBuilder.MakeReportXml(subst, reportExportOptions, ReportXmlBuilder.EUseType.normal);
				ReportXml userQueryXml = reportXmlBuilderResult.reportXmlBuilder.MakeReportXml(subst, reportExportOptions, ReportXmlBuilder.EUseType.userQuery);
				ReportXml scopeIdentityReportXml = null;
				eXPorter2Worker.reportExport.GroupIDReportColumnList groupIdReportColumns = null;
				return new ReportXmlResult( false, reportXmlBuilderResult, reportXml, userQueryXml, scopeIdentityReportXml, groupIdReportColumns);
			}
			else
			{
				return new ReportXmlResult( false, reportXmlBuilderResult );
			}
		}

		/// <summary>
		/// Appends one random digit from 0 to 8 until no row has the name. For example, if
		/// "tmpColumn" and "tmpColumn4" are taken, "tmpColumn47" results. The name is escaped
		/// before going into the Select filter.
		/// </summary>
		private static string GetUniqueColumnName( ViewReportItemColumnDataTable dtColumns )
		{
			string result = "tmpColumn";
			while (true)
			{
				bool exists = dtColumns.Select( String.Format( "{0}='{1}'", dtColumns.NameColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes( result ) ) ).Length > 0;
				if (!exists)
				{
					break;
				}
				result += Utils.random.Next( 0, 9 ).ToString();
			}
			return result;
		}

		/// <summary>
		/// Each leaf is an operator node showing a name and carrying the reference identifier.
		/// Report items are sorted by description. Folders without entries are skipped, except the
		/// system variables folder, which is always added.
		/// </summary>
		public static NodeData GetCFReportItems( string editCFName )
		{
			string nodeName = ResourceHelper.GetGlobalResourceString( "CFormulaManager", "ReportFieldsNode" );
			NodeData nodeRoot = NodeData.BuildFolderNode( nodeName );

			#region AddReportItems
			ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems();
			string sortCol = dtReportItems.DescriptionColumn.ColumnName;
			ViewReportItemRow[] drReportItems = (ViewReportItemRow[])dtReportItems.Select( null, sortCol );
			foreach (ViewReportItemRow drReportItem in drReportItems)
			{
				NodeData nodeItem = NodeData.BuildFolderNode( drReportItem.Description );

				#region AddColumns
				ViewReportItemColumnRow[] reportItemColumns = CReportColumnsManager.reportColumns.GetColumns( drReportItem.Description, null );
				FillNodeWithColumns( nodeItem, reportItemColumns, false );

				#endregion
				nodeRoot.AddChildNode( nodeItem );
			}
			#endregion

			#region "Computed fields"
            ViewReportItemColumnRow[] cols = CReportColumnsManager.reportColumns.GetComputedFields(true);
            if (cols.Length > 0)
            {
                // When editing, the edited field and every field that already depends on it are
                // hidden, so the formula cannot refer to itself directly or through a cycle.
                // Example: editing X where Y uses X leaves out both X and Y.
                if (editCFName != null)
				{
					string columnName = editCFName;
					List<string> cfNames = GetCFNamesUsingThisCF( columnName );
					cfNames.Add( columnName );

					List<ViewReportItemColumnRow> cfs = new List<ViewReportItemColumnRow>();
					foreach (ViewReportItemColumnRow cf in cols)
					{
						if (cfNames.IndexOf( cf.Name ) < 0)
						{
							cfs.Add( cf );
						}
					}
					cols = cfs.ToArray();
				}

                // The filter above can remove every field, so the count is checked again.
                if (cols.Length > 0)
                {
                    NodeData nodeItem = NodeData.BuildFolderNode(SqlComputedField.computedFieldReportItemName);
                    FillNodeWithColumns(nodeItem, cols, true);
                    nodeRoot.AddChildNode(nodeItem);
                }
            }
			#endregion

			#region "Variables"
			List<CVariable> variables = eXPorter2Logic.variables.ManagerVariables.GetUserVariables( DesignerParamsManager.reportOwner );
			// Sorted before splitting, so both variable folders list their entries in name order.
			variables.Sort( CompareVariablesByName );
			if (variables.Count > 0)
			{
				List<CVariable> runtimeVars = new List<CVariable>();
				List<CVariable> predefVars = new List<CVariable>();

				foreach (CVariable var in variables)
				{
					if (var is CVariablePredefined)
						predefVars.Add( var );
					else
						runtimeVars.Add( var );
				}

				if (runtimeVars.Count > 0)
				{
					nodeName = ResourceHelper.GetGlobalResourceString( "CFormulaManager", "RuntimeVariablesNode" );
					NodeData nodeItem = NodeData.BuildFolderNode( nodeName );
					FillNodeWithVariables( nodeItem, runtimeVars );
					nodeRoot.AddChildNode( nodeItem );
				}
				if (predefVars.Count > 0)
				{
					nodeName = ResourceHelper.GetGlobalResourceString( "CFormulaManager", "PredefinedVariablesNode" );
					NodeData nodeItem = NodeData.BuildFolderNode( nodeName );
					FillNodeWithVariables( nodeItem, predefVars );
					nodeRoot.AddChildNode( nodeItem );
				}
			}
			#endregion
			#region "Constants"
			nodeName = ResourceHelper.GetGlobalResourceString( "CFormulaManager", "SystemVariablesNode" );
			NodeData nodeConstants = NodeData.BuildFolderNode( nodeName );

			List<CVariablePredefined> constants = eXPorter2Logic.variables.ManagerVariables.GetSysVariables();

			List<CVariablePredefined> constants2 = new List<CVariablePredefined>();
			constants.Sort( CompareVariablesByName );
			foreach (CVariablePredefined c in constants)
			{
				if (c.Name.ToLower() != "null")
				{
					constants2.Add( c );
				}
			}

			FillNodeWithVariables( nodeConstants, constants2 );
			nodeRoot.AddChildNode( nodeConstants );
			#endregion

			return nodeRoot;
		}

		/// <summary>
		/// Report-item columns are shown by description and computed fields by name. The value is
		/// always the full report-item column ID.
		/// </summary>
		private static void FillNodeWithColumns( NodeData nodeItem, ViewReportItemColumnRow[] drColumns, bool useNames )
		{
			foreach (ViewReportItemColumnRow drColumn in drColumns)
			{
				string val = CFormulaItem_Column.GetFullReportItemColumnID( drColumn );
				string text = useNames ? drColumn.Name : drColumn.Description;
                nodeItem.AddChildNode(NodeData.BuildOperatorNode(text, val));
			}
		}

		private static void FillNodeWithVariables( NodeData nodeItem, List<CVariable> variables )
		{
			foreach (CVariable var in variables)
			{
				nodeItem.AddChildNode( NodeData.BuildOperatorNode( var.Name, var.PrintIdentifier() ) );
			}
		}
		/// <summary>
		/// Needed because a List&lt;CVariablePredefined&gt; cannot be passed where a
		/// List&lt;CVariable&gt; is expected.
		/// </summary>
		private static void FillNodeWithVariables( NodeData nodeItem, List<CVariablePredefined> variables )
		{
			foreach (CVariablePredefined var in variables)
			{
				nodeItem.AddChildNode( NodeData.BuildOperatorNode( var.Name, var.PrintIdentifier() ) );
			}
		}

		/// <summary>
		/// string.CompareTo compares by the current culture. Delegate contravariance also lets this
		/// method sort the CVariablePredefined list.
		/// </summary>
		private static int CompareVariablesByName( CVariable a, CVariable b )
		{
			return a.Name.CompareTo( b.Name );
		}
	}
}
