/*
 * Hosts the step-editing control EditLPStep1 and answers every ILPStepProc query by forwarding it
 * to that control, so the page itself holds no step state. Page_Load only sets the title from the
 * control. EditLPStepParams reads the query string for this page and rejects any request without a
 * valid stepIndex. LPResultParams reads a return address and a schedule instance id in the same
 * way, keeping each optional value null when it is missing or not a number.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2Worker;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2DataSources;
using eXPorter2DataSets;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Principal;
using System.Security.AccessControl;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class EditLPStep : eXPorter2Page<EditLPStepParams>, ILPStepProc
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(EditLPStep1.GetPageTitle());
        }

        /// <summary>
        /// Builds the address of this page from the designer parameters; Print receives the extra
        /// pair "stepIndex=N" along with them, so the target's Gather finds the one value it
        /// requires.
        /// </summary>
        public static string GetRedirectAddress(LPDesignerParams pars, int stepIndex)
        {
            return "~/lpDesigner/EditLPStep.aspx" + pars.Print(String.Format("stepIndex={0}", stepIndex));
        }
        
        /// <summary>
        /// Re-opens this page at the current step with tabIndex reset to 0. For example, sequence
        /// 2, index 5, tag 1 and a current stepIndex of 3 give the pair text
        /// "sequence=2&amp;index=5&amp;stepIndex=3&amp;tabIndex=0&amp;tag=1", which is handed to
        /// Print.
        /// </summary>
        public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
            return "~/lpDesigner/EditLPStep.aspx" + this.Parameters.Print(String.Format("sequence={0}&index={1}&stepIndex={2}&tabIndex=0&tag={3}", sequence, index, this.Parameters.stepIndex, tag));
        }

        /// <summary>
        /// This property and the ones after it only read from the embedded control; any rule about
        /// a value's presence or range is enforced there.
        /// </summary>
        public string Path
        {
            get
            {
                return this.EditLPStep1.Path;
            }
        }

        public int? Index
        {
            get
            {
                return this.EditLPStep1.Index;
            }
        }

        public int? StepIndex
        {
            get
            {
                return this.EditLPStep1.StepIndex;
            }
        }

        public int? Sequence
        {
            get
            {
                return this.EditLPStep1.Sequence;
            }
        }

        public int? Tag
        {
            get
            {
                return this.EditLPStep1.Tag;
            }
        }

        public int IDProcess
        {
            get
            {
                return this.EditLPStep1.IDProcess;
            }
        }

        public override string GetMenuTitle()
        {
            return this.EditLPStep1.GetMenuTitle();
        }
        
        /// <summary>
        /// Exposes the e-mail step control that the embedded control returns, for callers that need
        /// to work on it directly.
        /// </summary>
        public controls.LPStepProc_Email GetCtrl()
        {
            return this.EditLPStep1.GetCtrl();
        }
    }

    /// <summary>
    /// Query-string values for the step editor. Only stepIndex is mandatory; the other values stay
    /// null when they are absent, blank or not integers.
    /// </summary>
    public class EditLPStepParams : LPDesignerParams
    {
        public int stepIndex;
        public string path;
        public int? index = null;
        public int? idProcess = null;
        public int? tabIndex = null;
        public int? sequence = null;
        public int? tag = null;

        public override bool Gather()
        {
            string stepIndexStr = WebUtils.Request("stepIndex");
            // A missing, blank or non-numeric stepIndex makes Gather return false at once, before
            // any other value is read and without calling base.Gather; "stepIndex=abc" therefore
            // fails the whole request.
            if (stepIndexStr != null && stepIndexStr.Trim() != string.Empty)
            {
                int stepIndex;
                if (int.TryParse(stepIndexStr, out stepIndex))
                {
                    this.stepIndex = stepIndex;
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

            // path is stored exactly as sent, untrimmed; a blank value leaves it null.
            string pathStr = WebUtils.Request("path");
            if (pathStr != null && pathStr.Trim() != string.Empty)
            {
                this.path = pathStr;
            }

            // This block and the similar ones below ignore values that do not parse, so "index=x"
            // leaves index null rather than failing the request.
            string indexStr = WebUtils.Request("index");
            int index_;
            if (indexStr != null && indexStr.Trim() != string.Empty)
            {
                if (int.TryParse(indexStr, out index_))
                {
                    this.index = index_;
                }
            }

            string tabIndexStr = WebUtils.Request("tabIndex");
            int tabIndex;
            if (tabIndexStr != null && tabIndexStr.Trim() != string.Empty)
            {
                if (int.TryParse(tabIndexStr, out tabIndex))
                {
                    this.tabIndex = tabIndex;
                }
            }

            string sequenceStr = WebUtils.Request("sequence");
            int sequence;
            if (sequenceStr != null && sequenceStr.Trim() != string.Empty)
            {
                if (int.TryParse(sequenceStr, out sequence))
                {
                    this.sequence = sequence;
                }
            }

            string idProcessStr = WebUtils.Request("idProcess");
            int idProcess;
            if (idProcessStr != null && idProcessStr.Trim() != string.Empty)
            {
                if (int.TryParse(idProcessStr, out idProcess))
                {
                    this.idProcess = idProcess;
                }
            }

            string tagStr = WebUtils.Request("tag");
            int tag;
            if (tagStr != null && tagStr.Trim() != string.Empty)
            {
                if (int.TryParse(tagStr, out tag))
                {
                    this.tag = tag;
                }
            }

            // Reached only after stepIndex has parsed, so the result of the base class decides
            // whether gathering succeeded.
            return base.Gather();
        }
    }

    /// <summary>
    /// Query-string values for a result view: a return address and an optional schedule instance
    /// id.
    /// </summary>
    public class LPResultParams : LPDesignerParams
    {
        public string back;
        public int? idScheduleInst = null;

        public override bool Gather()
        {
            // back is kept as sent, with no check of what the address points to.
            string backStr = WebUtils.Request("back");
            if (backStr != null && backStr.Trim() != string.Empty)
            {
                this.back = backStr;
            }

            string idScheduleInstStr = WebUtils.Request("idScheduleInst");
            int idScheduleInst;
            if (idScheduleInstStr != null && idScheduleInstStr.Trim() != string.Empty)
            {
                if (int.TryParse(idScheduleInstStr, out idScheduleInst))
                {
                    this.idScheduleInst = idScheduleInst;
                }
            }

            return base.Gather();
        }
    }
}
