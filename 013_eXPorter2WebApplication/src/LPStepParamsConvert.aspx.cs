/*
 * Page for the convert-parameters step of the LP designer, with its query values read into
 * LPStepParamsConvertParams. The page passes the step interface members and titles through to its
 * control. It builds its own addresses, URL-encoding the back address so that it survives inside
 * the query string. Gather requires a non-blank back value, reads path, index and tag when present
 * and then defers to the base designer parameters.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Data.SqlClient;
using System.Xml.Serialization;

using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class LPStepParamsConvert : global::eXPorter2WebApplication.eXPorter2Page<global::eXPorter2WebApplication.LPStepParamsConvertParams>, ILPStepProc
    {

        protected LPStepParamsConvertCtrl LPStepParamsConvert1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPStepParamsConvert1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPDesignerParams pars, string back)
        {
            // Encoded here because back is itself a URL with its own query string, whose "&" and
            // "=" would otherwise split into this page's parameters.
            back = HttpUtility.UrlEncode(back);
            string ret = "~/lpDesigner/LPStepParamsConvert.aspx"
                + pars.Print(string.Format("back={0}", back));
            return ret;
        }

        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            // Rebuilds this page's address from the current parameters plus index, tag and the
            // back value encoded again, for returning to this step.
            string ret = "~/lpDesigner/LPStepParamsConvert.aspx"
                + this.Parameters.Print(string.Format("index={0}&back={1}&tag={2}", index, HttpUtility.UrlEncode(this.Parameters.back), tag));
            return ret;
        }

        #region ILPStepProc Members

        public string Path
        {
            get { return LPStepParamsConvert1.Path; }
        }

        public int? Index
        {
            get { return LPStepParamsConvert1.Index; }
        }

        public int? StepIndex
        {
            get { return LPStepParamsConvert1.StepIndex; }
        }

        public int? Sequence
        {
            get { return LPStepParamsConvert1.Sequence; }
        }

        public int? Tag
        {
            get { return LPStepParamsConvert1.Tag; }
        }

        public int IDProcess
        {
            get { return LPStepParamsConvert1.IDProcess; }
        }

        #endregion

        #region IMenuController Members


        public override string GetMenuTitle()
        {
            return LPStepParamsConvert1.GetMenuTitle();
        }

        #endregion
    }

    public class LPStepParamsConvertParams : LPDesignerParams
    {
        public int? index = null;
        public string back = null;
        public int? tag = null;
        public string path = null;
        /// <summary>
        /// Returns false without reading anything else when back is missing or blank.
        /// </summary>
        public override bool Gather()
        {
            string backStr = eXPorter2WebApplication.WebUtils.Request("back");
            if (backStr == null || backStr.Trim() == string.Empty)
            {
                return false;
            }
            back = backStr;

            string pathStr = eXPorter2WebApplication.WebUtils.Request("path");
            if (pathStr != null && pathStr.Trim() != string.Empty)
            {
                path = pathStr;
            }

            string indexStr = eXPorter2WebApplication.WebUtils.Request("index");
            int index_;
            // A non-numeric value such as "abc" fails TryParse and leaves index null; tag follows
            // the same rule.
            if (indexStr != null && indexStr.Trim() != string.Empty &&
                int.TryParse(indexStr, out index_))
            {
                this.index = index_;
            }

            string tagStr = eXPorter2WebApplication.WebUtils.Request("tag");
            int tag_;
            if (tagStr != null && tagStr.Trim() != string.Empty &&
                int.TryParse(tagStr, out tag_))
            {
                this.tag = tag_;
            }

            // Once back is present, the overall result is whatever the base designer parameters
            // report.
            return base.Gather();
        }
    }
}
