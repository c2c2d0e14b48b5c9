/*
 * A user control for editing the advanced report criteria kept in
 * ReportCriteria_AdvManager.Criterias. OnPreRender writes a startup script that hands the client
 * manager the ids of its controls and every criterion with its operator and levels.
 * HiddenFieldCriterias carries the edited order and levels back, and HiddenFieldSelectedIndex
 * carries the chosen item. On a postback each button handler first calls OnPostBack to write those
 * values into the criteria list, then switches to the basic view or redirects to the edit or new
 * page. RemoveColumnCriterias deletes a column's criteria from the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
    public class ReportCriteria_CriteriaAdv : eXPorter2Controls.eControl
    {
        /// <summary>
        /// Signature of the callback the host sets in setBasicViewDelegate;
        /// LinkButtonBasicView_Click calls it after saving the criteria and skips it when it is not
        /// set.
        /// </summary>
        public delegate void SetBasicViewDelegate();

        protected HiddenField HiddenFieldCriterias;
        protected HiddenField HiddenFieldSelectedIndex;
        protected LinkButton LinkButtonBasicView;
        protected HtmlGenericControl DivCriterias;
        protected Button ButtonEdit;
        protected Button ButtonAdd;
        protected Button ButtonRemove;
        protected AjaxControlToolkit.AlwaysVisibleControlExtender ace;
        protected Panel PanelNavigate;
        protected Button BtnUp;
        protected Button BtnLeft;
        protected Button BtnRight;
        protected Button BtnDown;
        protected AjaxControlToolkit.AnimationExtender ae;

        //
        // Eventos
        //
        public SetBasicViewDelegate setBasicViewDelegate;

        //
        // Evento que se ejecuta al cargar la página
        //
        protected void Page_Load(object sender, EventArgs e)
        {
            // Texts are set only on the first request; on postbacks the buttons keep them through
            // view state.
            if (IsPostBack == false)
            {
                Translate();
            }
        }

        //
        // Métodos
        //
        private void Translate()
        {
            BtnUp.ToolTip = GetLocalResourceObject("MoveUp") as string;
            BtnDown.ToolTip = GetLocalResourceObject("MoveDown") as string;
            BtnLeft.ToolTip = GetLocalResourceObject("MoveLeft") as string;
            BtnRight.ToolTip = GetLocalResourceObject("MoveRight") as string;

            ButtonEdit.Text = Resources.WebResources.Edit;
            ButtonAdd.Text = Resources.WebResources.Add;
            ButtonRemove.Text = Resources.WebResources.Remove;
        }

        /// <summary>
        /// Se llama a llamar cuando la página se hace postback.
        /// <para>
        /// Este método recoge y guarda los criterios avanzados que existen actualmente en la columna.
        /// También guarda por ello el que se haya seleccionado en el checkbox de {AND,OR}.
        /// </para>
        /// </summary>
        public void OnPostBack()
        {
            // HiddenFieldCriterias holds one value per line; Windows line ends become \n first and
            // empty lines are dropped, so blank lines do not shift the groups of four read below.
            string[] arrInfo = HiddenFieldCriterias.Value.Replace("\r\n", "\n").Split(new string[] {"\n"}, StringSplitOptions.RemoveEmptyEntries);
            List<eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField>> newListCriterias =
                new List<eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField>>();
            // Each group of four is: index in the current list, operator (0 for OR, any other
            // number for AND), bracket level, connection level. For example "2,1,0,1" then
            // "0,0,1,0" gives the old third criterion with AND, bracket 0, level 1, then the old
            // first with OR, bracket 1, level 0; the old second criterion is gone.
            for (int i = 0; i < arrInfo.Length; i += 4 )
            {
                string stringOrigIndex = arrInfo[i];
                string newOperator = arrInfo[i + 1];
                string newBracketLevel = arrInfo[i + 2];
                string newConnectionLevel = arrInfo[i + 3];

                int origIndex;
                int continuation;
                short bracketLevel;
                short connectionLevel;

                // A group with any non-numeric value, or with an index outside the current list,
                // is skipped and its criterion is not carried over.
                if (int.TryParse(stringOrigIndex, out origIndex)
                    && int.TryParse(newOperator, out continuation)
                    && short.TryParse(newBracketLevel, out bracketLevel)
                    && short.TryParse(newConnectionLevel, out connectionLevel))
                {
                    eXPorter2Common.EContinuation eContinuation = (continuation == 0)? EContinuation.OR : EContinuation.AND;
                    if (origIndex >= 0 && origIndex < eXPorter2Logic.ReportCriteria_AdvManager.Criterias.Count)
                    {
                        eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField> rc = eXPorter2Logic.ReportCriteria_AdvManager.Criterias[origIndex];
                        rc.continuation = eContinuation;
                        rc.bracketLevel = bracketLevel;
                        rc.andOrLevel = connectionLevel;
                        newListCriterias.Add(rc);
                    }
                }
            }
            // The old list is replaced only after every group is read, because each group's index
            // refers to a position in the old list.
            eXPorter2Logic.ReportCriteria_AdvManager.Criterias = newListCriterias;
        }

        //
        // initialize client values
        //
        protected override void OnPreRender(EventArgs e)
        {

            // The script gives the client manager the client ids of the hidden fields, the
            // criteria area and the buttons, clears it, then adds each criterion preceded by its
            // operator, so the client list alternates operator and criterion.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("exp_rcCriteriasAdv_ColumnManager.DivCriterias_Id = '" + DivCriterias.ClientID + "';\r\n");
            sb.Append("exp_rcCriteriasAdv_ColumnManager.HiddenFieldCriterias_Id = '" + HiddenFieldCriterias.ClientID + "';\r\n");
            sb.Append("exp_rcCriteriasAdv_ColumnManager.HiddenFieldSelectedIndex_Id = '" + HiddenFieldSelectedIndex.ClientID + "';\r\n");

            sb.Append("exp_rcCriteriasAdv_ColumnManager.ButtonUp_Id = '" + BtnUp.ClientID + "';\r\n");
            sb.Append("exp_rcCriteriasAdv_ColumnManager.ButtonLeft_Id = '" + BtnLeft.ClientID + "';\r\n");
            sb.Append("exp_rcCriteriasAdv_ColumnManager.ButtonRight_Id = '" + BtnRight.ClientID + "';\r\n");
            sb.Append("exp_rcCriteriasAdv_ColumnManager.ButtonDown_Id = '" + BtnDown.ClientID + "';\r\n");
            sb.Append("exp_rcCriteriasAdv_ColumnManager.ButtonRemove_Id = '" + ButtonRemove.ClientID + "';\r\n");

            sb.Append("exp_rcCriteriasAdv_ColumnManager.Clear();\r\n");

            int index = 0;
            foreach (eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField> crit in eXPorter2Logic.ReportCriteria_AdvManager.Criterias)
            {
                // An operator goes out as 1 for AND and 0 for OR, the same coding OnPostBack
                // reads; the index sent with each criterion is its position in Criterias, the kind
                // of index OnPostBack expects first in each group.
                sb.Append(string.Format("exp_rcCriteriasAdv_ColumnManager.AddOperator({0}, {1});\r\n", 
                    (crit.continuation == EContinuation.AND) ? 1 : 0, 
                    crit.andOrLevel));
                // The printed criterion is escaped for JavaScript and HTML-encoded because it is
                // placed inside single quotes in the script.
                sb.Append(string.Format("exp_rcCriteriasAdv_ColumnManager.AddCriteria('{0}', {1}, {2});\r\n",
                    Utils.HtmlEncode(Common.EscapeValueForJavascript(crit.Print())),
                    crit.bracketLevel,
                    index));
                ++index;
            }

            sb.Append("exp_rcCriteriasAdv_ColumnManager.Display();\r\n");
            {
                // Since operators and criteria alternate, criterion n sits at position 2n+1 in the
                // client list: a selected index of 2 becomes 5, and with no selection the first
                // criterion, position 1, is selected.
                int iSelInd = (SelectedIndex.HasValue) ? SelectedIndex.Value : 0;
                iSelInd = iSelInd * 2 + 1; // + 1 <-- we get the element after
                sb.Append("exp_rcCriteriasAdv_ColumnManager.SetSelectedIndex(" + iSelInd.ToString() + ");\r\n");
                sb.Append("exp_rcCriteriasAdv_ColumnManager.Save();\r\n");
            }
            // SelectedIndex was read above before this clear, so the value from the postback
            // serves this render only.
            HiddenFieldSelectedIndex.Value = string.Empty;

            if (IsPostBack == false)
            {
                // Only on the first load, asks the AlwaysVisibleControlExtender's client behavior
                // to reposition itself half a second after startup.
                sb.Append(string.Format("setTimeout(\"$find('{0}')._reposition();\", 500);\r\n", ace.ClientID));
            }

            ScriptManager.RegisterStartupScript(this, typeof(string),
                "EXP_ReportCriteria_CriteriaAdv_startValues", sb.ToString(), true);

            base.OnPreRender(e);
        }

        /// <summary>
        /// Elimina los criterios avanzados de una determinada columna.
        /// </summary>
        /// <param name="reportItemDesc">elemento del informe del que queremos eliminar los criterios</param>
        /// <param name="columnDesc">columna del elemento del informe</param>
        public static void RemoveColumnCriterias(string reportItemDesc, string columnDesc)
        {
            // Works on the shared list in place, so removals show in the next render.
            List<eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField>> list = eXPorter2Logic.ReportCriteria_AdvManager.Criterias;
            for (int i = 0; i < list.Count; ++i)
            {
                bool isToRemove = false;
                eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField> criteria = list[i];
                // A criterion goes when its own field matches the item and column; for the
                // computed-field item, when it is a computed-field criterion with that cfDesc;
                // otherwise when it is a field-to-field criterion whose compared field has that
                // item and column.
                if (criteria.field.IsEqual(reportItemDesc, columnDesc)) isToRemove = true;
                else if (reportItemDesc == eXPorter2Logic.sql.SqlComputedField.computedFieldReportItemName)
                {
                    if (list[i] is eXPorter2Logic.sql.ReportCriteriaCF<eXPorter2Logic.sql.IField>
                        && ((eXPorter2Logic.sql.ReportCriteriaCF<eXPorter2Logic.sql.IField>)list[i]).cfDesc == columnDesc)
                    {
                        isToRemove = true;
                    }
                }
                else
                {
                    if (list[i] is eXPorter2Logic.sql.ReportCriteriaField<eXPorter2Logic.sql.IField>)
                    {
                        if (((eXPorter2Logic.sql.ReportCriteriaField<eXPorter2Logic.sql.IField>)list[i]).compareToField.reportItemDesc == reportItemDesc
                            && ((eXPorter2Logic.sql.ReportCriteriaField<eXPorter2Logic.sql.IField>)list[i]).compareToField.columnDesc == columnDesc)
                        {
                            isToRemove = true;
                        }
                    }
                }

                if (isToRemove)
                {
                    list.RemoveAt(i);
                    // Stepping i back makes the loop look again at the element that moved into
                    // slot i after RemoveAt.
                    --i;
                }
            }
        }

        protected void LinkButtonBasicView_Click(object sender, EventArgs e)
        {
            // OnPostBack runs first so edits made on the client are saved before the view switches
            // or the page redirects; any exception is shown as an alert on the clicked control.
            try
            {
                OnPostBack();
                if (setBasicViewDelegate != null) setBasicViewDelegate();
            }
            catch (Exception er)
            {
                WebUtils.Alert(MyError.Print(er), "error", sender as Control);
            }
        }
        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                OnPostBack();
                if (SelectedIndex != null)
                {
                    // Redirects only when an item is selected; the host page must be a
                    // CriteriaPanel, or the cast throws and the error is shown as an alert.
                    WebLogic.HistoryManager.Redirect(ColumnCriteria.GetRedirectAddressForEdit(((CriteriaPanel)Page).Parameters, SelectedIndex.Value));
                }
            }
            catch (Exception er)
            {
                WebUtils.Alert(MyError.Print(er), "error", sender as Control);
            }
        }
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                OnPostBack();
                WebLogic.HistoryManager.Redirect(ColumnCriteria.GetRedirectAddressForNew(((CriteriaPanel)Page).Parameters));
            }
            catch (Exception er)
            {
                WebUtils.Alert(MyError.Print(er), "error", sender as Control);
            }
        }

        /// <summary>
        /// Returns true as soon as any criterion has a bracket level above 0; an empty list gives
        /// false.
        /// </summary>
        public bool CriteriaHaveLevels()
        {
            foreach (eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField> rc in eXPorter2Logic.ReportCriteria_AdvManager.Criterias)
            {
                if (rc.bracketLevel > 0) return true;
            }
            return false;
        }

        /// <summary>
        /// An empty or non-numeric HiddenFieldSelectedIndex reads as null; setting null stores null
        /// in the field's Value.
        /// </summary>
        public int? SelectedIndex
        {
            get
            {
                int i;
                if (int.TryParse(HiddenFieldSelectedIndex.Value, out i)) return i;
                return null;
            }
            set
            {
                if (value != null) HiddenFieldSelectedIndex.Value = value.Value.ToString();
                else HiddenFieldSelectedIndex.Value = null;
            }
        }
    }
}
