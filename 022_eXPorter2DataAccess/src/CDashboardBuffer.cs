/*
 * Shared static caches for dashboard data: dashboard view tables, the whole dashboard list, dash
 * types, dashlets and lists of related LP names. Each buffer is created once when the type
 * initializes. Its getter only hands back that field and never replaces it, so every caller works
 * on the same buffer object. Filling, reading and clearing all go through the buffer's own
 * methods.
 */
using System.Collections.Generic;
using eXPorter2DataSets;

namespace eXPorter2DataAccess
{
    public class CDashboardBuffer
    {
        /// <summary>
        /// Dashboard view rows, held in the _string variant of the buffer; the whole-list cache
        /// below uses the plain variant for the same table type.
        /// </summary>
        private static CGenericTimeDataBuffer_string<dsViewDash.ViewDashboardDataTable> viewDashboardListBuffer = new CGenericTimeDataBuffer_string<dsViewDash.ViewDashboardDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewDash.ViewDashboardDataTable> ViewDashboardList
        {
            get { return viewDashboardListBuffer; }
        }

        private static CGenericTimeDataBuffer<dsViewDash.ViewDashboardDataTable> viewWholeDashboardListBuffer = new CGenericTimeDataBuffer<dsViewDash.ViewDashboardDataTable>();
        public static CGenericTimeDataBuffer<eXPorter2DataSets.dsViewDash.ViewDashboardDataTable> ViewWholeDashboardList
        {
            get { return viewWholeDashboardListBuffer; }
        }

        private static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.DashTypeDataTable> dashTypesBuffer = new CGenericTimeDataBuffer<eXPorter2DataSets.ds1.DashTypeDataTable>();
        public static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.DashTypeDataTable> DashTypes
        {
            get { return dashTypesBuffer; }
        }

        private static CGenericTimeDataBuffer_string<eXPorter2DataSets.ds1.DashletDataTable> dashletsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.ds1.DashletDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.ds1.DashletDataTable> Dashlets
        {
            get { return dashletsBuffer; }
        }

        /// <summary>
        /// Related LP names are cached as plain string lists rather than data tables.
        /// </summary>
        private static CGenericTimeDataBuffer_string<List<string>> relatedLPsBuffer = new CGenericTimeDataBuffer_string<List<string>>();
        public static CGenericTimeDataBuffer_string<List<string>> RelatedLPs
        {
            get { return relatedLPsBuffer; }
        }
    }
}
