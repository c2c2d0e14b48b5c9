/*
 * Gather reads storeIdx from the request and looks up the InitEPBasedKpiParams stored under it in
 * DataStore.
 */
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication.scorecards
{
	public class RuntimeVariablesScParams : IGather, IRuntimeVariablesParams
	{
		public int storeIdx { get; private set; }
		public InitEPBasedKpiParams initEPBasedKpiParams { get; private set; }
		public ERuntimeVarParamsMode mode { get; private set; }

		public bool Gather()
		{
			int? storeIdxOpt = Utils.ParseInt(WebUtils.Request("storeIdx"));

			// Gather succeeds only when storeIdx parses and the lookup finds an entry. It then
			// keeps that entry and sets mode to EndingPointBasedRuntimeVarsKpi.
			if(storeIdxOpt != null) {
				int storeIdx = storeIdxOpt.Value;
				this.storeIdx = storeIdx;

				eXPorter2WebApplication.scorecards.InitEPBasedKpiParams initEPBasedKpiParams =
						DataStore<eXPorter2WebApplication.scorecards.InitEPBasedKpiParams>.GetFromStore(storeIdx);

				// When the lookup finds nothing, storeIdx is already set but Gather returns false
				// and initEPBasedKpiParams keeps its previous value.
				if(initEPBasedKpiParams != null) {
					this.initEPBasedKpiParams = initEPBasedKpiParams;
					this.mode = ERuntimeVarParamsMode.EndingPointBasedRuntimeVarsKpi;
					return true;
				}//chiude if
			}//chiude if

			return false;
		}//chiude Gather()

	}//chiude la classe

}//chiude il namespace
