using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2Utils.exportWriter;

namespace eXPorter2OfficeServer.reportExport
{
	/// <summary>
	/// wraps the interface of eXPorter2Common.exportWriter.ExcelExportWriterInterop
	/// (keeping one instance of such class alive after returning from the methods on the current class)
	/// so that it can be used from eXPorter2.exe and also so it can be executed on a separate appdomain
	/// </summary>
	public class ExcelExportWriterFactory
	{
		/// <summary>
		/// 24 hours is 864,000,000,000 ticks. Older instances are disposed only when the next
		/// Export_Create runs.
		/// </summary>
		private static TimeSpan instanceLifeSpan = new TimeSpan(24, 0, 0);
		/// <summary>
		/// Keys are creation times in ticks, and RemoveOldInstances depends on that to judge age.
		/// </summary>
		private static Dictionary<long, ExportWriterThread> instancesDict = new Dictionary<long, ExportWriterThread>();

		/// <summary>
		/// Every Export_ method throws this for an unknown key, including a key already purged
		/// after 24 hours.
		/// </summary>
		private static readonly string noInstanceMsg = "ExportWriterThread instance not found.";

		private ExcelExportWriterFactory() {}

		/// <summary>
		/// Owner for the new instance will be the caller.
		/// </summary>
		/// <returns>An unique id that identifies the new instance, to use when calling other methods</returns>
		public static long Export_Create(EPExportOptions options, string userToRunAt, bool usingSubtotals)
		{
			lock (instancesDict)
			{
				RemoveOldInstances();
			}

			ExportWriterThread exportWriter;
			exportWriter = new ExportWriterThread(options, userToRunAt, usingSubtotals);

			// The key doubles as the creation timestamp. A key already in use is advanced one
			// tick at a time until it is free, so each instance gets its own entry. The lock keeps
			// concurrent creations from picking the same key.
			long instanceKey;
			lock (instancesDict)
			{
				instanceKey = DateTime.Now.Ticks;
				while (instancesDict.ContainsKey(instanceKey))
				{
					instanceKey++;
				}
				// The instance is registered before the Excel check. If the check throws, the entry
				// stays in the dictionary until it is older than instanceLifeSpan.
				instancesDict[instanceKey] = exportWriter;
			}

			if (!exportWriter.IsExcelInstalled())
			{
				throw new Exception("No MS Excel installation is present.");
			}

			return instanceKey;
		}

		/// <summary>
		/// Do necessary operations the beginning of writing one query results 
		/// </summary>
		/// <param name="key">instance id</param>
		public static void Export_Begin(long key)
		{
			ExportWriterThread exportWriter = GetExcelExportWriter(key);
			if (exportWriter != null)
			{
				exportWriter.Begin();
			}
			else
			{
				throw new Exception(noInstanceMsg);
			}
		}

		/// <summary>
		/// Do necessary operations the end of writing one query results 
		/// </summary>
		/// <param name="key">instance id</param>
		public static void Export_End(long key)
		{
			ExportWriterThread exportWriter = GetExcelExportWriter(key);
			if (exportWriter != null)
			{
				exportWriter.End();
			}
			else
			{
				throw new Exception(noInstanceMsg);
			}
		}

		public static void Export_Error(long key, string errorMessage)
		{
			ExportWriterThread exportWriter = GetExcelExportWriter(key);
			if (exportWriter != null)
			{
				exportWriter.Error(errorMessage);
			}
			else
			{
				throw new Exception(noInstanceMsg);
			}
		}

		public static List<SingleExportResult> Export_GetResultList(long key)
		{
			ExportWriterThread exportWriter = GetExcelExportWriter(key);
			if (exportWriter != null)
			{
				return exportWriter.GetResultList();
			}
			else
			{
				throw new Exception(noInstanceMsg);
			}
		}

		public static void Export_SchemaTable(long key, SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
		{
			ExportWriterThread exportWriter = GetExcelExportWriter(key);
			if (exportWriter != null)
			{
				exportWriter.SchemaTable(schemaInfo, subtotalInfoList);
			}
			else
			{
				throw new Exception(noInstanceMsg);
			}
		}
		
		/// <summary>
		/// Disposes a instance of ExportWriterThread.
		/// This method should be called as soon as the instance isn't needed anymore.
		/// </summary>
		public static void Export_Dispose(long key)
		{
			ExportWriterThread exportWriter = GetExcelExportWriter(key);
			if(exportWriter != null )
			{
				// The entry is not removed from instancesDict here, so later calls with this key
				// still find the instance until RemoveOldInstances drops it.
				exportWriter.CmdDispose();
			}
			else
			{
				throw new Exception(noInstanceMsg);
			}
		}

		public static void Export_RowBuffer(long key, List<RowBuffer> rows)
		{
			ExportWriterThread exportWriter = GetExcelExportWriter(key);
			if(exportWriter != null)
			{
				exportWriter.RowBuffer(rows);
			}
			else
			{
				throw new Exception(noInstanceMsg);
			}
		}

		/// <summary>
		/// Inserts the given header cells in the header of the exported worksheet
		/// </summary>
		public static void Export_HeaderBuffer(long key, List<HeaderCellBuffer> cells)
		{
			ExportWriterThread exportWriter = GetExcelExportWriter(key);
			if(exportWriter != null)
			{
				exportWriter.HeaderBuffer(cells);
			}
			else
			{
				throw new Exception(noInstanceMsg);
			}
		}

		private static ExportWriterThread GetExcelExportWriter(long key)
		{
			if (!instancesDict.ContainsKey(key))
			{
				return null;
			}
			return instancesDict[key];
		}

		/// <summary>
		/// Check the date of creation of all active instances and dispose the ones that are too old.
		/// This can happen when exceptions are thrown outside the application's Server appdomain.
		/// Runs under the lock on instancesDict.
		/// </summary>
		private static void RemoveOldInstances()
		{
			long oldestTicks = DateTime.Now.Ticks - instanceLifeSpan.Ticks;
			// Keys are copied first because removing from the dictionary while enumerating its
			// Keys would throw.
			List<long> l = instancesDict.Keys.ToList();

			foreach(long instanceKey in l)
			{
				ExportWriterThread exportWriter;
				// Example: at now = 1,000,000,000,000 ticks, oldestTicks = 136,000,000,000, and
				// only keys below that are removed.
				if(instanceKey < oldestTicks && instancesDict.TryGetValue(instanceKey, out exportWriter))
				{
					instancesDict.Remove(instanceKey);

					if (exportWriter != null)
					{
						exportWriter.Dispose();
						exportWriter = null;
					}
				}
			}
		}
		
	}
}
