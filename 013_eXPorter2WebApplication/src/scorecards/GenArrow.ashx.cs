/*
 * HTTP handler that draws a KPI arrow image and streams it as PNG. It parses the KPI id and arrow
 * type as required integers, along with optional colors and sizes. It packs the styling into
 * ArrowParams and lets GraphCreator write the image straight into the response stream.
 */
using System.Web;
using System.Web.Services;
using System.Drawing;
using eXPorter2Logic;
using eXPorter2Logic.scorecards.imaging;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2WebApplication.scorecards
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class GenArrow : IHttpHandler, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState
    {
        /// <summary>
        /// Request and Response are locals here, so nothing is stored on the instance, which fits
        /// IsReusable returning true.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            HttpRequest Request = context.Request;
            HttpResponse Response = context.Response;

            //parsing
            Response.ContentType = "image/png";
            int kpiId = int.Parse(Request["kpiId"]);
            int? kpiResultId = Utils.ParseInt(Request["kpiResultId"]);
            // arrowType arrives as an integer and is cast to EArrowType as it is.
            EArrowType arrowType = (EArrowType)int.Parse(Request["arrowType"]);
            Color? bgColor = Utils.ParseColor(Request["bgColor"]);
            Color? borderColor = Utils.ParseColor(Request["borderColor"]);
            Color? lineColor = Utils.ParseColor(Request["lineColor"]);
            int? margin = Utils.ParseInt(Request["margin"]);
            int? border = Utils.ParseInt(Request["border"]);
            int? line = Utils.ParseInt(Request["line"]);
            
            //params
            ArrowParams arrowParams = new ArrowParams(bgColor, margin, borderColor, border, lineColor, line);

            //generation
            GraphCreator graphCreator = new GraphCreator(context.Server);
            graphCreator.GenArrowToStream(kpiId, kpiResultId, arrowType, arrowParams, Response.OutputStream);
        }

        public bool IsReusable
        {
            get
            {
                return true;
            }
        }
    }
}
