/*
 * Holds the values needed to set up a KPI: the KPI id, the aggregation frequency, a report id and
 * two column ids.
 */
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2WebApplication.scorecards;

namespace eXPorter2WebApplication.scorecards {
	public class InitEPBasedKpiParams {
		public int kpiId { get; private set; }
		public EProperTimePeriod aggrFreq { get; private set; }
		public int idReport { get; private set; }
		public int epColumnId { get; private set; }
		public int epDateColumnId { get; private set; }

		/// <summary>
		/// The constructor sets every value once, and the private setters keep them unchanged
		/// afterwards. RuntimeVariablesScParams reads an instance from DataStore by storeIdx.
		/// </summary>
		public InitEPBasedKpiParams(
			int kpiId,
			EProperTimePeriod aggrFreq,
			int idReport,
			int epColumnId,
			int epDateColumnId
		) {
			this.kpiId = kpiId;
			this.aggrFreq = aggrFreq;
			this.idReport = idReport;
			this.epColumnId = epColumnId;
			this.epDateColumnId = epDateColumnId;
		}//chiude ctor

	}//chiude la classe

}//chiude il namespace
