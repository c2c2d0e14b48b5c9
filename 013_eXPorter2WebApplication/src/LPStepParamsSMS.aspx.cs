/*
 * Page hosting the SMS step editor of the LP designer, together with its query parameters and
 * redirect URLs. LPStepParamsSMSParams.Gather requires back and takes path and index when they are
 * present, then gathers the base designer parameters; the resulting Parameters object feeds
 * LPStepParamsSMS1. The ILPStepProc properties all forward to that control, so their values, or
 * their exceptions, come from it. GetRedirectAddress URL-encodes back before adding it, and
 * GetRedirectAddressForReturn rebuilds this page's URL with an index and the current back value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
    public class LPStepParamsSMSParams : LPDesignerParams
    {
        public string back;
        public string path;
        public int? index = null;

        /// <summary>
        /// Returns false at once when back is absent or blank, so the base parameters are not
        /// gathered. A missing path leaves path null, and a non-integer index such as "x" leaves
        /// index null instead of failing.
        /// </summary>
        public override bool Gather()
        {
            string sback = WebUtils.Request("back");
            if (sback != null && sback.Trim() != string.Empty)
                back = sback;
            else return false;

            string spath = WebUtils.Request("path");
            if (spath != null && spath.Trim() != string.Empty)
                path = spath;

            string sindex = WebUtils.Request("index");
            if (sindex != null && sindex.Trim() != string.Empty)
            {
                int index_;
                if (int.TryParse(sindex, out index_))
                    index = index_;
            }

            return base.Gather();
        }
    }

    public partial class LPStepParamsSMS : eXPorter2Page<LPStepParamsSMSParams>, ILPStepProc
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPStepParamsSMS1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPDesignerParams pars, string back)
        {
            // Encoding keeps any '&' or '?' inside back from splitting the outer query string.
            back = System.Web.HttpUtility.UrlEncode(back);
            return string.Format("~/lpDesigner/LPStepParamsSMS.aspx{0}",
                pars.Print(string.Format("back={0}", back))
            );
        }

        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            return string.Format("~/lpDesigner/LPStepParamsSMS.aspx{0}",
                Parameters.Print(string.Format("index={0}&back={1}", index, HttpUtility.UrlEncode(Parameters.back)))
            );
        }

        public string Path
        {
            get { return LPStepParamsSMS1.Path; }
        }

        public int? Index
        {
            get { return LPStepParamsSMS1.Index; }
        }

        public int? StepIndex
        {
            get { return LPStepParamsSMS1.StepIndex; }
        }

        public int? Sequence
        {
            get { return LPStepParamsSMS1.Sequence; }
        }

        public int? Tag
        {
            get { return LPStepParamsSMS1.Tag; }
        }

        public int IDProcess
        {
            get { return LPStepParamsSMS1.IDProcess; }
        }

        public override string GetMenuTitle()
        {
            return LPStepParamsSMS1.GetMenuTitle();
        }
    }
}
