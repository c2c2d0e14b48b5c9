/*
 * Hosts the step-adding control in the LP designer. Through ILPStepProc it exposes the step being
 * edited (index, step index, sequence, tag, path and process id), each read straight from that
 * control. Its return addresses rebuild this page's URL from the current parameters plus the
 * control's current tab index.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class AddLPStep : eXPorter2Page<AddLPStepParams>, ILPStepProc
    {
        protected AddLPStepCtrl AddLPStep1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(AddLPStep1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/AddLPStep.aspx" + pars.Print();
        }

        public string GetRedirectAddressForReturn()
        {
            // Print receives an extra query fragment, for example "tabIndex=2" when the control
            // reports tab 2, which AddLPStepParams.Gather reads back on the next request.
            return "~/lpDesigner/AddLPStep.aspx" + this.Parameters.Print(string.Format("tabIndex={0}", AddLPStep1.GetTabIndex()));
        }

        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            // Also carries the step index: index 4 on tab 1 gives "index=4&tabIndex=1", which
            // Gather parses into the nullable index field.
            return "~/lpDesigner/AddLPStep.aspx" + this.Parameters.Print(string.Format("index={0}&tabIndex={1}", index, AddLPStep1.GetTabIndex()));
        }

        public int? Index
        {
            get { return this.AddLPStep1.Index; }
        }

        public int? StepIndex
        {
            get { return AddLPStep1.StepIndex; }
        }

        public int? Sequence
        {
            get { return AddLPStep1.Sequence; }
        }

        public int? Tag
        {
            get { return AddLPStep1.Tag; }
        }

        public string Path
        {
            get { return AddLPStep1.Path; }
        }

        public int IDProcess
        {
            get { return AddLPStep1.IDProcess; }
        }

        public override string GetMenuTitle()
        {
            return AddLPStep1.GetMenuTitle();
        }
    }
}
