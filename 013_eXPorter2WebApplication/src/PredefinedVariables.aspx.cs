/*
 * Collects the predefined variables used by the LP reports in the current designer lines, works
 * out for each one whether the current user may edit its value, and shows the resulting list.
 * PrepareForRedirect builds the list as PreVarFVM objects, wraps them in a PreVarValueChanger and
 * puts that in DataStore, returning the store index. Callers pass that index to
 * GetRedirectAddress, and it travels as the storeIdx query value that
 * PredefinedVariablesParams.Gather reads back. On first load the page fetches the stored object by
 * that index to decide whether the notes panel shows, and JsonPreVars serves the grid rows from
 * the same stored object.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Common;
    using eXPorter2DataAccess;
    using eXPorter2DataSets;
    using eXPorter2Logic;
    using eXPorter2Logic.lp;
    using eXPorter2Logic.variables;
    using eXPorter2Utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using WebLogic;

    public class PredefinedVariables : eXPorter2Page<PredefinedVariablesParams>
    {
        protected System.Web.UI.WebControls.Label LabelTitle;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label1;
        protected eXPorter2WebApplication.lpDesigner.PredefinedVariablesGrid PredefinedVariablesGrid1;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pnlNotes;
        protected System.Web.UI.WebControls.Label lblNote;
        protected System.Web.UI.WebControls.Label lblNoteDisDesel;
        protected System.Web.UI.WebControls.Label lblNoteEnab;
        protected System.Web.UI.WebControls.Button ButtonBack;
        protected System.Web.UI.WebControls.Label lblStoreIdx;
        protected System.Web.UI.WebControls.Label lblDetailsLink;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no store index to read, so the page goes back to the LP
            // designer; passing true ends the response so nothing below runs.
            if (Parameters == null)
            {
                Response.Redirect(LPDesigner.GetRedirectAddress(), true);
            }
            SetTitle("Predefined Variables");
            // Binding happens only on the first request, so a postback such as the Back button
            // does not read the store again.
            if(!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Builds this page's address with the store index added through pars.Print; for storeIdx 5
        /// the page path is followed by whatever Print returns for "storeIdx=5".
        /// </summary>
        public static string GetRedirectAddress(LPDesignerParams pars, int storeIdx)
        {
            string param = String.Format("storeIdx={0}", storeIdx);
            return String.Format("~/lpDesigner/PredefinedVariables.aspx{0}", pars.Print(param));
        }

        /// <summary>
        /// Same address as the overload above, but it reuses the index already held in the
        /// parameters.
        /// </summary>
        public static string GetRedirectAddress(PredefinedVariablesParams pars)
        {
            string param = String.Format("storeIdx={0}", pars.storeIdx);
            return String.Format("~/lpDesigner/PredefinedVariables.aspx{0}", pars.Print(param));
        }

        public override string GetMenuTitle()
        {
            return "Predefined Variables";
        }

        /// <summary>
        /// Must run before redirecting here, since the page and the JSON endpoint only read the
        /// list this stores; the returned index is what GetRedirectAddress expects.
        /// </summary>
        public static int PrepareForRedirect()
        {
            // variabilele 
            List<eXPorter2Logic.variables.PreVarFVM> preVarFVMs = new List<eXPorter2Logic.variables.PreVarFVM>();

            // 1. gasim toate raportturile lp legate de toate diciontarele pt catre useru are drept de citire

            List<int> idReports = new List<int>();
            // With no LP lines idReports stays empty, and an empty changer is still stored and its
            // index returned.
            if (LPManager.LPLines != null)
            {
                for (int i = 0; i < LPManager.LPLines.Count; i++)
                {
                    LPLine lpLine = LPManager.LPLines.GetLine(i);
                    LPLineEP lpLineEp = lpLine as LPLineEP;
                    // Only LPLineEP lines carry a report id, and the Contains check keeps each
                    // report once, so two lines for report 7 give a single entry.
                    if (lpLineEp != null && !idReports.Contains(lpLineEp.idReport))
                    {
                        idReports.Add(lpLineEp.idReport);
                    }
                }
            }

            // 2. pt fiecare din aceste rapoarte gasim toate predefined variables pe care le utilizeaza, pe canUser si le punem in preVarFVM*
            // NOTA: putem gasi PreVarFVM pt ca avem lista cu toate.
            foreach (int idReport in idReports)
            {
                dsViewReport.ViewEPListRow epRow = DesignerManager.GetEPRow(idReport);
                string dictName = epRow.DictName;
                string epName = epRow.EPName;
                dsViewReport.ReportDetailsRow details = CManagerReport.GetEPDetails(dictName, epName);
                // A missing owner becomes an empty string, so the ownership test below falls
                // through to AllowModify.
                string owner = details.IsOwnerNull() ? "" : details.Owner;
                bool allowModify = details.AllowModify;
                // The owner may always edit; anyone else may edit only when the report allows
                // modification.
                bool hasEditRight = Current.user.UserName == owner ? true : allowModify;
                List<int> usedPreVars = CVariableManager.GetPredefinedVarsActuallyUsedInEP(idReport);
                foreach (int idPreVar in usedPreVars)
                {
                    // A PreVarFVM is added only when none exists for the id, so the list holds at
                    // most one per variable and SingleOrDefault finds the shared one; a variable
                    // used by three reports gets SetEditRight called three times on the same
                    // object.
                    PreVarFVM preVarFVM = preVarFVMs.Where(p => p.idVarPredefined == idPreVar).SingleOrDefault();
                    if (preVarFVM == null)
                    {
                        // putem sa luam datele despre el din toate predefined

                        CVariablePredefined preVar = ManagerVariables.GetPredefinedVar(idPreVar);
                        preVarFVM = PreVarFVM.Create(preVar);
                        if (preVarFVM == null) continue; // a system variable ($TODAY...): Create gives none, it has no value to edit
                        preVarFVMs.Add(preVarFVM);
                    }
                    preVarFVM.SetEditRight(hasEditRight, dictName, epName, idReport);
                }
            }

            // 3. gasim celelalte rapoarte editabile (tuturor user-ilor) pe care nu le utilizeaza deloc, 
            // si cumva tot e greu sa-i setam starea de EditRight (nu mai avem cum sa-i PreVarFVM)
            string editDictName = null;
            string editEpName = null;
            string editUserName = null;
            // Second pass only for variables none of the user's reports made editable: it looks
            // for any editable report that uses the variable and, if one is found, grants edit
            // through that report's dictionary, name and user.
            foreach (PreVarFVM preVarFVM in preVarFVMs)
            {
                if (!preVarFVM.canEdit)
                {
                    int? idReport = CVariableManager.FindAnyEditableReportWhichUsesVar(preVarFVM.idVarPredefined, preVarFVM.owner, Current.user.UserName, EVariableType.Predefined, out editDictName, out editEpName, out editUserName);
                    if (idReport != null)
                    {
                        preVarFVM.AllowEdit(editDictName, editEpName, editUserName);
                    }
                }
            }

            // 4. punem intr-o sesiune
            PreVarValueChanger preVarValueChanger = new PreVarValueChanger(preVarFVMs);
            // The returned index is the only link between this list and later requests; MyDataBind
            // and JsonPreVars both fetch it with GetFromStore.
            int storeIdx = DataStore<PreVarValueChanger>.SetToStore(preVarValueChanger);
            return storeIdx;
        }

        private void MyDataBind()
        {
            // The store index and the details address are written into labels so the page markup
            // can pick them up.
            lblStoreIdx.Text = Parameters.storeIdx.ToString();
            lblDetailsLink.Text = PredefinedVariableDetails.GetRedirectAddress_JS(Parameters);
            PreVarValueChanger preVarValueChanger = DataStore<PreVarValueChanger>.GetFromStore(Parameters.storeIdx);
            ShowHideNotes(preVarValueChanger);
        }

        private void ShowHideNotes(PreVarValueChanger preVarValueChanger)
        {
            bool show = false;
            // A store miss or a null list counts as having no read-only variables, which hides the
            // notes.
            if (preVarValueChanger != null && preVarValueChanger.preVarFVMs != null)
            {
                // Notes are needed only when at least one variable cannot be edited; this method
                // only ever hides the panel and never sets it visible.
                show = preVarValueChanger.preVarFVMs.Where(p => !p.canEdit).Count() > 0;
            }

            if (!show)
            {
                pnlNotes.Visible = false;
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to the LP designer carrying the same parameters; any exception is shown
                // as an alert instead.
                Response.Redirect(LPDesigner.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }
    }

    /// <summary>
    /// Gather fails when storeIdx is missing, blank or not an integer, and only then skips
    /// base.Gather; "12" sets 12, while "" or "abc" return false.
    /// </summary>
    public class PredefinedVariablesParams : LPDesignerParams
    {
        public int storeIdx;

        public override bool Gather()
        {
            string sstoreIdx = WebUtils.Request("storeIdx");
            if (sstoreIdx != null && sstoreIdx.Trim() != string.Empty)
            {
                int i;
                if (int.TryParse(sstoreIdx, out i))
                {
                    storeIdx = i;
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

            return base.Gather();
        }
    }
}
