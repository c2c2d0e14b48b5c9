/*
 * Settings for an export. The abstract base holds the target folder and file name, and
 * LPExportSettings adds the list of names to export.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Runtime.Serialization;

namespace eXPorter2Common.exportImport
{
	[Serializable]
	[DataContract]
	public abstract class ExportSettings
	{
		public string folder;

		public string filename;

		public ExportSettings(string folder)
		{
			this.folder = folder;
		}

		public ExportSettings(string folder, string filename)
		{
			this.folder = folder;
			this.filename = filename;
		}
	}

	[Serializable]
	[DataContract]
	public class LPExportSettings : ExportSettings
	{
		public List<string> lpNames;

		/// <summary>
		/// Sets only the folder. filename and lpNames stay null until they are assigned directly.
		/// </summary>
		public LPExportSettings(string folder)
			: base(folder)
		{ 
		}

		public LPExportSettings(List<string> lpNames, string folder, string filename)
			: base(folder, filename)
		{
			this.lpNames = lpNames;
		}
	}
}
