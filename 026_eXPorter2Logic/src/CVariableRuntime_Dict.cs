/*
 * Provides a runtime variable whose candidate values come from a dictionary table, optionally
 * paired with a description column. GetValues lazily builds a distinct, ordered query from
 * dictionary metadata in GetSql and runs it through GetData against the dictionary's connection.
 * FetchValues then splits the rows into a value list and an aligned description list, both cached
 * in fields. Changing any source property clears the cache, so the next GetValues queries again.
 * ValuesToStringArray turns the cached lists into raw and "value - description" display strings,
 * substituting a placeholder when nothing was fetched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Xml;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Common;
using eXPorter2Worker;
using eXPorter2Utils;

namespace eXPorter2Logic
{
	public class CVariableRuntime_Dict : CVariableRuntime
	{
		public CVariableRuntime_Dict(string name, string owner, string description, EColumnType columnType, EColumnType? descColumnType, 
		                             string dictName, string schemaName, string tableDesc, string columnForValues, string columnForDesc) 
			: base(name, owner, description, columnType)
		{
			this.dictName = dictName;
			this.schemaName = schemaName;
			this.tableDesc = tableDesc;
			this.columnForValues = columnForValues;
			this.columnForDesc = columnForDesc;
			this.descColumnType = descColumnType;
		}

		public CVariableRuntime_Dict(string name, string owner, string description, EColumnType columnType, EColumnType? descColumnType,
		                             string dictName, string schemaName, string tableDesc, string columnForValues, string columnForDesc,
		                             int idVarRuntime) :
			this(name, owner, description, columnType, descColumnType, dictName, schemaName, tableDesc, columnForValues, columnForDesc)
		{
			this.IDVarRuntime = idVarRuntime;
		}

		/// <summary>
		/// Deep-copies the cached lists, so the copy can be cleared or refetched without touching
		/// the original. The base constructor copies the id and the session selection.
		/// </summary>
		public CVariableRuntime_Dict(CVariableRuntime_Dict var_org) : base(var_org)
		{
			this.values = var_org.values != null ? sql.SqlDataType.Copy(var_org.values) : null;
			this.descriptions = var_org.descriptions != null ? sql.SqlDataType.Copy(var_org.descriptions) : null;
			this.descColumnType = var_org.descColumnType;
			this.dictName = var_org.dictName;
			this.schemaName = var_org.schemaName;
			this.tableDesc = var_org.tableDesc;
			this.columnForValues = var_org.columnForValues;
			this.columnForDesc = var_org.columnForDesc;
		}

		/// <summary>
		/// Cached results of the last fetch; null means not fetched yet or cleared. descriptions is
		/// filled only together with values.
		/// </summary>
		eXPorter2Logic.sql.SqlDataType values;
		eXPorter2Logic.sql.SqlDataType descriptions;

		/// <summary>
		/// Column type for descriptions; when null, the variable's own ColumnType is used.
		/// </summary>
		EColumnType? descColumnType = null;

		string dictName;
		string schemaName;
		string tableDesc;
		string columnForValues;
		string columnForDesc;

		public string DictName
		{
			get
			{
				return this.dictName;
			}

			// Each source setter clears the cache because the cached lists belong to the previous
			// source.
			set
			{
				this.dictName = value;
				this.Clear();
			}
		}

		public string SchemaName
		{
			get
			{
				return this.schemaName;
			}

			set
			{
				this.schemaName = value;
				this.Clear();
			}
		}

		public string TableDesc
		{
			get
			{
				return this.tableDesc;
			}

			set
			{
				this.tableDesc = value;
				this.Clear();
			}
		}

		public string ColumnForValues
		{
			get
			{
				return this.columnForValues;
			}

			set
			{
				this.columnForValues = value;
				this.Clear();
			}
		}

		public string ColumnForDesc
		{
			get
			{
				return this.columnForDesc;
			}

			set
			{
				this.columnForDesc = value;
				this.Clear();
			}
		}

		private void Clear()
		{
			this.values = null;
			this.descriptions = null;
		}

		/// <summary>
		/// Looks up the table by schema and table description, escaping quotes in both, and
		/// continues only when exactly one row matches. Columns are then matched by their
		/// description within that table. Returns null when any lookup does not find exactly one
		/// match.
		/// </summary>
		private string GetSql(eXPorter2DataSources.AnyDB anyDB)
		{
			//Obtenemos las dos tablas que necesitamos del diccionario
			ds1.DictTableDataTable tables = CManagerDictTables.GetTables(this.dictName);
			ds1.DictTableRow[] tableRows = (ds1.DictTableRow[])tables.Select(string.Format("{0}='{1}' AND {2}='{3}'", 
			                                                                       tables.TableSchemaColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(this.schemaName), 
			                                                                       tables.DescriptionColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(this.tableDesc)));

			if (tableRows.Length == 1)
			{
				ds1.DictTableRow tableRow = tableRows[0];

				ds1.DictColumnDataTable columns = CManagerDictColumns.GetColumns(this.dictName, this.schemaName, tableRow.TableName);
				ds1.DictColumnRow[] valueColumns = (ds1.DictColumnRow[])columns.Select(string.Format("{0}='{1}'", columns.DescriptionColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(this.columnForValues)));

				string columnForDescCorrected = null;
				// An empty description column, the value "-1", or the value column itself all mean
				// there is no description column, which gives a single-column query.
				if (!string.IsNullOrEmpty(this.columnForDesc) && this.columnForDesc != "-1" && this.columnForDesc != this.columnForValues)
				{
					columnForDescCorrected = this.columnForDesc;
				}

				string xmldata = null;
				if (columnForDescCorrected != null)
				{
					ds1.DictColumnRow[] descColumns = (ds1.DictColumnRow[])columns.Select(string.Format("{0}='{1}'", columns.DescriptionColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(columnForDescCorrected)));

					if (valueColumns.Length == 1 && descColumns.Length == 1)
					{
						ds1.DictColumnRow valueColumn = valueColumns[0];
						ds1.DictColumnRow descColumn = descColumns[0];
						// Selects the value and description columns, each wrapped in
						// DictColumnStart/DictColumnEnd markers with its column id, as distinct
						// rows ordered by the description column.
						xmldata = string.Format("<sql distinct=\"1\"><select><DictColumnStart id=\"{0}\" />{2}<DictColumnEnd id=\"{0}\" /> {4}, <DictColumnStart id=\"{1}\" />{3}<DictColumnEnd id=\"{1}\" /> {5}</select><from>{6}</from><orderBy>{7} </orderBy></sql>",
						                        valueColumn.IDDictColumn, descColumn.IDDictColumn, 
						                        anyDB.Sql.SqlColumn(tableRow.Description, valueColumn.Name), 
						                        anyDB.Sql.SqlColumn(tableRow.Description, descColumn.Name), 
						                        anyDB.Sql.SqlColumnDescWithAs(valueColumn.Description),
						                        anyDB.Sql.SqlColumnDescWithAs(descColumn.Description), 
						                        anyDB.Sql.SqlFromTable(tableRow.TableSchema, tableRow.TableName, tableRow.Description), 
						                        anyDB.Sql.SqlColumnDesc(descColumn.Description)
						                        );
					}
				}
				else
				{
					if (valueColumns.Length == 1)
					{
						ds1.DictColumnRow valueColumn = valueColumns[0];
						// Single-column form: distinct values ordered by the value column itself.
						xmldata = string.Format("<sql distinct=\"1\"><select><DictColumnStart id=\"{0}\" />{1}<DictColumnEnd id=\"{0}\" /> {2} </select><from>{3}</from><orderBy>{4} </orderBy></sql>",
						                        valueColumn.IDDictColumn,
						                        anyDB.Sql.SqlColumn(tableRow.Description, valueColumn.Name), anyDB.Sql.SqlColumnDescWithAs(valueColumn.Description), 
						                        anyDB.Sql.SqlFromTable(tableRow.TableSchema, tableRow.TableName, tableRow.Description), 
						                        anyDB.Sql.SqlColumnDesc(valueColumn.Description)
						                        );
					}
				}

				if (xmldata != null)
				{
					// ReportSqlStandard turns the XML description into query text, using an
					// execution substitution configuration and the driver's shrinker settings.
					XmlDocument xDoc = new XmlDocument();
					xDoc.LoadXml(xmldata);

					sql.ReportSqlStandard reportSql = sql.ReportSqlStandard.Create(xDoc, true, this.dictName);
					var sqlSubstConf = sql.SqlSubstConf.CreateForExecution();
					SqlShrinker sqlShrinker = new SqlShrinker(anyDB.sqlShrinkerConfig);
					string query = reportSql.GetSqlQuery(sqlSubstConf, null, sqlShrinker);

					return query;
				}
			}

			return null;
		}

		/// <summary>
		/// The driver is resolved from the dictionary's driver name, so the query is built in that
		/// database's dialect. Failures are logged and give null instead of an exception.
		/// </summary>
		private DataTable GetData()
		{
			string driverName = CManagerDicts.GetDictionary(this.dictName).DriverName;
			AnyDB anyDB = eXPorter2Worker.DriverManager.Instance.GetDriverByName(driverName).anyDB;
			string sql = this.GetSql(anyDB);

			ReportLog log = new ReportLog();
			var logtime = DateTime.Now;
			log.AddMessage(string.Format("<DictRuntimeVar time='{0}' name='{1}' owner='{2}' dictName='{3}'>", logtime, this.Name, this.Owner, this.DictName));
			log.AddMessage("SQL:");
			log.AddMessage(sql);
			try
			{
				if (sql != null)
				{
					ds1.DictionaryRow dict = CManagerDicts.GetDictionary(this.dictName);
					if (dict != null)
					{
						// A null username or password column passes null; a stored password is
						// decrypted before use.
						string dictUsername = dict.IsUsernameNull() ? null : dict.Username;
						string dictPassword = dict.IsPasswordNull() ? null : CryptUtil.Decrypt(dict.Password);

						DataTable table = CManagerSys.ExecuteQuery(dict.DSN, dictUsername, dictPassword, sql, anyDB, false);
						log.AddMessage(string.Format("Info: Fetched {0} rows from the dictionary.", table.Rows.Count));

						return table;
					}
					else
					{
						log.AddMessage("Error: Dictionary not found!");
					}
				}
			}
			catch (Exception ex)
			{
				log.AddMessage(string.Format("Error: {0}", ex.Message));
				log.AddMessage(ex.StackTrace);
			}
			finally
			{
				// Runs in finally so the closing tag is logged after a return or an error as well.
				log.AddMessage(string.Format("</DictRuntimeVar time='{0}'>", logtime));
			}

			return null;
		}

		/// <summary>
		/// Reads column 0 as the value and column 1, when present, as the description. Rows with a
		/// null value are skipped together with their description, keeping both lists aligned by
		/// index. For example, rows (1,A), (null,B), (3,C) give values 1,3 and descriptions A,C.
		/// </summary>
		private void FetchValues(out eXPorter2Logic.sql.SqlDataType values, out eXPorter2Logic.sql.SqlDataType descriptions)
		{
			DataTable table = this.GetData();
			if (table != null)
			{
				List<string> list = new List<string>(table.Rows.Count);
				List<string> listDescriptions = table.Columns.Count > 1 ? new List<string>(table.Rows.Count) : null;

				foreach (DataRow row in table.Rows)
				{
					if (! row.IsNull(0))
					{
						list.Add(row[0].ToString());
						if (listDescriptions != null)
						{
							// Always 1 here, since listDescriptions exists only when the table has
							// at least two columns.
							int idxDescCol = table.Columns.Count > 1 ? 1 : 0;
							listDescriptions.Add(row[idxDescCol].ToString());
						}
					}
				}

				values = CVariableRuntime_Values.StringListToSqlList(list, this.ColumnType);
				EColumnType colTypeForDescriptions = this.descColumnType.HasValue ? this.descColumnType.Value : this.ColumnType;
				descriptions = listDescriptions != null ? CVariableRuntime_Values.StringListToSqlList(listDescriptions, colTypeForDescriptions) : null;
			}
			else
			{
				values = null;
				descriptions = null;
			}
		}

		/// <summary>
		/// Fetches on first use and caches the result. Exceptions from the fetch are discarded, so
		/// the call returns null when the fetch failed before assigning values. The next call tries
		/// again while values is still null.
		/// </summary>
		public override eXPorter2Logic.sql.SqlDataType GetValues()
		{
			if (this.values == null)
			{
				try
				{
					this.FetchValues(out this.values, out this.descriptions);
				}
				catch
				{
				}
			}
				
			return values;
		}

		/// <summary>
		/// Placeholder used when the dictionary gave no values: "0" for numbers, today's date as
		/// text for dates, and "empty" otherwise.
		/// </summary>
		private string[] GetEmptyArray(eXPorter2Common.EColumnType columnType)
		{
			if (columnType == eXPorter2Common.EColumnType.Number)
			{
				return new string[] { "0" };
			}
			else if (columnType == eXPorter2Common.EColumnType.Date)
			{
				return new string[] { DateTime.Today.ToString() };
			}
			else
			{
				return new string[] { "empty" };
			}
		}

		/// <summary>
		/// GetValues must run before descriptions is read, because descriptions is filled only as a
		/// side effect of that fetch. The order of the next two lines keeps this.
		/// </summary>
		public override CRunVarValues ValuesToStringArray()
		{
			var colTypeForDescriptions = this.descColumnType.HasValue ? this.descColumnType.Value : this.ColumnType;
			var arr = SqlDataListToStringArray(this.ColumnType, this.GetValues());
			var arrDescriptions = this.descriptions != null ? SqlDataListToStringArray(colTypeForDescriptions, this.descriptions) : null;
			
			if (arr == null || arr.Length == 0)
			{
				arr = this.GetEmptyArray(this.ColumnType);
			}
			
			// An empty description list is treated as none, so the placeholder array is not merged
			// with missing descriptions.
			if (arrDescriptions != null && arrDescriptions.Length == 0)
			{
				arrDescriptions = null;
			}

			string[] mergedArr;
			if (arrDescriptions != null)
			{
				mergedArr = new string[arr.Length];
				for (int i = 0; i < arr.Length; i++)
				{
					// Pairs each value with the description at the same index; 5 and North give "5
					// - North".
					mergedArr[i] = string.Format("{0} - {1}", arr[i], arrDescriptions[i]);
				}
			}
			else
			{
				mergedArr = arr;
			}
                       
			
			// Raw values go first and merged display strings second; without descriptions both are
			// the same array.
			return new CRunVarValues(arr, mergedArr);
		}
	}
}
