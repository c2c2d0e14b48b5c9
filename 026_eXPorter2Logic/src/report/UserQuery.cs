/*
 * Caches a report's user query in the session, together with the report type and name it was
 * loaded for. It reloads the query when the designer's current report differs. An empty string is
 * stored for "no query" so that a missing query is still cached, while GetEPUserQuery returns null
 * for it. Clear empties all three keys, so the next read reloads.
 */
using System.Data.SqlClient;

using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic.reportExport;
using eXPorter2Utils;

namespace eXPorter2Logic.report
{
    public class UserQuery
    {
        public static string GetEPUserQuery()
        {
            ISessionContainer cont = Containers.SessionContainer;
            string res = cont[SKeys.UserQuery] as string;
            EReport? cResType = cont[SKeys.UserQuery_ReportType] as EReport?;
            string cResName = cont[SKeys.UserQuery_ReportName] as string;

            //has there been a change in report?
            if(res == null || (cResType!=null && (DesignerParamsManager.reportType!=cResType || DesignerParamsManager.reportName!=cResName)))
            {
                res = null;
                if(DesignerParamsManager.reportType==EReport.Report)
                {
                    res = CManagerReport.GetEPUserQuery(DesignerManager.IDReport.Value);
                }

                SetEPUserQuery(res);
            }

            // An empty cached value means no query was found, and callers receive it as null.
            if(res == string.Empty)
                res = null;
            return res;
        }


        public static void SetEPUserQuery(string query)
        {
            if (query == null) query = string.Empty;

            ISessionContainer cont = Containers.SessionContainer;
            cont[SKeys.UserQuery] = query;
            cont[SKeys.UserQuery_ReportType] = DesignerParamsManager.reportType;
            cont[SKeys.UserQuery_ReportName] = DesignerParamsManager.reportName;
        }

        public static void Clear()
        {
            ISessionContainer cont = Containers.SessionContainer;

            cont[SKeys.UserQuery] = null;
            cont[SKeys.UserQuery_ReportType] = null;
            cont[SKeys.UserQuery_ReportName] = null;
        }
    }
}
