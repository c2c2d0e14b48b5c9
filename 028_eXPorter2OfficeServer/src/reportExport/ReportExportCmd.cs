using System;
using System.Collections.Generic;
using System.Threading;
using eXPorter2Common;
using eXPorter2OfficeServer.helpers;
using eXPorter2Utils.exportWriter;

namespace eXPorter2OfficeServer.reportExport
{
	/// <summary>
	/// All the code that gets executed on the ExcelExportWriterInterop instance must execute in the ExportWriterThread thread (instance).
	/// Each method of ReportExportCmd executes in a different thread, which makes it impossible to execute the methods directly.
	/// Instead, create instances of this class, which delay the execution, until the Execute() method gets called in ExportWriterThread's thread.
	/// 
	/// If this wasn't delayed, OLE communication with MS Excel would fail, since we're trying to modify an instance of MS Excel outside the thread the instance of Excel was created in.
	/// </summary>
	abstract class ReportExportCmd
	{
		/// <summary>
		/// Written on the writer thread and polled by WaitUntilDone on the caller's thread. It
		/// starts false and is set once.
		/// </summary>
		public bool done = false; //to be used with WaitUntilDone

		/// <summary>
		/// What ActualExecute threw, if anything; WaitUntilDone throws it on the caller's thread.
		/// </summary>
		private Exception error;
		
		/// <summary>
		/// Execute the command in the current thread.
		/// </summary>
		/// <param name="exportWriter"></param>
		protected abstract void ActualExecute(ExcelExportWriterInterop exportWriter);

		/// <summary>
		/// Must run on the thread that created the Excel instance. An exception is kept for the
		/// waiting caller and done is still set, so the writer thread goes on with the next command.
		/// </summary>
		public void Execute(ExcelExportWriterInterop exportWriter)
		{
			try
			{
				this.ActualExecute(exportWriter);
			}
			catch (Exception ex)
			{
				this.error = ex;
			}
			this.done = true;
		}

		/// <summary>
		/// Blocks the calling thread until Execute() has finished on this instance.
		/// </summary>
		public void WaitUntilDone()
		{
			// Polls every 100 ms and has no timeout. A caller can wake up to 100 ms after the
			// command finished.
			while(!this.done)
			{
				Thread.Sleep(100);
			}
			if (this.error != null)
			{
				throw new Exception(this.error.Message, this.error);
			}
		}
	}

	class ReportExportCmd_Begin : ReportExportCmd
	{
		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			exportWriter.Begin();
		}
	}

	class ReportExportCmd_HeaderBuffer : ReportExportCmd
	{
		private List<HeaderCellBuffer> cells;

		public ReportExportCmd_HeaderBuffer(List<HeaderCellBuffer> cells)
		{
			this.cells = cells;
		}

		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			// A null list writes nothing, not even HeaderEnd.
			if (this.cells != null)
			{
				foreach (HeaderCellBuffer cell in this.cells)
				{
					exportWriter.HeaderCell(cell.desc, cell.i);
				}
				exportWriter.HeaderEnd();
			}
		}
	}

	class ReportExportCmd_RowBuffer : ReportExportCmd
	{
		private List<RowBuffer> rows;

		public ReportExportCmd_RowBuffer(List<RowBuffer> rows)
		{
			this.rows = rows;
		}

		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			foreach (RowBuffer row in this.rows)
			{
				// Rows with a null or empty cell list are skipped entirely and get no RowEnd, so
				// they never produce a blank row.
				if (row.cells != null && row.cells.Count > 0)
				{
					foreach (CellBuffer cell in row.cells)
					{
						exportWriter.Cell(cell.obj, cell.i, cell.columnName);
					}
					exportWriter.RowEnd();
				}
			}
		}
	}

	class ReportExportCmd_End : ReportExportCmd
	{
		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			exportWriter.End();
		}
	}

	class ReportExportCmd_Error : ReportExportCmd
	{
		private string errorMessage;

		public ReportExportCmd_Error(string errorMessage)
		{
			this.errorMessage = errorMessage;
		}

		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			exportWriter.Error(this.errorMessage);
		}
	}

	class ReportExportCmd_SchemaTable : ReportExportCmd
	{
		private SchemaInfo schemaInfo;
		private List<SubtotalInfo> subtotalInfoList;

		public ReportExportCmd_SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
		{
			this.schemaInfo = schemaInfo;
			this.subtotalInfoList = subtotalInfoList;
		}

		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			exportWriter.SchemaTable(schemaInfo, subtotalInfoList);
		}
	}

	class ReportExportCmd_GetResult : ReportExportCmd
	{
		/// <summary>
		/// Starts as an empty list, so reading it before Execute ran gives no results rather than
		/// null.
		/// </summary>
		public List<SingleExportResult> results = new List<SingleExportResult>();

		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			this.results = exportWriter.GetResultList();
		}
	}

	class ReportExportCmd_IsExcelInstalled : ReportExportCmd
	{
		public bool result = false;

		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			// Ignores exportWriter, but the check still runs on the writer thread like every other
			// command.
			this.result = ExcelInstallationChecker.IsExcelInstalled();
		}
	}

	class ReportExportCmd_Dispose : ReportExportCmd
	{
		protected override void ActualExecute(ExcelExportWriterInterop exportWriter)
		{
			exportWriter.Dispose();
		}
	}
}
