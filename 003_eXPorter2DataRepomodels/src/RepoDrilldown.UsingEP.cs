using System.Linq;

namespace eXPorter2DataRepo.models
{
    public partial class RepoDrilldown
    {
        /// <summary>
        /// Drilldowns whose layers are built on the EP named epName of dictionary dictName.
        /// </summary>
        private IQueryable<Drilldown> GetDrilldownsUsingEP(string epName, string dictName)
        {
            return dc.Drilldowns.Where(d => d.DrilldownLayers.Any(l =>
                l.DrilldownGroupColumn.ReportColumn.ReportTable.Report.EP.EPName == epName
                && l.DrilldownGroupColumn.ReportColumn.ReportTable.Report.DictName == dictName));
        }
    }
}
