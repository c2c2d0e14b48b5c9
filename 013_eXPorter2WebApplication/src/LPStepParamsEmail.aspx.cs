/*
 * Hosts LPStepParamsEmailCtrl and forwards every ILPStepProc member to it: path, indexes,
 * sequence, tag, process id, menu title and the inner LPStepProc_Email control.
 * LPStepParamsEmailParams requires a "back" query value and reads path, index and sequence when
 * present. Both address builders lead back to this page with the designer parameters plus back;
 * the return address also carries index and sequence.
 */
using System;

namespace eXPorter2WebApplication
{
    public class LPStepParamsEmail : eXPorter2Page<LPStepParamsEmailParams>, ILPStepProc
    {
        protected LPStepParamsEmailCtrl LPStepParamsEmail1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPStepParamsEmail1.GetPageTitle());
        }
        public static string GetRedirectAddress(LPDesignerParams pars, string back)
        {
            // "back" is itself a URL, so it is encoded to travel as one query value; for example
            // "a.aspx?x=1&y=2" becomes "a.aspx%3fx%3d1%26y%3d2".
            back = System.Web.HttpUtility.UrlEncode(back);
            return "~/lpDesigner/LPStepParamsEmail.aspx" + pars.Print(string.Format("back={0}", back));
        }
        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            // Index comes before sequence in the query, the reverse of the argument order. back is
            // encoded again so it stays a single value.
            string x = string.Format("index={0}&sequence={1}&back={2}", index, sequence, System.Web.HttpUtility.UrlEncode(Parameters.back));
			x = Parameters.Print(x);
            return "~/lpDesigner/LPStepParamsEmail.aspx" + x;
        }
        public string Path
        {
            get
            {
                return LPStepParamsEmail1.Path;
            }
        }

        /// <summary>
        /// "new" hides a base member of the same name, so code holding this page type gets the
        /// control's value.
        /// </summary>
        public new int? Index
        {
            get
            {
                return LPStepParamsEmail1.Index;
            }
        }

        public new int? StepIndex
        {
            get
            {
                return LPStepParamsEmail1.StepIndex;
            }
        }

        public new int? Sequence
        {
            get
            {
                return LPStepParamsEmail1.Sequence;
            }
        }

        public new int? Tag
        {
            get
            {
                return LPStepParamsEmail1.Tag;
            }
        }

        public int IDProcess
        {
            get
            {
                return LPStepParamsEmail1.IDProcess;
            }
        }

        public override string GetMenuTitle()
        {
            return LPStepParamsEmail1.GetMenuTitle();
        }

        public eXPorter2WebApplication.controls.LPStepProc_Email GetCtrl()
        {
            return LPStepParamsEmail1.GetCtrl();
        }
    }

    public class LPStepParamsEmailParams : LPDesignerParams
    {
        public string back;
        public string path;
        public int? index = null;
        public int? sequence = null;

        /// <summary>
        /// Returns false at once when back is missing or blank, before reading anything else. Path,
        /// index and sequence are optional, and a non-numeric index or sequence is skipped and
        /// stays null; for example "index=abc" leaves index null.
        /// </summary>
        public override bool Gather()
        {
            string backValue = WebUtils.Request("back");
            if (
                backValue != null
                && backValue.Trim() != string.Empty
            )
            {
                back = backValue;
            }
            else
            {
                return false;
            }
            string pathValue = WebUtils.Request("path");
            if (
                pathValue != null
                && pathValue.Trim() != string.Empty
            )
            {
                path = pathValue;
            }
            string indexValue = WebUtils.Request("index");
            int indexNumber;
            if (
                indexValue != null
                && indexValue.Trim() != string.Empty
                && int.TryParse(indexValue, out indexNumber)
            )
            {
                index = indexNumber;
            }
            string sequenceValue = WebUtils.Request("sequence");
            int sequenceNumber;
            if (
                sequenceValue != null
                && sequenceValue.Trim() != string.Empty
                && int.TryParse(sequenceValue, out sequenceNumber)
            )
            {
                sequence = sequenceNumber;
            }
            // Once back is present, the base class's result decides the outcome.
            return base.Gather();
        }
    }
}
