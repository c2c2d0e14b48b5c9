/*
 * Serves the LP step parameters page and the query-string state it needs. LPStepParamsParams
 * requires back and a numeric idProcess, and optionally reads path, sequence and index before
 * deferring to LPDesignerParams. The page implements ILPStepProc by passing each property through
 * to the LPStepParams1 control. Its address builders always carry idProcess and the encoded back
 * value, so the next request can gather again.
 */
using System;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2Logic;
using System.Web;

namespace eXPorter2WebApplication
{
    public class LPStepParamsParams : LPDesignerParams
    {
        public string back;
        public int? sequence = null;
        public int? index = null;
        public string path;
        public int idProcess;

        /// <summary>
        /// Returns false, without calling base.Gather, as soon as back or idProcess is blank or
        /// idProcess is not an integer. For example, back=x with idProcess=abc fails, while a bad
        /// sequence or index only leaves that value null.
        /// </summary>
        public override bool Gather()
        {
            string s = WebUtils.Request("back") as string;
            if (s != null && s.Trim() != string.Empty)
                back = s;
            else
                return false;

            s = WebUtils.Request("idProcess");
            int y;
            if (s != null && s.Trim() != string.Empty)
                if (int.TryParse(s, out y))
                    idProcess = y;
                else
                    return false;
            else
                return false;

            s = WebUtils.Request("path");
            if (s != null && s.Trim() != string.Empty)
                path = s;

            s = WebUtils.Request("sequence");
            if (s != null && s.Trim() != string.Empty && int.TryParse(s, out y))
                sequence = y;

            s = WebUtils.Request("index");
            if (s != null && s.Trim() != string.Empty && int.TryParse(s, out y))
                index = y;

            return base.Gather();
        }
    }

    public partial class LPStepParams : eXPorter2Page<LPStepParamsParams>, ILPStepProc
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPStepParams1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPDesignerParams pars, string back, int idProcess)
        {
            // back is URL-encoded so that any '&' or '=' inside it stays part of that one value.
            return "~/lpDesigner/LPStepParams.aspx" + pars.Print("idProcess=" + idProcess + "&back=" + HttpUtility.UrlEncode(back));
        }

        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            // Rebuilds this page's address with the chosen sequence and index, copying idProcess
            // and back from the gathered parameters so that Gather succeeds on the next load.
            return "~/lpDesigner/LPStepParams.aspx" + Parameters.Print("sequence=" + sequence + "&index=" + index +
                "&idProcess=" + Parameters.idProcess + "&back=" + HttpUtility.UrlEncode(Parameters.back));
        }



        public string Path
        {
            get
            {
                return LPStepParams1.Path;
            }
        }

        public int? Index
        {
            get
            {
                return LPStepParams1.Index;
            }
        }

        public int? StepIndex
        {
            get
            {
                return LPStepParams1.StepIndex;
            }
        }

        public int? Sequence
        {
            get
            {
                return LPStepParams1.Sequence;
            }
        }

        public int? Tag
        {
            get
            {
                return LPStepParams1.Tag;
            }
        }

        public int IDProcess
        {
            get
            {
                return LPStepParams1.IDProcess;
            }
        }

        public override String GetMenuTitle()
        {
            return LPStepParams1.GetMenuTitle();
        }
    }
}
