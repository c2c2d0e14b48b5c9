/*
 * Page for copying LP step parameters, plus the query parameters it requires. GetRedirectAddress
 * sends a caller here with a copy type and an encoded return address. GetRedirectAddressForReturn
 * rebuilds this page's URL from the already gathered Parameters, adding an index. The ILPStepProc
 * properties all read through to LPStepParamsCopyCtrl, so they reflect that control's current
 * state. LPStepParamsCopyParams.Gather checks its own values before handing over to
 * LPDesignerParams.Gather.
 */
using System;
using System.Web;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class LPStepParamsCopy : eXPorter2Page<LPStepParamsCopyParams>, ILPStepProc
    {
        protected LPStepParamsCopyCtrl LPStepParamsCopy1;

        protected void Page_Load(object sender, EventArgs e)
        {
           
            this.SetTitle(this.LPStepParamsCopy1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPDesignerParams pars, string back, ECopyType copyType)
        {
            // back may itself be a URL containing ? and &, so it is encoded before going into the
            // query text. The copy type is sent as its integer value, which Gather range-checks.
            back = HttpUtility.UrlEncode(back);
            return "~/lpDesigner/LPStepParamsCopy.aspx" + pars.Print(
                    String.Format("copyType={0}&back={1}",
                                  (int) copyType,
                                  back));
        }

        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            // Reuses the copy type and return address this request was gathered with; back is
            // encoded again before it goes into the query.
            return "~/lpDesigner/LPStepParamsCopy.aspx" + base.Parameters.Print(
                    string.Format("copyType={0}&index={1}&back={2}",
                                  (int)base.Parameters.copyType,
                                  index,
                                  HttpUtility.UrlEncode(base.Parameters.back)));
        }

        public string Path
        {
            get
            {
                return this.LPStepParamsCopy1.Path;
            }
        }

        public int? Index
        {
            get
            {
                return this.LPStepParamsCopy1.Index;
            }
        }

        public int? StepIndex
        {
            get
            {
                return this.LPStepParamsCopy1.StepIndex;
            }
        }

        public int? Sequence
        {
            get
            {
                return this.LPStepParamsCopy1.Sequence;
            }
        }

        public int? Tag
        {
            get
            {
                return this.LPStepParamsCopy1.Tag;
            }
        }

        public int IDProcess
        {
            get
            {
                return this.LPStepParamsCopy1.IDProcess;
            }
        }


        public override string GetMenuTitle()
        {
            return LPStepParamsCopy1.GetMenuTitle();
        }
    }

    public class LPStepParamsCopyParams : LPDesignerParams
    {
        public string back = null;
        public string path = null;
        public int? index = null;
        /// <summary>
        /// Holds the enum's zero value until Gather sets it.
        /// </summary>
        public ECopyType copyType;

        public override bool Gather()
        {
            // back is required; a missing or blank value fails Gather before any other value is
            // read.
            string backS = WebUtils.Request("back");
            if (backS != null && backS.Trim() != String.Empty)
            {
                this.back = backS;
            }
            else
            {
                return false;
            }

            // path and index are optional; an index that is not an integer stays null.
            string pathS = WebUtils.Request("path");
            if (pathS != null && pathS.Trim() != String.Empty)
            {
                this.path = pathS;
            }

            string indexS = WebUtils.Request("index");
            int indexI;
            if (indexS != null && indexS.Trim() != string.Empty && int.TryParse(indexS, out indexI))
            {
                this.index = indexI;
            }

            string copyTypeS = WebUtils.Request("copyType");
            if (copyTypeS != null && copyTypeS.Trim() != string.Empty)
            {
                int copyTypeI;
                if (int.TryParse(copyTypeS, out copyTypeI))
                {
                    // Accepts any integer from (int)ECopyType.CopyParams through
                    // (int)ECopyType.CopyResults inclusive. A non-number, an out-of-range number
                    // or a missing value fails Gather.
                    if (copyTypeI >= (int)ECopyType.CopyParams && copyTypeI <= (int)ECopyType.CopyResults)
                    {
                        this.copyType = (ECopyType)copyTypeI;
                    }
                    else
                    {
                        return false;                        
                    }
                }
                else
                {
                    return false;                    
                }
            }
            else
            {
                return false;                
            }

            // Reached only when back and copyType are valid, so the LPDesignerParams values are
            // gathered last.
            return base.Gather();
        }
    }
}
