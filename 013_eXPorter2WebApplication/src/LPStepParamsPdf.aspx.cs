/*
 * Page for the PDF step parameters. It hosts LPStepParamsPdf1, implements ILPStepProc by
 * forwarding each member to that control, and takes its titles from it. LPStepParamsPdfParams
 * reads back, path, index and tag from the query before the base designer parameters. Gathering
 * fails when back is missing. The static address helper adds an encoded back to the designer
 * parameters; the return helper rebuilds the address from the current parameters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class LPStepParamsPdf : eXPorter2Page<LPStepParamsPdfParams>, ILPStepProc
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPStepParamsPdf1.GetPageTitle());
        }

        /// <summary>
        /// new hides a same-named member of the base page; back is encoded so its own query stays
        /// one value.
        /// </summary>
        public new static string GetRedirectAddress(LPDesignerParams pars, string back)
        {
            back = System.Web.HttpUtility.UrlEncode(back);

            return "~/lpDesigner/LPStepParamsPdf.aspx" + pars.Print(
                string.Format("back={0}", back)
                );
        }

        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            // The current back is encoded again because Parameters holds it decoded as read from
            // the request; index and tag come from the arguments.
            return "~/lpDesigner/LPStepParamsPdf.aspx" + base.Parameters.Print(
                string.Format("index={0}&back={1}&tag={2}",
                    index, System.Web.HttpUtility.UrlEncode(base.Parameters.back), tag)
                );
        }

        #region ILPStepProc Members

        /// <summary>
        /// Each ILPStepProc member below forwards to the hosted control, so the page and the
        /// control always report the same values.
        /// </summary>
        public string Path
        {
            get { return LPStepParamsPdf1.Path; }
        }

        public int? Index
        {
            get { return LPStepParamsPdf1.Index; }
        }

        public int? StepIndex
        {
            get { return LPStepParamsPdf1.StepIndex; }
        }

        public int? Sequence
        {
            get { return LPStepParamsPdf1.Sequence; }
        }

        public int? Tag
        {
            get { return LPStepParamsPdf1.Tag; }
        }

        public int IDProcess
        {
            get { return LPStepParamsPdf1.IDProcess; }
        }

        #endregion

        public override string GetMenuTitle()
        {
            return this.LPStepParamsPdf1.GetMenuTitle();
        }
    }

    public class LPStepParamsPdfParams : LPDesignerParams
    {
        /// <summary>
        /// Reads the optional values first and then defers to the base, so its result also decides
        /// success.
        /// </summary>
        public override bool Gather()
        {
            #region back
            string strBack = WebUtils.Request("back");
            if (strBack != null && strBack.Trim() != string.Empty)
            {
                back = strBack;
            }
            else
            {
                // A missing or blank back makes gathering fail at once; path, index, tag and the
                // base parameters are not read.
                return false;
            }
            #endregion
            #region path
            string strPath = WebUtils.Request("path");
            if (strPath != null && strPath.Trim() != string.Empty)
            {
                path = strPath;
            }
            #endregion
            #region index
            string strIndex = WebUtils.Request("index");
            int tempIndex;
            // A value that is not an integer, such as index=abc, leaves index null instead of
            // failing the gather.
            if (strIndex != null && strIndex.Trim() != string.Empty && int.TryParse(strIndex, out tempIndex))
            {
                index = tempIndex;
            }
            #endregion
            #region tag
            string strTag = WebUtils.Request("tag");
            int tempTag;
            if (strTag != null && strTag.Trim() != string.Empty && int.TryParse(strTag, out tempTag))
            {
                tag = tempTag;
            }
            #endregion

            // The result of the base designer parameters decides success once back is present.
            return base.Gather();
        }

        public string back;

        public string path;

        public int? index = null;

        public int? tag = null;
    }
}
