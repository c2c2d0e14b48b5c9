/*
 * HTTP handler that returns a KPI graph as a PNG image built from query-string values. kpiId and
 * graphType are required integers. The result id, colours, sizes and scaling flag are optional
 * nullable values, passed on unchanged in a GraphParams object. GraphCreator draws the graph
 * straight into the response output stream.
 */
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Logic.scorecards.imaging;
using eXPorter2Utils;

namespace eXPorter2WebApplication.scorecards
{
    /// <summary>
    /// Implementing IReadOnlySessionState lets the handler read session data during the request,
    /// but any changes it made to the session would not be saved.
    /// </summary>
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "http://tempuri.org/")]
    public class GenGraph : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            var request = context.Request;
            var response = context.Response;
            response.ContentType = "image/png";

            // kpiId and graphType are parsed with int.Parse, so both must be present and numeric;
            // the graphType integer is cast to EGraphType.
            int kpiId = int.Parse(request["kpiId"]);
            int? kpiResultId = Utils.ParseInt(request["kpiResultId"]);
            EGraphType graphType = (EGraphType) int.Parse(request["graphType"]);

            Color? bgColor = Utils.ParseColor(request["bgColor"]);
            Color? borderColor = Utils.ParseColor(request["borderColor"]);
            Color? lineColor = Utils.ParseColor(request["lineColor"]);
            Color? targetLineColor = Utils.ParseColor(request["targetLineColor"]);

            int? margin = Utils.ParseInt(request["margin"]);
            int? border = Utils.ParseInt(request["border"]);
            int? line = Utils.ParseInt(request["line"]);
            int? targetLine = Utils.ParseInt(request["targetLine"]);
            Color? fillColor = Utils.ParseColor(request["fillColor"]);
            Color? pointColor = Utils.ParseColor(request["pointColor"]);
            int? pointRadius = Utils.ParseInt(request["pointRadius"]);
            bool? scaleForTarget = Utils.ParseBool(request["scaleForTarget"]);

            GraphParams graphParams = new GraphParams(bgColor, margin, borderColor, border, lineColor, line, targetLineColor, targetLine, fillColor, pointColor, pointRadius, scaleForTarget);

            GraphCreator graphCreator = new GraphCreator(context.Server);
            graphCreator.GenGraphToStream(kpiId, kpiResultId, graphType, graphParams, response.OutputStream);
        }

        /// <summary>
        /// The handler keeps no fields, so one instance can serve many requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }
    }
}
