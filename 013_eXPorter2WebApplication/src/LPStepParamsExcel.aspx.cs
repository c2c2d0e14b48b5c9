/*
 * Hosts the Excel step-parameters control of the LP designer and exposes the control's path,
 * indexes, tag and process id through ILPStepProc. Links to the page always carry a URL-encoded
 * back value, which LPStepParamsExcelParams.Gather requires. They may also carry an index, and a
 * path is read when present.
 */
using System;
using System.Web;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class LPStepParamsExcel
        : eXPorter2Page<LPStepParamsExcelParams>
        , ILPStepProc
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPStepParamsExcel1.GetPageTitle());
        }

        static public string GetRedirectAddress(LPDesignerParams pars, string back)
        {
            // back is encoded before it goes into the query, so a return address containing ? or &
            // stays a single value.
            back = HttpUtility.UrlEncode(back);
            return "~/lpDesigner/LPStepParamsExcel.aspx" + pars.Print(string.Format("back={0}", back));
        }

        /// <summary>
        /// Of the three arguments, only index is written into the URL. back comes from this page's
        /// own parameters, so the return link keeps the same destination.
        /// </summary>
        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            string back;
            back = HttpUtility.UrlEncode(Parameters.back);
            return "~/lpDesigner/LPStepParamsExcel.aspx" + Parameters.Print(string.Format("index={0}&back={1}", index, back));
        }

        public string Path
        {
            get { return LPStepParamsExcel1.Path; }
        }

        public int? Index
        {
            get { return LPStepParamsExcel1.Index;}
        }

        public int? StepIndex
        {
            get { return LPStepParamsExcel1.StepIndex; }
        }

        public int? Sequence
        {
            get { return LPStepParamsExcel1.Sequence; }
        }

        public int? Tag
        {
            get { return LPStepParamsExcel1.Tag; }
        }

        public int IDProcess
        {
            get { return LPStepParamsExcel1.IDProcess; }
        }

        public override string GetMenuTitle()
        {
            return LPStepParamsExcel1.GetMenuTitle();
        }
    }

    public class LPStepParamsExcelParams : LPDesignerParams
    {
        public string back;
        public string path;
        public int? index = null;

        /// <summary>
        /// back is mandatory and checked first; without it, Gather returns false before path, index
        /// or base.Gather are looked at.
        /// </summary>
        public override bool Gather()
        {
            string backStr, pathStr, indexStr;
            int index1;

            backStr = WebUtils.Request("back");
            if (backStr != null && backStr.Trim() != string.Empty)
            {
                back = backStr;
            }
            else
            {
                return false;
            }

            // A blank path is not an error and leaves path null.
            pathStr = WebUtils.Request("path");
            if (pathStr != null && pathStr.Trim() != string.Empty)
            {
                path = pathStr;
            }

            // A missing or non-numeric index is not an error and leaves index null; e.g. "abc"
            // leaves it null, while "4" sets it to 4.
            indexStr = WebUtils.Request("index");
            if (indexStr != null && indexStr.Trim() != string.Empty && int.TryParse(indexStr, out index1))
            {
                index = index1;
            }

            return base.Gather();
        }
    }
}
