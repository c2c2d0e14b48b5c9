/*
 * Supplies table, view and column lists for a dictionary import by reading a live database through
 * the item's new DSN name and credentials. GetAnyDB tests the connection and yields the database
 * wrapper that the other methods take. Table and column lists come from DictImportManager, and
 * column types come from the database's own type codes.
 */
using eXPorter2Common;
using eXPorter2DataRepo;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Worker;

using System.Data.Odbc;
using System.Data.SqlClient;
using System.Xml.Serialization;
namespace eXPorter2Logic.exportImport {
	internal class DBSysTabColProvider : ISysTabColProvider {
		public dsViewDict.SysTablesViewsDataTable GetTablesViews(DictImportItem dictImportItem, AnyDB anyDB, string dictToUpdate, out MyError error) {
			string dsnName = dictImportItem.newDSNName;
			string userName = dictImportItem.credentials.username;
			string password = dictImportItem.credentials.password;
			dsViewDict.SysTablesViewsDataTable tablesViewsTable = DictImportManager.GetTablesViews(dsnName, userName, password, anyDB, dictToUpdate, out error);
			return tablesViewsTable;
		}
		public dsViewDict.SysColumnsDataTable GetColumns(DictImportItem dictImportItem, string ownerName, string tableName, string dictToUpdate, AnyDB anyDB, bool selectColumns) {
			string dsnName = dictImportItem.newDSNName;
			string userName = dictImportItem.credentials.username;
			string password = dictImportItem.credentials.password;
			dsViewDict.SysColumnsDataTable columnsTable = DictImportManager.GetColumns(dsnName, userName, password, ownerName, tableName, dictToUpdate, anyDB, selectColumns);
			return columnsTable;
		}
		public EColumnType GetColumnType(AnyDB anyDB, dsViewDict.SysColumnsRow drColumn, XDIDictColumn_Import xdiDictColumn) {
			// The import column is ignored here; type and length come from the system column row,
			// and a null length is passed on as null.
			EColumnType columnType = anyDB.GetColumnType(drColumn.type, drColumn.IslengthNull() ? (int?)null : drColumn.length);
			return columnType;
		}
		public AnyDB GetAnyDB(DictImportItem dictImportItem, out MyError error) {
			// Any error from the connection test is passed out through error.
			AnyDB anyDB = CDBManager.TestConnection(dictImportItem.NewDSNName, dictImportItem.DriverName, dictImportItem.credentials.username, dictImportItem.credentials.password, out error);
			return anyDB;
		}
	}
}
