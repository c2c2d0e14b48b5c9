/*
 * Second step of importing EPs. It lists the EPs from the import settings in a check-box grid and
 * turns the user's choice into selections of EPs, of the views and EPs they depend on, and of
 * their dictionaries. Settings live in session under the page parameters' index; the EP-level
 * settings are built once from the general import settings and stored beside them. A grid row is
 * keyed by the EP name and dictionary name together. Next rejects an empty choice, expands the
 * selection and advances the wizard; select-all and deselect-all change the session settings and
 * rebind the grid from them.
 */
namespace eXPorter2WebApplication
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using eXPorter2Common;
    using eXPorter2DataAccess;
    using eXPorter2DataSets;
    using eXPorter2DataSources;
    using eXPorter2Logic.exportImport;
    using eXPorter2Logic.report;
    using eXPorter2Worker;
    using eXPorter2WebApplication.WebLogic;
    using eXPorter2Controls;
    using System.ServiceModel;
    using eXPorter2Utils;
    using System.Collections.Generic;
    using eXPorter2DataRepo;
    using System.Data.Linq.SqlClient;
    using eXPorter2Logic;

    public partial class ImportEPStep2Ctrl : eControl
    {
        protected Label LabelTitle;
        protected HtmlTableRow TrWarning1;
        protected Label LabelWarning;
        protected HtmlTableRow TrWarning2;
        protected Label LabelSelect;
        protected UpdatePanel UpdatePanel2;
        protected HtmlGenericControl div_Ajax;
        protected CheckBoxGridView GridViewEPs;
        protected Label LabelErrorLoading;
        protected UpdateProgress UpdateProgress2;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;
        protected UpdatePanel UpdatePanel3;
        protected Button ButtonSelectAll;
        protected Button ButtonDeselectAll;
        protected UpdateProgress UpdateProgress3;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender3;
        protected UpdatePanel UpdatePanel1;
        protected Button ButtonBack;
        protected Button ButtonNext;
        protected UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(ImportEP.GetRedirectAddress(), true);
            }
            // The grid calls this delegate to rebuild its rows; a delegate is not kept between
            // requests, so it is set on postbacks too.
            this.GridViewEPs.GetDataTableDelegate = new SortGridView.DGetDataTable(this.GetDataTable);
            if (!this.IsPostBack)
            {
                string errMsg = this.LoadImportSettingsIfNotLoaded();
                // If loading fails, the grid and the Next, select-all and deselect-all buttons are
                // hidden and only the error text shows, leaving Back as the way out.
                if (errMsg != null)
                {
                    this.LabelErrorLoading.Visible = true;
                    this.LabelErrorLoading.Text = errMsg;
                    this.GridViewEPs.Visible = false;
                    this.ButtonNext.Visible = false;
                    this.ButtonSelectAll.Visible = false;
                    this.ButtonDeselectAll.Visible = false;
                    return;
                }
                this.MyDataBind();
                this.SetTitle();
            }
        }
        /// <summary>
        /// The cast has no check, so this control only works on an ImportEPStep2 page.
        /// </summary>
        private ImportParams Parameters
        {
            get { return ((ImportEPStep2)this.Page).Parameters; }
        }
        private void SetTitle()
        {
            object ret = this.GetLocalResourceObject("Title");
            if (ret != null)
            {
                string title = ret.ToString();
                // The base type is passed because the compiled page class derives from its
                // code-behind class.
                title = Parameters.FillStepInfo(title, this.Page.GetType().BaseType);
                this.LabelTitle.Text = title;
            }
        }
        /// <summary>
        /// Returns null when the EP settings are already in session or were built now, else the
        /// exception message; on failure nothing is stored, so the next first load tries again.
        /// </summary>
        private string LoadImportSettingsIfNotLoaded()
        {
            EPImportSettings importSettings = this.sessionEPImportSettings;
            if (importSettings == null)
            {
                try
                {
                    ImportSettings session_importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
                    importSettings = EPImportManager.LoadImportSettings(session_importSettings);
                    SessionSettingsManager<EPImportSettings>.SetToSession(this.Parameters.index, importSettings);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
            return null;
        }
        private EPImportSettings sessionEPImportSettings
        {
            // Read fresh on each access; it is null until LoadImportSettingsIfNotLoaded has stored
            // it.
            get { return SessionSettingsManager<EPImportSettings>.GetFromSession(this.Parameters.index); }
        }
        private string GetKey(string epName, string dictName)
        {
            // Pairs both names, so the same EP name under two dictionaries gives two distinct
            // keys: E1 in D1 gives E1, a CRLF, then D1.
            return string.Format("{0}\r\n{1}", epName, dictName);
        }
        private DataTable GetDataTable()
        {
            EPImportSettings importSettings = this.sessionEPImportSettings;

            // The columns are added without a type and so hold strings; each EP import item gives
            // one row, whose Key matches GetKey.
            DataTable dt = new DataTable();
            dt.Columns.Add("Key");
            dt.Columns.Add("EPName");
            dt.Columns.Add("EPType");
            dt.Columns.Add("Owner");
            dt.Columns.Add("DictName");
            dt.Columns.Add("DSN");

            foreach (EPImportItem importItem in importSettings.epImportsItems)
            {
                DataRow row = dt.NewRow();
                string epName = importItem.xepEPImport.epName;
                string dictName = importItem.xepEPImport.xepReport.dictName;
                row["Key"] = this.GetKey(epName, dictName);
                row["EPName"] = epName;
                row["EPType"] = importItem.xepEPImport.epTypeName;
                row["Owner"] = importItem.xepEPImport.xepReport.owner;
                row["DictName"] = dictName;
                // The DSN comes from the dictionary import settings entry for this EP's
                // dictionary.
                row["DSN"] = importSettings.dictImportSettings.GetDictItem(dictName, true).xdiDictImport.dsn;
                dt.Rows.Add(row);
            }
            return dt;
        }
        private void MyDataBind()
        {
            EPImportSettings importSettings = this.sessionEPImportSettings;
            // Only items in the selected state are checked; EPs marked as subreports appear
            // unchecked.
            List<string> selectedValues = new List<string>(importSettings.GetSelectedItems(EPImportItem.ESel.selected).Count);
            foreach (EPImportItem importItem in importSettings.GetSelectedItems(EPImportItem.ESel.selected))
            {
                selectedValues.Add(this.GetKey(importItem.xepEPImport.epName, importItem.xepEPImport.xepReport.dictName));
            }
            this.GridViewEPs.SelectedValues = selectedValues;
            this.GridViewEPs.MyDataBind();
            {
                ImportSettings importSett = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
                // The warning rows are only switched on here, never off.
                if (importSett.warningMsg != null)
                {
                    this.LabelWarning.Text = importSett.warningMsg;
                    this.TrWarning1.Visible =  true;
                    this.TrWarning2.Visible = true;
                }
            }
        }
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                ((ImportEPStep2)this.Page).GoBack();
            }
            catch(Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        /// <summary>
        /// Marks the checked EPs as selected, then every view and EP they use, directly or through
        /// each other, as subreports, and the dictionaries of all of them for import. Earlier
        /// selections are cleared first.
        /// </summary>
        private void SelectEPsAndDictionaries(List<string> selectedValues)
        {
            EPImportSettings importSettings = this.sessionEPImportSettings;
            importSettings.DeselectAll();
            importSettings.viewImportsSettings.DeselectAll();
            importSettings.dictImportSettings.DeselectAll(DictImportSettings.ESelectionMode.all);
            foreach (EPImportItem importItem in importSettings.epImportsItems)
            {
                if (selectedValues.Contains(this.GetKey(importItem.xepEPImport.epName, importItem.xepEPImport.xepReport.dictName)))
                {
                    importItem.selectionState = EPImportItem.ESel.selected;
                }
            }
            // Repeats until a pass marks nothing, which is how dependencies of dependencies are
            // reached; it ends because items only ever move from unmarked to marked. Example: with
            // A checked, A using view V and V using EP B, one pass marks V, B is marked in that
            // pass or the next, and a later pass finds nothing new.
            bool added = true;
            while (added)
            {
                added = false;
                List<EPImportItem> selectedEPs = importSettings.GetSelectedItems();
                List<ViewImportItem> selectedViews = importSettings.viewImportsSettings.GetSelectedItems();
                foreach (ViewImportItem view in importSettings.viewImportsSettings.items.Where(v => !v.selectedForImport))
                {
                    if (selectedEPs.Any(ep => ep.UsesViewDirectly(view)) || selectedViews.Any(v => v.UsesViewDirectly(view)))
                    {
                        view.selectedForImport = true;
                        added = true;
                    }
                }
                // Only EPs in the none state are candidates, so checked EPs keep the selected
                // state instead of becoming subreports.
                foreach (EPImportItem sub in importSettings.epImportsItems.Where(ep => ep.selectionState == EPImportItem.ESel.none))
                {
                    if (selectedEPs.Any(ep => ep.UsesEPDirectly(sub)) || selectedViews.Any(v => v.UsesEPDirectly(sub)))
                    {
                        sub.selectionState = EPImportItem.ESel.selectedAsSubReport;
                        added = true;
                    }
                }
            }
            foreach (EPImportItem importItem in importSettings.GetSelectedItems())
            {
                importSettings.dictImportSettings.GetDictItem(importItem.xepEPImport.xepReport.dictName, true).selectedForImport_first = true;
            }
            foreach (ViewImportItem view in importSettings.viewImportsSettings.GetSelectedItems())
            {
                importSettings.dictImportSettings.GetDictItem(view.xepViewImport.xepReport.dictName, true).selectedForImport_first = true;
            }
        }
        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> selectedValues = this.GridViewEPs.SelectedValues;
                // An empty choice shows the localized SelectEp message and stays on this step.
                if (selectedValues == null || selectedValues.Count == 0)
                {
                    string msg = string.Empty;
                    object ret = this.GetLocalResourceObject("SelectEp");
                    if (ret != null)
                    {
                        msg = ret.ToString();
                    }
                    WebUtils.Alert(msg, "SelectSth", this.ButtonNext);
                    return;
                }
                try
                {
                    // Errors from the expansion get their own localized message, with the
                    // exception text as {0}, and stop the move to the next step.
                    this.SelectEPsAndDictionaries(selectedValues);
                }
                catch (Exception ex)
                {
                    string msg = string.Empty;
                    object ret = this.GetLocalResourceObject("SelectingDictionariesError");
                    if (ret != null)
                    {
                        msg = ret.ToString();
                    }
                    msg = string.Format(msg, ex.Message);
                    WebUtils.Alert(msg, "ErrorSelecting", this.ButtonNext);
                    return;
                }
                ((ImportEPStep2)this.Page).GoNext();
            }
            catch(Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        protected void ButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                EPImportSettings importSettings = this.sessionEPImportSettings;
                // Changes the session settings; MyDataBind then checks the grid rows from them.
                importSettings.SelectAll();
                MyDataBind();
            }
            catch(Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        protected void ButtonDeselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                EPImportSettings importSettings = this.sessionEPImportSettings;
                // Every EP, including those marked as subreports, goes back to none; views and
                // dictionaries keep their marks until Next recomputes them.
                foreach (EPImportItem item in importSettings.epImportsItems)
                {
                    item.selectionState = EPImportItem.ESel.none;
                }
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        /// <summary>
        /// May return null when the resource is missing.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
