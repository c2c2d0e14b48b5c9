using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Runtime.Serialization;

namespace eXPorter2Common
{
	[DataContract]
	[Serializable]
	public class CChart
	{
		/// <summary>
		/// Exactly one of the two names is expected to be set; Print treats a null chart-sheet name
		/// as a chart object.
		/// </summary>
		public string chartAsObject_sheetName; // when not null, chart is within a worksheet
		public string chartAsSheet_chartName; // when not null, chart is a chart sheet
		public int chartAsObject_chartIndexWithinSheet = -1; // index of chart object within the worksheet (zero-based)
		public int? width = null;
		public int? height = null;

		public CChart(string chartAsObject_sheetName, int chartAsObject_chartIndexWithinSheet)
		{
			this.chartAsObject_sheetName = chartAsObject_sheetName;
			this.chartAsObject_chartIndexWithinSheet = chartAsObject_chartIndexWithinSheet;
		}

		public CChart(string chartAsSheet_chartName)
		{
			this.chartAsSheet_chartName = chartAsSheet_chartName;
		}

		public string Print()
		{
			if (chartAsSheet_chartName != null)
			{
				return chartAsSheet_chartName;
			}
			else // chartAsObject_sheetName != null
			{
				// The stored index is zero-based and shown one-based; for example Sheet1 with
				// index 0 prints as "[Sheet1] chart 1".
				return string.Format("[{0}] chart {1}", chartAsObject_sheetName, chartAsObject_chartIndexWithinSheet + 1);
			}
		}
	}
}
