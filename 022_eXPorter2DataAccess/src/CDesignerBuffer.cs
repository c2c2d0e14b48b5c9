/*
 * Holds one set of buffer objects shared across the application domain. Each buffer is a
 * CGenericTimeDataBuffer or CGenericTimeDataBuffer_string instance typed for one kind of data:
 * typed data tables, single typed rows, dictionaries of them, string and int lists, or plain
 * objects. A static field initializer creates every instance when the class is first used, and a
 * get-only static property exposes it, so all callers read and write the same buffer objects. The
 * class adds no logic of its own; storage and lookup behaviour come from the two buffer classes.
 */
using System.Collections.Generic;

namespace eXPorter2DataAccess
{
    /// <summary>
    /// The class is not static, but all its members are, so creating an instance gives no separate
    /// copy of any buffer, and data stored by one caller is seen by every other.
    /// </summary>
    public class CDesignerBuffer
    {
        /// <summary>
        /// These three item buffers share the ViewReportItemDataTable type argument but are
        /// separate instances. Data placed in ViewReportItems is not visible through ViewEPItems or
        /// ViewViewItems, so callers must read from the property they wrote to.
        /// </summary>
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable> viewReportItemsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable>();
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable> viewEPItemsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable>();
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable> viewViewItemsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable>();
        /// <summary>
        /// Returns the same instance on every call, because the private field is only assigned by
        /// its initializer inside this non-partial class; callers may keep the reference without it
        /// going stale.
        /// </summary>
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable> ViewReportItems
        {
            get { return viewReportItemsBuffer; }
        }
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable> ViewEPItems
        {
            get { return viewEPItemsBuffer; }
        }
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemDataTable> ViewViewItems
        {
            get { return viewViewItemsBuffer; }
        }
     
        /// <summary>
        /// ViewViewColumns and ViewDictTableColumns below hold the same
        /// ViewReportItemColumnDataTable type but are built on the two different buffer classes.
        /// They are therefore separate stores whose access members come from different types.
        /// </summary>
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable> viewViewColumnsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable> ViewViewColumns
        {
            get { return viewViewColumnsBuffer; }
        }


        static CGenericTimeDataBuffer<eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable> viewDictTableColumnsBuffer = new CGenericTimeDataBuffer<eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable>();
        public static CGenericTimeDataBuffer<eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable> ViewDictTableColumns
        {
            get { return viewDictTableColumnsBuffer; }
        }
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable> viewDictRelationsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable> ViewDictRelations
        {
            get { return viewDictRelationsBuffer; }
        }
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewViewListDataTable> viewViewListBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewViewListDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewViewListDataTable> ViewList
        {
            get { return viewViewListBuffer; }
        }
        /// <summary>
        /// Unlike EPList_byUser below, which holds a single ViewEPListDataTable, this buffer's type
        /// argument is a Dictionary from string to ViewEPListDataTable. A value read from it is a
        /// whole dictionary that the caller then indexes by its own string key.
        /// </summary>
        static CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ViewEPListDataTable>> viewEPListBuffer = new CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ViewEPListDataTable>>();

        public static CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ViewEPListDataTable>> EPList
        {
            get { return viewEPListBuffer; }
        }
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewEPListDataTable> viewEPListBuffer_byUser = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewEPListDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewEPListDataTable> EPList_byUser
        {
            get { return viewEPListBuffer_byUser; }
        }


        /// <summary>
        /// ViewDetails and EPDetails below are separate buffers with the same type argument, a
        /// Dictionary of string to ReportDetailsRow; storing into one leaves the other unchanged.
        /// </summary>
        static CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>> viewDetailsBuffer = new CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>>();

        public static CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>> ViewDetails
        {
            get { return viewDetailsBuffer; }
        }
        static CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>> epDetailsBuffer = new CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>>();

        public static CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>> EPDetails
        {
            get { return epDetailsBuffer; }
        }
        /// <summary>
        /// ViewCriterias uses CGenericTimeDataBuffer rather than the _string variant that most
        /// table buffers here use, so its access members are those of the other buffer class.
        /// </summary>
        static CGenericTimeDataBuffer<eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable> viewCriteriasBuffer = new CGenericTimeDataBuffer<eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable>();
        public static CGenericTimeDataBuffer<eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable> ViewCriterias
        {
            get { return viewCriteriasBuffer; }
        }


        /// <summary>
        /// The three variable buffers here and the two export-option buffers after them are typed
        /// as object, so the compiler checks nothing. Each reader must cast to the type the writer
        /// stored, and a wrong cast fails at run time with InvalidCastException.
        /// </summary>
        static CGenericTimeDataBuffer<object> sysVariablesBuffer = new CGenericTimeDataBuffer<object>();
        public static CGenericTimeDataBuffer<object> SysVariables
        {
            get { return sysVariablesBuffer; }
        }
        static CGenericTimeDataBuffer<object> runVarsBuffer = new CGenericTimeDataBuffer<object>();
        public static CGenericTimeDataBuffer<object> RunVars
        {
            get { return runVarsBuffer; }
        }
        static CGenericTimeDataBuffer<object> preVarsBuffer = new CGenericTimeDataBuffer<object>();
        public static CGenericTimeDataBuffer<object> PreVars
        {
            get { return preVarsBuffer; }
        }


