/*
 * Sets the event log page's title to the full app name, then ' :: ', then the localized PageTitle
 * resource. If the resource is missing, the title is left as it was.
 */
using System;
using eXPorter2DataSources;
using System.Web.UI;

namespace eXPorter2WebApplication {

    public partial class EventLog : eXPorter2Controls.ePage {
        public EventLog() {
        }

        protected void Page_Load(object sender, EventArgs e) {
            // set title
            object res = base.GetLocalResourceObject("PageTitle");
            if (res != null) {
                this.Page.Title = eXPorter2Common.Common.GetAppFullName() + " :: " + res.ToString();
            }
        }
    }

}
