/*
 * Supplies the same table, view and column lists as the database-backed provider, but builds them
 * from the table definitions stored in the import item instead of querying a database. Every table
 * is marked checked, and its display name is its schema in brackets followed by the table name.
 * Columns start out typed as varchar. GetColumnType then writes the stored data type and length
 * back into the row. GetAnyDB only resolves the driver named in the import.
 */
using eXPorter2Common;
using eXPorter2DataRepo;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Worker;

using System;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Xml.Serialization;
namespace eXPorter2Logic.exportImport {
	internal class DummySysTabColProvider : ISysTabColProvider {
		public dsViewDict.SysTablesViewsDataTable GetTablesViews(DictImportItem dictImportItem, AnyDB anyDB, string dictToUpdate, out MyError error) {
			error = null;
			dsViewDict.SysTablesViewsDataTable tablesViewsTable = new dsViewDict.SysTablesViewsDataTable();
			foreach(XDIDictTable_Import xdiDictTable in dictImportItem.xdiDictImport.xdiDictTables) {
				dsViewDict.SysTablesViewsRow drNew = tablesViewsTable.NewSysTablesViewsRow();
				drNew[tablesViewsTable.ownerColumn.ColumnName] = xdiDictTable.tableSchema;	//	SysTablesViews -> owner
				drNew[tablesViewsTable.nameColumn.ColumnName] = xdiDictTable.tableName;	//	SysTablesViews -> name
				drNew[tablesViewsTable.ARTcheckedColumn.ColumnName] = (int)1;
				drNew[tablesViewsTable.ARTsequenceColumn.ColumnName] = xdiDictTable.sequence;
				drNew[tablesViewsTable.ARTdescriptionColumn.ColumnName] = xdiDictTable.description;
				drNew[tablesViewsTable.isViewColumn.ColumnName] = xdiDictTable.isView ? (int)1 : (int)0;
				// Example: schema "dbo" and table "Orders" give "[dbo] Orders".
				drNew[tablesViewsTable.ARTnameColumn.ColumnName] = String.Format("[{0}] {1}", xdiDictTable.tableSchema, xdiDictTable.tableName);
				tablesViewsTable.Rows.Add(drNew);
			}
			return tablesViewsTable;
		}
		public dsViewDict.SysColumnsDataTable GetColumns(DictImportItem dictImportItem, string ownerName, string tableName, string dictToUpdate, AnyDB anyDB, bool selectColumns) {
			dsViewDict.SysColumnsDataTable columnsTable = new dsViewDict.SysColumnsDataTable();
			foreach(XDIDictTable_Import xdiDictTable in dictImportItem.xdiDictImport.xdiDictTables) {
				// Only the first table matching both schema and name contributes columns; a pair
				// with no match yields an empty table.
				if(xdiDictTable.tableSchema == ownerName && xdiDictTable.tableName == tableName) {
					foreach(XDIDictColumn_Import xdiDictColumn in xdiDictTable.xdiDictColumns) {
						dsViewDict.SysColumnsRow drNew = columnsTable.NewSysColumnsRow();
						drNew[columnsTable.nameColumn.ColumnName] = xdiDictColumn.name;
						// Every column starts as varchar; GetColumnType later overwrites the type
						// with the stored data type.
						drNew[columnsTable.typeColumn.ColumnName] = (int)EColumnType.varchar;
						drNew[columnsTable.selectedColumn.ColumnName] = xdiDictColumn.selected ? (int)1 : (int)0;
						drNew[columnsTable.ARTdescriptionColumn.ColumnName] = xdiDictColumn.description;
						drNew[columnsTable.ARTsequenceColumn.ColumnName] = xdiDictColumn.sequence;
						columnsTable.Rows.Add(drNew);
					}
					break;
				}
			}
			return columnsTable;
		}
		public EColumnType GetColumnType(AnyDB anyDB, dsViewDict.SysColumnsRow drColumn, XDIDictColumn_Import xdiDictColumn) {
			EColumnType columnType = anyDB.GetColumnType((int)xdiDictColumn.dataType, xdiDictColumn.maxLength);
			// The row is updated in place through its own table, so later readers of the row see
			// the stored type. Length stays unset when maxLength is null.
			dsViewDict.SysColumnsDataTable columnsTable = (dsViewDict.SysColumnsDataTable)drColumn.Table;
			drColumn[columnsTable.typeColumn.ColumnName] = (int)xdiDictColumn.dataType;
			if(xdiDictColumn.maxLength != null) {
				drColumn[columnsTable.lengthColumn.ColumnName] = (int)xdiDictColumn.maxLength;
			}
			return columnType;
		}
		public AnyDB GetAnyDB(DictImportItem dictImportItem, out MyError error) {
			error = null;
			try {
				// Any exception while resolving the driver becomes a MyError, and the method
				// returns null.
				AnyDB anyDB = DriverManager.Instance.GetDriverByName(dictImportItem.xdiDictImport.driverName).anyDB;
				return anyDB;
			} catch(Exception ex) {
				error = new MyError(ex);
				return null;
			}
		}
	}
}
