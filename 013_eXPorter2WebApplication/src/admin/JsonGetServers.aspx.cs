/*
 * Page that answers with a JSON list of SQL Server instance names, including SQL Server 2000 ones;
 * the list is passed to a bu constructor and that object is serialized.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

using System.Web.Script.Serialization;

using eXPorter2Utils;

namespace eXPorter2WebApplication.admin
{
    public class JsonGetServers : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The content type is set before the body is written, so the client receives the
            // response as JSON.
            this.Response.ContentType = "text/json";
            this.WriteResponse();
        }

        private void WriteResponse()
        {
            bool SQLServer2000Included = true;

            // The true argument asks SqlServerList to include SQL Server 2000 instances in the
            // list.
            List<string> servers= SqlServerList.GetServers(SQLServer2000Included);

            bu<List<string>> results = new bu<List<string>>(servers);
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string x = serializer.Serialize(results);
            this.Response.Write(x);
        }
    }
}
