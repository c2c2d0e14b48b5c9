/*
 * Code-behind for the FTP-file step parameters page, which hosts LPStepParamsFtpFile1 and answers
 * every ILPStepProc query by forwarding it to that control. It also builds the address that opens
 * the page with a URL-encoded return address.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2DataSets;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Flan.Controls;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class LPStepParamsFtpFile : eXPorter2Page<LPStepParamsFtpFileParams>, ILPStepProc
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(LPStepParamsFtpFile1.GetPageTitle());
        }
        
        /// <summary>
        /// The back address is URL-encoded before it goes into the query, so its own "?" and
        /// "&amp;" stay inside the single back value.
        /// </summary>
        public static string GetRedirectAddress(LPDesignerParams pars, string back)
        {
            back = HttpUtility.UrlEncode(back);
            return "~/lpDesigner/LPStepParamsFtpFile.aspx" + pars.Print(String.Format("back={0}", back));
        }
        
        /// <summary>
        /// Only index and the current back address go into the return address; sequence and tag are
        /// not used. For example, index 4 gives "index=4&amp;back=" followed by the encoded back
        /// value.
        /// </summary>
        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            return "~/lpDesigner/LPStepParamsFtpFile.aspx" + this.Parameters.Print(String.Format("index={0}&back={1}", index, HttpUtility.UrlEncode(this.Parameters.back)));
        }
        
        /// <summary>
        /// These properties only read from the embedded control.
        /// </summary>
        public string Path
        {
            get
            {
                return this.LPStepParamsFtpFile1.Path;
            }
        }

        public int? Index
        {
            get
            {
                return this.LPStepParamsFtpFile1.Index;
            }
        }

        public int? StepIndex
        {
            get
            {
                return this.LPStepParamsFtpFile1.StepIndex;
            }
        }

        public int? Sequence
        {
            get
            {
                return this.LPStepParamsFtpFile1.Sequence;
            }
        }

        public int? Tag
        {
            get
            {
                return this.LPStepParamsFtpFile1.Tag;
            }
        }

        public int IDProcess
        {
            get
            {
                return this.LPStepParamsFtpFile1.IDProcess;
            }
        }

        public override string GetMenuTitle()
        {
            return this.LPStepParamsFtpFile1.GetMenuTitle();
        }
    }
}
