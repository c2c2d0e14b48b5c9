/*
 * Adapts an OLE DB command to IAnyCommand. It is created from an OleDbConnection and passes
 * timeout, text, execution and cancellation straight to the inner command. Readers it opens are
 * wrapped in SybaseDataReader, so callers only see the IAnyDataReader abstraction.
 */
using System;
using eXPorter2DataSources;

namespace eXPorter2Driver {
		public class SybaseCommand : IAnyCommand, IDisposable {
		private System.Data.IDbCommand cmd;
		public SybaseCommand(System.Data.OleDb.OleDbConnection oleDbConnection){
			cmd = oleDbConnection.CreateCommand();
		}

		#region IAnyCommand Members
		public int CommandTimeout{
			get {return cmd.CommandTimeout;}
			set {cmd.CommandTimeout = value;}
		}

		public string CommandText{
			get {return cmd.CommandText;}
			set {cmd.CommandText = value;}
		}

		public object ExecuteScalar(){
			return cmd.ExecuteScalar();
		}

		public eXPorter2DataSources.IAnyDataReader ExecuteReader(){
			return new SybaseDataReader(cmd.ExecuteReader());
		}
		
		public void Cancel(){
			cmd.Cancel();
		}

		#endregion
		
		public void Dispose() {
			cmd.Dispose();
		}

		/// <summary>
		/// OLE DB refuses to execute a command on a connection with a pending transaction unless
		/// that transaction is attached here first.
		/// </summary>
		public void SetTransaction(System.Data.IDbTransaction transaction) {
			cmd.Transaction = transaction;
		}
	}
}
