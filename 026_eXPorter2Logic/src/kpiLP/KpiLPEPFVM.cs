/*
 * Carries a report's id, names, owner and display text, without behavior.
 */
namespace eXPorter2Logic.kpiLP
{
    public class KpiLPEPFVM
    {
        public int idReport;
        public string epName;
        public string dictName;
        public string owner;
        public string kpiLPDisplay;
    }
}
