/*
 * Keeps a session copy of the report criteria for the advanced criteria editor. The copy is
 * stamped with the designer's report type and name when it is stored. If the designer has since
 * switched to another report, the next read discards the copy and copies
 * ReportCriteriaManager.Criterias again. Clear resets the list and both stamps.
 */
using System.Collections.Generic;

using System.Web;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic.sql;
using eXPorter2DataSets;
using eXPorter2Utils;

namespace eXPorter2Logic
{
    public class ReportCriteria_AdvManager
    {
        public static List<ReportCriteria<IField>> Criterias
        {
            get 
            {
                ISessionContainer session = Containers.SessionContainer;
                var list = session[SKeys.ReportCriteria_Criterias] as List<ReportCriteria<IField>>;
                var type = session[SKeys.ReportCriteria_CriteriaAdv_ReportType] as EReport?;
                var name = session[SKeys.ReportCriteria_CriteriaAdv_ReportName] as string;
                // The list is rebuilt when none is stored, or when a stamp exists and the type or
                // name differs. For example, a list stamped Standard/"A" is replaced once the
                // designer holds Standard/"B". A list with no type stamp is reused as is.
                if (list == null || (type != null && (DesignerParamsManager.reportType != type.Value || DesignerParamsManager.reportName != name)))
                {
                    // The copy gets its own list, so adding or removing entries leaves the source
                    // list unchanged. The criteria objects inside are still shared.
                    list = new List<ReportCriteria<IField>>(ReportCriteriaManager.Criterias);
                    Criterias = list;
                }
                return list; 
            }
            // Stamps the list with the designer's current type and name, and the getter compares
            // against these stamps.
            set 
            {
                ISessionContainer session = Containers.SessionContainer;
                session[SKeys.ReportCriteria_Criterias] = value;
                session[SKeys.ReportCriteria_CriteriaAdv_ReportType] = DesignerParamsManager.reportType;
                session[SKeys.ReportCriteria_CriteriaAdv_ReportName] = DesignerParamsManager.reportName;
            }
        }

        public static void Clear()
        {
            ISessionContainer session = Containers.SessionContainer;
            session[SKeys.ReportCriteria_Criterias] = null;
            session[SKeys.ReportCriteria_CriteriaAdv_ReportType] = null;
            session[SKeys.ReportCriteria_CriteriaAdv_ReportName] = null;
        }

        /// <summary>
        /// Changes the column description in place on each criterion whose field matches the report
        /// item and old description. It works on the list passed in, not on the session copy.
        /// </summary>
        public static void OnColumnRename_Temporary(string reportItemDesc, string oldColumnDesc, string newColumnDesc, List<ReportCriteria<IField>> criterias)
        {   
            foreach (ReportCriteria<IField> c in criterias)
            {
                if (c.field.IsEqual(reportItemDesc, oldColumnDesc))
                    c.field.columnDesc = newColumnDesc;
            }
        }
    }
}
