/*
 * Serves a PNG speedometer image for one KPI. The query supplies the KPI id, an optional KPI
 * result id, the speedo type, and optional colours and sizes. These go into a SpeedoParams, and
 * GraphCreator draws the image straight into the response stream.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.Services;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2Logic.scorecards.imaging;
using eXPorter2Logic.scorecards;

namespace eXPorter2WebApplication.scorecards
{
    /// <summary>
    /// IsReusable is true, so one instance may serve several requests, and all request data here is
    /// held in locals rather than fields. The read-only session interface gives the handler
    /// read-only access to session state.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class GenSpeedo : IHttpHandler, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;

            int kpiId;
            int? kpiResultId;
            ESpeedoType speedoType;
            Color? bgColor, borderColor, lineColor;
            int? margin, border, line;

            response.ContentType = "image/png";

            // kpiId and speedoType use int.Parse, so a missing or non-numeric value throws before
            // anything is drawn. The other values go through Utils.ParseInt and Utils.ParseColor.
            kpiId = int.Parse(request["kpiId"]);
            kpiResultId = Utils.ParseInt(request["kpiResultId"]);
            speedoType = (ESpeedoType)int.Parse(request["speedoType"]);
            bgColor = Utils.ParseColor(request["bgColor"]);
            borderColor = Utils.ParseColor(request["borderColor"]);
            lineColor = Utils.ParseColor(request["lineColor"]);
            margin = Utils.ParseInt(request["margin"]);
            border = Utils.ParseInt(request["border"]);
            line = Utils.ParseInt(request["line"]);
            // The margin read from the request is replaced here, so every image is built with a
            // margin of 2.
            margin = 2;

            SpeedoParams speedoPars = new SpeedoParams(bgColor, margin, borderColor, border, lineColor, line, speedoType);

            GraphCreator gc = new GraphCreator(context.Server);
            gc.GenSpeedoToStream(kpiId, kpiResultId, speedoPars, response.OutputStream);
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
