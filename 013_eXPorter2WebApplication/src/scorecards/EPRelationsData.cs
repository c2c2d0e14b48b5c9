using System.Collections.Generic;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.scorecards
{
    //! A wrapper class encapsulating attributes that hold EP-base KPI(s) and KPI-based KPI(s). 
    /*! A wrapper class encapsulating attributes that hold EP-base KPI(s) and KPI-based KPI(s). */
    class EPRelationsData
    {
        //! Holds EP-base KPIs.
        public List<Kpi> epBaseKpiList { get; private set; }
        //! Holds the EP.
        public EP ep { get; private set; }
        //! Holds the KPI-based KPIs.
        public List<Kpi> kpiBasedKpiList = new List<Kpi>();

        //! A constructor for the wrapper.
        /*! A constructor for the wrapper.
            \param ep The EP to construct the wrapper on.
            \param epBaseKpiList The EP-base KPIs to construct the wrapper on.
        */
        public EPRelationsData(EP ep, List<Kpi> epBaseKpiList)
        {
            // The lists are kept as passed in; kpiBasedKpiList starts empty and is filled by the
            // caller after construction.
            this.ep = ep;
            this.epBaseKpiList = epBaseKpiList;
        }
    }
}