        static CGenericTimeDataBuffer<object> epExportOptionsBuffer = new CGenericTimeDataBuffer<object>();
        public static CGenericTimeDataBuffer<object> EpExportOptions
        {
            get { return epExportOptionsBuffer; }
        }
        static CGenericTimeDataBuffer<object> viewExportOptionsBuffer = new CGenericTimeDataBuffer<object>();
        public static CGenericTimeDataBuffer<object> ViewExportOptions
        {
            get { return viewExportOptionsBuffer; }
        }


        /// <summary>
        /// EPTypes and LPTypes hold tables from the ds1 data set rather than dsViewReport, each in
        /// its own CGenericTimeDataBuffer.
        /// </summary>
        static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.EPTypeDataTable> epTypesBuffer = new CGenericTimeDataBuffer<eXPorter2DataSets.ds1.EPTypeDataTable>();
        public static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.EPTypeDataTable> EPTypes
        {
            get { return epTypesBuffer; }
        }
        static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.LPTypeDataTable> lpTypesBuffer = new CGenericTimeDataBuffer<eXPorter2DataSets.ds1.LPTypeDataTable>();
        public static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.LPTypeDataTable> LPTypes
        {
            get { return lpTypesBuffer; }
        }


        static CGenericTimeDataBuffer<string> epUserQueryBuffer = new CGenericTimeDataBuffer<string>();
        public static CGenericTimeDataBuffer<string> EPUserQuery
        {
            get { return epUserQueryBuffer; }
        }


        /// <summary>
        /// Processes and ProcessParams are separate buffers for two ds1 tables, and nothing here
        /// keeps them in step. A caller that refreshes one must refresh the other itself if the two
        /// have to match.
        /// </summary>
        static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.ProcessDataTable> processesBuffer = new CGenericTimeDataBuffer<eXPorter2DataSets.ds1.ProcessDataTable>();
        public static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.ProcessDataTable> Processes
        {
            get { return processesBuffer; }
        }
        static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.ProcessParamDataTable> processParamsBuffer = new CGenericTimeDataBuffer<eXPorter2DataSets.ds1.ProcessParamDataTable>();
        
        public static CGenericTimeDataBuffer<eXPorter2DataSets.ds1.ProcessParamDataTable> ProcessParams
        {
            get { return processParamsBuffer; }
        }


        /// <summary>
        /// ServerAddresses and SMSAddresses both hold List&lt;string&gt; values, but
        /// ServerAddresses uses the _string buffer class and SMSAddresses the plain one. They are
        /// separate stores whose access members come from different types.
        /// </summary>
        static CGenericTimeDataBuffer_string<List<string>> serverAddressesBuffer = new CGenericTimeDataBuffer_string<List<string>>();
        public static CGenericTimeDataBuffer_string<List<string>> ServerAddresses
        {
            get { return serverAddressesBuffer; }
        }
        static CGenericTimeDataBuffer<List<string>> smsAddressesBuffer = new CGenericTimeDataBuffer<List<string>>();
        public static CGenericTimeDataBuffer<List<string>> SMSAddresses
        {
            get { return smsAddressesBuffer; }
        }

        
        
        /// <summary>
        /// These group buffers hold tables from ds2, while the via-group buffers below hold tables
        /// from dsViewLP, dsViewReport and dsViewDash. The two sets are separate stores, and
        /// nothing in this class copies data between them.
        /// </summary>
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupLPDataTable> groupLPsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupLPDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupLPDataTable> GroupLPs
        {
            get { return groupLPsBuffer; }
        }
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupEPDataTable> groupEPsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupEPDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupEPDataTable> GroupEPs
        {
            get { return groupEPsBuffer; }
        }
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupDashDataTable> groupDashBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupDashDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.ds2.UsergroupDashDataTable> GroupDash
        {
            get { return groupDashBuffer; }
        }


        
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable> viewLPsViaGroupBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable> ViewLPsViaGroup
        {
            get { return viewLPsViaGroupBuffer; }
        }
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable> viewEPsViaGroupBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable> ViewEPsViaGroup
        {
            get { return viewEPsViaGroupBuffer; }
        }
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable> viewDashViaGroupBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable> ViewDashViaGroup
        {
            get { return viewDashViaGroupBuffer; }
        }

        /// <summary>
        /// LPDetails holds single LPDetailsRow values rather than a table or a dictionary, unlike
        /// ViewDetails and EPDetails above.
        /// </summary>
        static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewLP.LPDetailsRow> lpDetailsBuffer = new CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewLP.LPDetailsRow>();
        public static CGenericTimeDataBuffer_string<eXPorter2DataSets.dsViewLP.LPDetailsRow> LPDetails
        {
            get { return lpDetailsBuffer; }
        }
        static CGenericTimeDataBuffer_string<List<int>> varSequenceBuffer = new CGenericTimeDataBuffer_string<List<int>>();
        public static CGenericTimeDataBuffer_string<List<int>> VarSequence
        {
            get { return varSequenceBuffer; }
        }
    }
}
