/*
 * Sends the licence text embedded in the assembly as an RTF attachment named Licence.rtf. The
 * headers forbid caching so each request gets a fresh copy. The response is ended once the stream
 * has been written.
 */
using System;
using System.Reflection;
using System.IO;
using eXPorter2Controls;
using eXPorter2Configuration;

namespace eXPorter2WebApplication
{
    public class GetLicence : ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ClearHeaders();
            Response.ContentType = "application/rtf";
            Response.Cache.SetNoStore();
            Response.Cache.SetRevalidation(System.Web.HttpCacheRevalidation.AllCaches);
            Response.CacheControl = "no-cache";
            Response.Expires = -1;
            Response.ExpiresAbsolute = System.DateTime.Now.AddYears(-1);
            Response.AddHeader("Content-Disposition", "attachment; filename=\"Licence.rtf\"");

            using (new Impersonator())
            {
                // The resource is read inside an Impersonator scope, and its length sets
                // Content-Length before the body is streamed.
                Stream fileStream = Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("eXPorter2WebApplication.Install.License.rtf");
                Response.AddHeader("Content-Length", fileStream.Length.ToString());
                DownloadFile.SendStream(Response, fileStream);
            }
            Response.End();
        }

        public static string GetRedirectAddress()
        {
            return "~/GetLicence.aspx";
        }
    }
}
