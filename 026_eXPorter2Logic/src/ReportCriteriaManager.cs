/*
 * Keeps the current report's filter criteria in the session and rebuilds them from the stored
 * criteria rows when nothing is cached or when the designer has moved to another report type or
 * name. The fetch turns each row into one criterion kind, chosen by which value column is filled:
 * single value, range, list, computed field, variable, range of variables, another column, or a
 * linked EP list. The other methods change that cached list in place. They drop criteria tied to a
 * column, report item or variable, and rewrite descriptions after renames. They work on the list
 * the getter returns and do not call the setter again. Clear empties the session entries so that
 * the next read fetches again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2Logic.relations;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic
{
	public class ReportCriteriaManager
	{
		#region Properties

		/// <summary>
		/// Returns the cached list. It fetches again when no list is cached, or when a report type
		/// is stored and either that type or the stored name differs from the current
		/// DesignerParamsManager values. If no type is stored, only a null list causes a fetch.
		/// </summary>
		public static List<sql.ReportCriteria<sql.IField>> Criterias
		{
			get
			{
				ISessionContainer session = Containers.SessionContainer;

				List<sql.ReportCriteria<sql.IField>> criterias = session[SKeys.Criterias] as List<sql.ReportCriteria<sql.IField>>;
				EReport? reportType = session[SKeys.Criterias_ReportType] as EReport?;
				string reportName = session[SKeys.Criterias_ReportName] as string;

				if (
						(criterias == null) ||
						(
							reportType.HasValue && (
								(DesignerParamsManager.reportType != reportType.Value) ||
								(DesignerParamsManager.reportName != reportName)
							)
						)
				)
				{
					criterias = FetchCriterias();
					// Going through the setter also stores the current report type and name, so
					// the next read matches them and reuses this list.
					Criterias = criterias;
				}

				return criterias;
			}
			set
			{
				ISessionContainer session = Containers.SessionContainer;
				session[SKeys.Criterias] = value;
				session[SKeys.Criterias_ReportType] = DesignerParamsManager.reportType;
				session[SKeys.Criterias_ReportName] = DesignerParamsManager.reportName;
			}
		}

		#endregion  //Properties

		#region Methods

		#region FetchCriterias

		/// <summary>
		/// Builds a new list from the criteria rows of DesignerManager.IDReport. The list is empty
		/// when no report id is set. The else-if chain below is tested in order, so a row is read
		/// by the first value column that is not null (for example, a filled ValueSingle wins over
		/// ValueList).
		/// </summary>
		private static List<sql.ReportCriteria<sql.IField>> FetchCriterias()
		{
			List<sql.ReportCriteria<sql.IField>> criterias = new List<sql.ReportCriteria<sql.IField>>();

			if (DesignerParamsManager.reportType == EReport.Fixed)
			{
				// a Simple does not have criterias
				return criterias;
			}

			if (DesignerManager.IDReport != null)
			{
				dsViewReport.ViewReportCriteriaDataTable dt = CManagerReportCriterias.GetCriterias(DesignerManager.IDReport.Value);

				foreach (dsViewReport.ViewReportCriteriaRow row in dt)
				{
					// When no report item matches the row's table id, this returns the
					// computed-field marker name, and the check below then builds a computed-field
					// field instead of a column field.
					string reportItemDesc = GetReportItemDesc(row.IDReportTable);
					string columnDesc = row.ColumnDesc;
					// A true AndOr value joins the criterion with And, and a false value joins it
					// with Or.
					EContinuation andOr = (row.AndOr) ? EContinuation.And : EContinuation.Or;

					sql.IField field;
					if (reportItemDesc == sql.SqlComputedField.computedFieldReportItemName)
						field = new sql.FieldBeingComputedField(columnDesc);
					else
						field = new sql.FieldBeingColumn(reportItemDesc, columnDesc)
						{
							ColumnName = GetColumnNameIfItsAViewColumn(row.IDReportTable, columnDesc)
						};

					if (!row.IsValueSingleNull())
					{
						sql.SqlDataType valueSingle = sql.SqlDataType.CreateFromString(row.ValueSingle, (EColumnType)row.ColumnType);
						criterias.Add(new sql.ReportCriteriaSingleValue<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, (ECriteriaType)row.Operation, valueSingle));
					}
					else if (!row.IsValueMinNull() && !row.IsValueMaxNull())
					{
						sql.SqlDataType valueMin = sql.SqlDataType.CreateFromString(row.ValueMin, (EColumnType)row.ColumnType);
						sql.SqlDataType valueMax = sql.SqlDataType.CreateFromString(row.ValueMax, (EColumnType)row.ColumnType);
						criterias.Add(new sql.ReportCriteriaRange<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, (ECriteriaType)row.Operation, valueMin, valueMax));
					
					}
					else if (!row.IsValueListNull())
					{
						// The list is stored as one value per line separated by CRLF, and blank
						// lines are dropped; for example "A\r\n\r\nB" gives ["A", "B"].
						List<string> valueList = new List<string>(row.ValueList.Split(new string[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries));
						sql.SqlDataType valueSql = sql.SqlDataType.CreateListFromString(valueList, (EColumnType)row.ColumnType);
						criterias.Add(new sql.ReportCriteriaList<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, (ECriteriaType)row.Operation, valueSql));
					}
					else if (!row.IsIDComputedFieldNull())
					{
						// The criterion keeps only the computed field's description, and renames
						// are later matched on that description in OnComputedFieldRename.
						dsViewReport.ViewReportItemColumnRow rowComputedField = CReportColumnsManager.reportColumns.GetComputedFieldById(row.IDComputedField);
						criterias.Add(new sql.ReportCriteriaCF<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, (ECriteriaType)row.Operation, rowComputedField.Description));
					}
					else if (!row.IsIDVarPredefinedNull())
					{
						var PredefVar = variables.ManagerVariables.GetPredefinedVar(row.IDVarPredefined);

						ECriteriaType op = (ECriteriaType)row.Operation;
						// With IsInList or IsNotInList the variable supplies a list of values;
						// with any other operation it supplies a single value.
						if (op == ECriteriaType.IsInList || op == ECriteriaType.IsNotInList)
							criterias.Add(new sql.ReportCriteriaListVariable<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel,  op, PredefVar.Name, PredefVar.IDVarPredefined, EVariableType.Predefined));
						else
							criterias.Add(new sql.ReportCriteriaSingleVariable<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, op, PredefVar.Name, PredefVar.IDVarPredefined, EVariableType.Predefined));
					}
					else if (!row.IsIDVarRuntimeNull())
					{
						var RuntimeVar = variables.ManagerVariables.GetRuntimeVar(row.IDVarRuntime);

						ECriteriaType op = (ECriteriaType)row.Operation;
						if (op == ECriteriaType.IsInList || op == ECriteriaType.IsNotInList)
							criterias.Add(new sql.ReportCriteriaListVariable<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel,  op, RuntimeVar.Name, RuntimeVar.IDVarRuntime, EVariableType.Runtime));
						else
							criterias.Add(new sql.ReportCriteriaSingleVariable<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, op, RuntimeVar.Name, RuntimeVar.IDVarRuntime, EVariableType.Runtime));
					}
					else if (!row.IsIDVarPredefinedMinNull() || !row.IsIDVarPredefinedMaxNull() || !row.IsIDVarRuntimeMinNull() || !row.IsIDVarRuntimeMaxNull())
					{
						// Each bound can come from a predefined or a runtime variable. The runtime
						// checks run after the predefined ones, so if both are stored for the same
						// bound, the runtime variable takes that bound.
						string varNameMin = null;
						string varNameMax = null;
						int? idVarMin = null;
						int? idVarMax = null;
						EVariableType? varMinType = null;
						EVariableType? varMaxType = null;

						if (!row.IsIDVarPredefinedMinNull())
						{
							var PredefVarMin = variables.ManagerVariables.GetPredefinedVar(row.IDVarPredefinedMin);
							varNameMin = PredefVarMin.Name;
							idVarMin = PredefVarMin.IDVarPredefined;
							varMinType = EVariableType.Predefined;
						}

						if (!row.IsIDVarPredefinedMaxNull())
						{
							var PredefVarMax = variables.ManagerVariables.GetPredefinedVar(row.IDVarPredefinedMax);
							varNameMax = PredefVarMax.Name;
							idVarMax = PredefVarMax.IDVarPredefined;
							varMaxType = EVariableType.Predefined;
						}

						if (!row.IsIDVarRuntimeMinNull())
						{
							var RuntimeVarMin = variables.ManagerVariables.GetRuntimeVar(row.IDVarRuntimeMin);
							varNameMin = RuntimeVarMin.Name;
							idVarMin = RuntimeVarMin.IDVarRuntime;
							varMinType = EVariableType.Runtime;
						}

						if (!row.IsIDVarRuntimeMaxNull())
						{
							var RuntimeVarMax = variables.ManagerVariables.GetRuntimeVar(row.IDVarRuntimeMax);
							varNameMax = RuntimeVarMax.Name;
							idVarMax = RuntimeVarMax.IDVarRuntime;
							varMaxType = EVariableType.Runtime;
						}

						// Both bounds must be present. If only one side was stored, reading .Value
						// on the empty nullable throws InvalidOperationException.
						criterias.Add(new sql.ReportCriteriaRangeVariable<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, (ECriteriaType)row.Operation, varNameMin, varNameMax, idVarMin.Value, idVarMax.Value, varMinType.Value, varMaxType.Value));
					}
					else if (!row.IsIDReportColumnValueNull())
					{
						// Looks up the compared column by its id among all report columns. The
						// code requires exactly one match and otherwise throws below.
						var subrows = CReportColumnsManager.reportColumns.dtAllColumns.Select(string.Format("{0}={1}", CReportColumnsManager.reportColumns.dtAllColumns.IDReportColumnColumn.ColumnName,row.IDReportColumnValue));
						if (subrows.Length == 1)
						{
							dsViewReport.ViewReportItemColumnRow subrow = (dsViewReport.ViewReportItemColumnRow)subrows[0];

							sql.FieldBeingColumn field2 = new sql.FieldBeingColumn(reportItemDesc, subrow.Description);
							// The compared field is built with the same report item description as
							// the criterion's own field.
							field2.ColumnName = GetColumnNameIfItsAViewColumn(reportItemDesc, subrow.Description);

							criterias.Add(new sql.ReportCriteriaField<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, (ECriteriaType)row.Operation, field2));
						}
						else
						{
							throw new Exception("While loading CriteriaField query didn't return a single value.");
						}
					}
					else if (!row.IsIDReportColumn_listNull())
					{
						// Follows a chain of links: report column, then its report table, then
						// that table's report, then the EP row of that report. Each step takes the
						// first row, so an empty result throws at [0]. Each adapter is disposed in
						// its finally block even when its query throws.
						int idReportColumn_List = row.IDReportColumn_list;

						ds1TableAdapters.ReportColumnTableAdapter adapter0 = AdapterManager.Create<ds1TableAdapters.ReportColumnTableAdapter>();
						ds1.ReportColumnRow linkListItem;
						try
						{
							linkListItem = adapter0.GetDataByIDReportColumn(idReportColumn_List)[0];
						}
						finally
						{
							if (adapter0 != null)
								((IDisposable)adapter0).Dispose();
						}


						ds1TableAdapters.ReportTableTableAdapter adapter1 = AdapterManager.Create<ds1TableAdapters.ReportTableTableAdapter>();
						ds1.ReportTableRow linkTable;
						try
						{
							linkTable = adapter1.GetDataByIDReportTable(linkListItem.IDReportTable)[0];
						}
						finally
						{
							if (adapter1 != null)
								((IDisposable)adapter1).Dispose();
						}


						ds1TableAdapters.ReportTableAdapter adapter2 = AdapterManager.Create<ds1TableAdapters.ReportTableAdapter>();
						ds1.ReportRow link;
						try
						{
							link = adapter2.GetDataByIDReport(linkTable.IDReport)[0];
						}
						finally
						{
							if (adapter2 != null)
								((IDisposable)adapter2).Dispose();
						}

						
						ds1TableAdapters.EPTableAdapter adapter3 = AdapterManager.Create<ds1TableAdapters.EPTableAdapter>();
						ds1.EPRow linkEP;
						try
						{
							linkEP = adapter3.GetDataByIDReport(link.IDReport)[0];
						}
						finally
						{
							if (adapter3 != null)
								((IDisposable)adapter3).Dispose();
						}

						// The EP criterion keeps the linked report's dictionary name, the EP name
						// and the description of the linked list column.
						criterias.Add(new sql.ReportCriteriaEP<sql.IField>(field, andOr, row.BracketLevel, row.AndOrLevel, (ECriteriaType)row.Operation, link.DictName, linkEP.EPName, linkListItem.Description));
					}
				
				}
			}

			return criterias;
		}

		#endregion  //FetchCriterias

		#region RemoveCriterias

		/// <summary>
		/// Removes every criterion whose own field matches the report item and column. For
		/// field-to-field criteria, it also removes those whose compared field matches.
		/// </summary>
		public static void RemoveCriterias(string reportItemDesc, string columnDesc)
		{
			List<sql.ReportCriteria<sql.IField>> criterias = Criterias;

			for (int i =0; i < criterias.Count; i++)
			{
				bool remove = false;

				var criteria = criterias[i];

				if (criteria.field.IsEqual(reportItemDesc, columnDesc))
				{
					remove = true;
				}
				else
				{
					sql.ReportCriteriaField<sql.IField> criteriaOnField = criteria as sql.ReportCriteriaField<sql.IField>;
					if (criteriaOnField != null)
					{
						if (criteriaOnField.compareToField.IsEqual(reportItemDesc, columnDesc))
						{
							remove = true;
						}
					}
				}

				if (remove)
				{
					criterias.RemoveAt(i);
					// Steps back after RemoveAt so the element that has moved into slot i is
					// checked next. For example, with [A, B] both matching, A is removed at 0, i
					// becomes -1, and the loop then checks B at 0.
					i--;
				}
			}
		}

		/// <summary>
		/// Same sweep as above, but it matches on the report item description only, so every column
		/// of that item is covered.
		/// </summary>
		public static void RemoveCriterias(string reportItemDesc)
		{
			List<sql.ReportCriteria<sql.IField>> criterias = Criterias;

			for (int i = 0; i < criterias.Count; i++)
			{
				bool remove = false;

				var criteria = criterias[i];

				if (criteria.field.reportItemDesc == reportItemDesc)
				{
					remove = true;
				}
				else
				{
					sql.ReportCriteriaField<sql.IField> criteriaOnField = criteria as sql.ReportCriteriaField<sql.IField>;
					if (criteriaOnField != null)
					{
						if (criteriaOnField.compareToField.reportItemDesc == reportItemDesc)
						{
							remove = true;
						}
					}
				}

				if (remove)
				{
					criterias.RemoveAt(i);
					i--;
				}
			}
		}

		/// <summary>
		/// Removes single, range and list variable criteria that reference the variable by name; a
		/// range criterion goes if either bound names it. The same step-back after RemoveAt keeps
		/// adjacent matches from being skipped.
		/// </summary>
		public static void RemoveCriteriasWithVariable(string variableName, bool predefined)
		{
			List<sql.ReportCriteria<sql.IField>> criterias = Criterias;

			for (int i = 0; i < criterias.Count; i++)
			{
				var criteria = criterias[i];

				// single
				sql.ReportCriteriaSingleVariable<sql.IField> singleVarCriteria = criteria as sql.ReportCriteriaSingleVariable<sql.IField>;
				if (singleVarCriteria != null)
				{
					if (singleVarCriteria.variableName == variableName)
					{
						criterias.RemoveAt(i);
						i--;
					}
				}
				else
				{
					// range
					sql.ReportCriteriaRangeVariable<sql.IField> rangeVarCriteria = criteria as sql.ReportCriteriaRangeVariable<sql.IField>;
					if (rangeVarCriteria != null)
					{
						if (rangeVarCriteria.variableNameMin == variableName || rangeVarCriteria.variableNameMax == variableName)
						{
							criterias.RemoveAt(i);
							i--;
						}
					}
					else
					{
						// list
						sql.ReportCriteriaListVariable<sql.IField> listVarCriteria = criteria as sql.ReportCriteriaListVariable<sql.IField>;
						if (listVarCriteria != null)
						{
							if (listVarCriteria.variableName == variableName)
							{
								criterias.RemoveAt(i);
								i--;
							}
						}
					}
				}
			}
			
		}

		#endregion  //RemoveCriterias

		#region GetReportItemDesc

		/// <summary>
		/// Maps a table id to its report item description. One match returns the description. No
		/// match returns the computed-field marker name, which FetchCriterias treats as a computed
		/// field. More than one match throws.
		/// </summary>
		private static string GetReportItemDesc(int idReportTable)
		{
			dsViewReport.ViewReportItemDataTable reportItems = CReportItemManager.GetReportItems();

			dsViewReport.ViewReportItemRow[] rows = (dsViewReport.ViewReportItemRow[])reportItems.Select(string.Format("{0}={1}", reportItems.IDReportTableColumn.ColumnName, idReportTable));

			if (rows.Length == 1)
				return rows[0].Description;
			else if (rows.Length == 0)
				return sql.SqlComputedField.computedFieldReportItemName;
			else
				throw new Exception("CriteriaPanel: GetReportItemDesc");
		}

		/// <summary>
		/// Returns the stored column name only when the table id matches exactly one report item,
		/// that item is a view, and one of its columns has the given description. In every other
		/// case it returns null.
		/// </summary>
		public static string GetColumnNameIfItsAViewColumn(int idReportTable, string columnDesc)
		{
			dsViewReport.ViewReportItemDataTable reportItems = CReportItemManager.GetReportItems();

			dsViewReport.ViewReportItemRow[] rows = (dsViewReport.ViewReportItemRow[])reportItems.Select(string.Format("{0}={1}", reportItems.IDReportTableColumn.ColumnName, idReportTable));

			if (rows.Length == 1)
			{
				dsViewReport.ViewReportItemRow row = rows[0];

				if (row.IsView)
				{
					dsViewReport.ViewReportItemColumnRow[] columns = CReportColumnsManager.GetReportItemColumns( row);

					foreach (dsViewReport.ViewReportItemColumnRow column in columns)
						if (column.Description == columnDesc)
							return column.Name;
				}
			}

			return null;
		}


		/// <summary>
		/// Same lookup keyed by report item description. The description is escaped for single
		/// quotes before it goes into the DataTable.Select filter, so a name containing an
		/// apostrophe still forms a valid expression.
		/// </summary>
		public static string GetColumnNameIfItsAViewColumn(string tableDesc, string columnDesc)
		{
			dsViewReport.ViewReportItemDataTable reportItems = CReportItemManager.GetReportItems();

			dsViewReport.ViewReportItemRow[] rows = (dsViewReport.ViewReportItemRow[])reportItems.Select(string.Format("{0}='{1}'", reportItems.DescriptionColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(tableDesc)));

			if (rows.Length == 1)
			{
				dsViewReport.ViewReportItemRow row = rows[0];

				if (row.IsView)
				{
					dsViewReport.ViewReportItemColumnRow[] columns = CReportColumnsManager.GetReportItemColumns(row);

					foreach (dsViewReport.ViewReportItemColumnRow column in columns)
						if (column.Description == columnDesc)
							return column.Name;
				}
			}

			return null;
		}

		#endregion  //GetReportItemDesc

		#region OnRename...

		public static void OnComputedFieldRename(string oldDesc, string newDesc)
		{
			// Renames in place every computed-field criterion that refers to the old description.
			List<sql.ReportCriteria<sql.IField>> criterias = Criterias;

			foreach (sql.ReportCriteria<sql.IField> criteria in criterias)
			{
				sql.ReportCriteriaCF<sql.IField> criteriaCF = criteria as sql.ReportCriteriaCF<sql.IField>;
				if (criteriaCF != null)
					if (criteriaCF.cfDesc == oldDesc)
						criteriaCF.cfDesc = newDesc;
			}
		}

		//not private to allow access from relationForm
		public static void OnColumnRename(string reportItemDesc, string oldColumnDesc, string newColumnDesc)
		{
			// The criterion's own field and, for field-to-field criteria, the compared field are
			// checked separately, so one criterion can have both renamed.
			List<sql.ReportCriteria<sql.IField>> criterias = Criterias;

			foreach (sql.ReportCriteria<sql.IField> criteria in criterias)
			{
				if (criteria.field.IsEqual(reportItemDesc, oldColumnDesc))
					criteria.field.columnDesc = newColumnDesc;

				sql.ReportCriteriaField<sql.IField> criteriaOnField = criteria as sql.ReportCriteriaField<sql.IField>;
				if (criteriaOnField != null)
					if (criteriaOnField.compareToField.IsEqual(reportItemDesc, oldColumnDesc))
						criteriaOnField.compareToField.columnDesc = newColumnDesc;
			}
		}

		public static void OnReportItemRename(string oldReportItemDesc, string newReportItemDesc)
		{
			// Only criteria whose own field is a FieldBeingColumn are renamed.
			List<sql.ReportCriteria<sql.IField>> criterias = Criterias;

			foreach (sql.ReportCriteria<sql.IField> criteria in criterias)
			{
				sql.FieldBeingColumn field = criteria.field as sql.FieldBeingColumn;
				if (field != null)
					if (field.reportItemDesc == oldReportItemDesc)
						field.reportItemDesc = newReportItemDesc;
			}

		}

		#endregion  //OnRename

		#region Clear

		public static void Clear()
		{
			// Setting all three entries to null makes the next Criterias read see no list and
			// fetch again.
			ISessionContainer session = Containers.SessionContainer;
			session[SKeys.Criterias] = null;
			session[SKeys.Criterias_ReportType] = null;
			session[SKeys.Criterias_ReportName] = null;
		}

		public static void ClearCriteriaPanel()
		{
			// Clears the column and advanced-criteria managers; the criteria list cached in the
			// session stays as it is.
			CReportColumnsManager.Clear();
			ReportCriteria_AdvManager.Clear();
		}
		#endregion  //Clear

		#region AreThereCriteriasComparingTo...

		/// <summary>
		/// Scans the list passed in, not the session cache, and returns true on the first
		/// computed-field criterion with that description.
		/// </summary>
		public static bool AreThereCriteriasComparingToCF(string cfDesc, List<sql.ReportCriteria<sql.IField>> criterias)
		{
			foreach (sql.ReportCriteria<sql.IField> criteria in criterias)
			{
				sql.ReportCriteriaCF<sql.IField> criteriaOnField = criteria as sql.ReportCriteriaCF<sql.IField>;
				if (criteriaOnField != null)
				{
					if (criteriaOnField.cfDesc == cfDesc)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Only the compared field of field-to-field criteria is checked here; the criterion's own
		/// field is not.
		/// </summary>
		public static bool AreThereCriteriasComparingToField(string reportItemDesc, string columnDesc, List<sql.ReportCriteria<sql.IField>> criterias)
		{
			foreach (sql.ReportCriteria<sql.IField> criteria in criterias)
			{
				sql.ReportCriteriaField<sql.IField> criteriaOnField = criteria as sql.ReportCriteriaField<sql.IField>;
				if (criteriaOnField != null)
				{
					if (criteriaOnField.compareToField.reportItemDesc == reportItemDesc && criteriaOnField.compareToField.columnDesc == columnDesc)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Looks through the cached criteria for a reference to the variable of the requested kind.
		/// Single and list criteria use IsPredefined. A range bound resolves the variable by name,
		/// stored type and owner, and counts as predefined when it is a CVariablePredefined. The
		/// min bound is checked first, so a matching min name of the wrong kind stops the max from
		/// being examined. A range that returns nothing then reaches the list check, where its cast
		/// yields null.
		/// </summary>
		private static bool AreThereCriteriasComparingToVariable(string variableName, string owner, bool predefined)
		{
			//Criterias
			foreach (sql.ReportCriteria<sql.IField> criteria in Criterias)
			{
				// single
				var singleVarCriteria = criteria as sql.ReportCriteriaSingleVariable<sql.IField>;
				if (singleVarCriteria != null)
				{
					if (singleVarCriteria.variableName == variableName)
					{
						if (singleVarCriteria.IsPredefined() != predefined)
							continue;
						return true;
					}
				}
				else
				{
					// range
					var rangeVarCriteria = criteria as sql.ReportCriteriaRangeVariable<sql.IField>;
					if (rangeVarCriteria != null)
					{
						if (rangeVarCriteria.variableNameMin == variableName)
						{
							var varMin = variables.ManagerVariables.GetVariableByNameAndOwner(rangeVarCriteria.variableNameMin, rangeVarCriteria.variableTypeMin, owner);
							bool predefinedMin = varMin is CVariablePredefined;
							if (predefinedMin == predefined)
								return true;
						}
						else if (rangeVarCriteria.variableNameMax == variableName)
						{
							var varMax = variables.ManagerVariables.GetVariableByNameAndOwner(rangeVarCriteria.variableNameMax, rangeVarCriteria.variableTypeMax, owner);
							bool predefinedMax = varMax is CVariablePredefined;
							if (predefinedMax == predefined)
								return true;
						}
						else
						{
							// Neither bound names the variable, so the list check is skipped for
							// this range criterion.
							continue;
						}
					}
				
					// list
					var listVarCriteria = criteria as sql.ReportCriteriaListVariable<sql.IField>;
					if (listVarCriteria != null)
					{
						if (listVarCriteria.variableName == variableName && listVarCriteria.IsPredefined() == predefined)
						{
							return true;
						}
					}
				} //end else
			}//end foreach

			return false;
		}



		public static bool AreThereCriteriasComparingToVarRuntime(string variableName, string owner)
		{
			// Runtime variables are the non-predefined case.
			return AreThereCriteriasComparingToVariable(variableName, owner, false);
		}

		public static bool AreThereCriteriasComparingToVarPredefined(string variableName, string owner)
		{
			return AreThereCriteriasComparingToVariable(variableName, owner, true);
		}

		#endregion  //AreThereCriteriasComparingTo...

		#endregion  //Methods
	}
}
