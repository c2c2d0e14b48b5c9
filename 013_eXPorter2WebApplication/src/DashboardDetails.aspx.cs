/*
 * Runs the form where a user edits, creates or duplicates a dashboard: name, type, column count,
 * summary, colours, flags, logo and the ordered dashlet list. The working copy lives in a
 * per-session dictionary of DashboardOptions keyed by an int, and the entry at
 * Parameters.dashBoardIndex is filled on first load and read back by the grid and
 * GetDashboardOptions. Before going to a sub-page, a handler rebuilds the options from the form,
 * stores them under a fresh random key and passes that key on. OK updates or creates depending on
 * the mode, Delete checks ownership first, and uploaded logos travel as a temporary path until
 * saved.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2DataSources;
using eXPorter2Utils;
using eXPorter2Logic.dashboard;
using eXPorter2Configuration;
using System.IO;
using System.Text;
using System.Drawing;
using AjaxControlToolkit;
using eXPorter2WebApplication;


namespace eXPorter2WebApplication
{
public partial class DashboardDetailsCtrl : eControl
{
    /// <summary>
    /// App-relative URL of the fallback logo. GetDashboardOptions compares ImageLogo.ImageUrl with
    /// it ignoring case and sends a null logo path when they match. ButtonUseDefault_Click puts it
    /// back into the image.
    /// </summary>
    private static readonly string defaultLogoPath = "~/images/logo.gif";

    #region Props

    /// <summary>
    /// Taken from the hosting page cast to DashboardDetails, so this control only works on that
    /// page. Every other member reads the mode, names and session index from here.
    /// </summary>
    private DashboardDetailsParams Parameters
      {
         get
         {
            return ((DashboardDetails)Page).Parameters;
         }
      }

    #endregion

    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Parameters == null)
        {
            // Without parameters nothing can be bound, so the user is sent back to the dashboard
            // list.
            HistoryManager.Redirect(DashboardList.GetRedirectAddress(), true);
        }
        // Set on every request, not only the first, so the grid can fetch its rows through
        // GetDataDashlets on postbacks too.
        GridViewDashlets.GetDataTableDelegate = GetDataDashlets;

        if (!IsPostBack)
        {
            Translate();
            // An entry already exists when the user comes back from a sub-page that was handed
            // this index. The form is then rebuilt from it without reading the database.
            DashboardOptions dashOptions = GetDashboardOptionsFromSession(Parameters.dashBoardIndex);
            if (dashOptions == null)
            {
                // First visit: load from the database and store under this page's index before
                // binding. MyDataBind() reads the options back through LocalDashboardOptions and
                // applies the mode's logo handling to that stored object.
                dashOptions = LoadDashboardOptions(Parameters.dashboardName);
                SetDashboardOptionsToSession(Parameters.dashBoardIndex, dashOptions);
                MyDataBind();
            }
            else
            {
                MyDataBind(dashOptions);
            }

            Page.SetFocus(TextBoxDashboardName);
        }
    }

    private void Translate()
    {
        ddlDashType.EmptyItemText = GetLocalResourceObject("SelectDashboardType") as string;
    }
    #endregion

    #region Data Getters

    /// <summary>
    /// Prefers the session entry for this page's index and falls back to a fresh database load.
    /// That fallback is not stored, so changes made to it are not kept.
    /// </summary>
    private DashboardOptions LocalDashboardOptions
    {
        get
        {
            
            DashboardOptions dashOptions = GetDashboardOptionsFromSession(Parameters.dashBoardIndex);
            if (dashOptions != null)
            {
                return dashOptions;
            }
            return LoadDashboardOptions(Parameters.dashboardName);
        }
    }

    /// <summary>
    /// Needs no control instance; it reads the saved options of the named dashboard for the current
    /// user through DashboardManager.
    /// </summary>
    public static DashboardOptions LoadDashboardOptions(string dashboardName)
    {
        DashboardOptions dashOptions;

        dashOptions = DashboardManager.LoadDashboardOptions(dashboardName, Current.user.UserName);
        return dashOptions;
    }
    #endregion

    #region Data Binders

    private void MyDataBind()
    {
        DashboardOptions dashOptions = LocalDashboardOptions;
        if (Parameters.mode == EDashDetailsMode.EditCreate)
        {
            // EditCreate: point the temporary logo path at the dashboard's saved logo, if it has
            // one.
            string logoPath = CLogoManager.GetDashboardLogoRelativeFilePath(Parameters.dashboardName);
            if (logoPath != null)
            {
                dashOptions.tmpRelLogoPath = logoPath;
            }
        }
        else if (Parameters.mode == EDashDetailsMode.Duplicate)
        {
            // Duplicate: the source logo is copied to a per-session temporary file named after the
            // session ID plus the original extension, the same naming the upload handler uses.
            // tmpRelLogoPath then points at the copy rather than the source.
            string logoPath = CLogoManager.GetDashboardLogoAbsoluteFilePath(Parameters.dashboardName);
            if (logoPath != null)
            {
                using (Impersonator ip = new Impersonator())
                {
                    string fileName = "/images/dashboard/" + Session.SessionID + Path.GetExtension(logoPath);
                    string destPath = FolderManager.GetAbsolutePath(fileName);
                    // File.Copy without an overwrite flag throws when the target exists, so an
                    // earlier temporary logo from this session is deleted first.
                    if (File.Exists(destPath))
                    {
                        File.Delete(destPath);
                    }

                    File.Copy(logoPath, destPath);
                    dashOptions.tmpRelLogoPath = "~" + fileName;
                }
            }
        }

        MyDataBind(dashOptions);

    }

    /// <summary>
    /// Fills the form controls from the given options. This is also the path taken when returning
    /// from a sub-page, so whatever the session entry holds is shown again.
    /// </summary>
    private void MyDataBind(DashboardOptions dashOptions)
    {
        TextBoxDashboardName.Text = dashOptions.dashboardName;
        
        ds1.DashTypeDataTable dashTypes = CManagerDashTypes.GetDashTypes();
        ddlDashType.DataSource = dashTypes;
        ddlDashType.DataTextField = dashTypes.DashTypeNameColumn.ColumnName;
        // The type name is both text and value, so SelectedValue below is matched against
        // dashTypeName.
        ddlDashType.DataValueField = dashTypes.DashTypeNameColumn.ColumnName;
        ddlDashType.DataBind();
        if (dashOptions.dashTypeName != null)
        {
            ddlDashType.SelectedValue = dashOptions.dashTypeName;
        }
        // ddlCol must contain an item whose value is the column count as text, for example "3" for
        // three columns.
        ddlCol.SelectedValue =  dashOptions.numOfColumns.ToString();
        TextBoxSummary.Text = dashOptions.summary;
        MyDataBindColors(dashOptions.bgColor, dashOptions.fgColor);
        chkDashboardSharing.Checked = dashOptions.separateInstances;
        chkDashboardDynamicRefresh.Checked = dashOptions.allowRefresh;
        GridViewDashlets.MyDataBind();
        // Delete is enabled only in EditCreate mode, so a duplicate in progress cannot trigger a
        // delete.
        ButtonDelete.Enabled = (Parameters.mode == EDashDetailsMode.EditCreate);
        
        // A null temporary path keeps whatever URL ImageLogo already has.
        if (dashOptions.tmpRelLogoPath != null)
        {
            ImageLogo.ImageUrl = dashOptions.tmpRelLogoPath;
        }
    }

    /// <summary>
    /// Rebuilds both colour lists from System.Drawing.KnownColor and selects the entries whose
    /// colour values match the given colours.
    /// </summary>
    private void MyDataBindColors(Color? bgColor, Color? fgColor)
    {
        ddlBGColour.Items.Clear();
        ddlFGColour.Items.Clear();

        // Index 0 is the "no colour" entry. GetDashboardOptions treats SelectedIndex <= 0 as null,
        // so a null colour stays on this entry.
        ddlBGColour.Items.Add(new ListItem("", "-1"));
        ddlFGColour.Items.Add(new ListItem("", "-1"));

        // Enum.GetNames returns names in value order: system colours such as ActiveBorder, then
        // Transparent, then AliceBlue through YellowGreen, then more system colours. The trimming
        // keeps only the AliceBlue..YellowGreen span of named web colours.
        List<string> knownColorsValues = new List<string>(Enum.GetNames(System.Drawing.KnownColor.AliceBlue.GetType()));
        int index = knownColorsValues.IndexOf("AliceBlue");
        if (index > 0)
        {
            knownColorsValues.RemoveRange(0, (index));
        }
        // Drops everything after YellowGreen; when it is already last, index + 1 equals Count and
        // nothing is removed.
        index = knownColorsValues.IndexOf("YellowGreen");
        if (index + 1 < knownColorsValues.Count)
        {
            knownColorsValues.RemoveRange(index + 1, knownColorsValues.Count - index - 1);
        }

        bool bgSet = false;
        bool fgSet = false;

        foreach (string knownColorsValue in knownColorsValues)
        {
            System.Drawing.KnownColor col = (KnownColor)Enum.Parse(typeof(KnownColor), knownColorsValue);
            System.Drawing.Color knownColor = System.Drawing.Color.FromKnownColor(col);
            // FromArgb yields an unnamed colour, so ToHtml gives a hex string such as #F0F8FF for
            // AliceBlue instead of a name. The hex is both the item value and its inline
            // background style.
            string colorHTML = System.Drawing.ColorTranslator.ToHtml(
                System.Drawing.Color.FromArgb(knownColor.A,
                knownColor.R, knownColor.G, knownColor.B));

            ddlBGColour.Items.Add(new ListItem(knownColorsValue, colorHTML));
            ddlFGColour.Items.Add(new ListItem(knownColorsValue, colorHTML));
            ddlBGColour.Items[ddlBGColour.Items.Count - 1].Attributes.Add("style", "background-color:" + colorHTML);
            ddlFGColour.Items[ddlFGColour.Items.Count - 1].Attributes.Add("style", "background-color:" + colorHTML);

            // Matching is by ARGB value and the first hit wins. Aqua and Cyan share FF00FFFF, so a
            // stored Cyan selects Aqua, which GetDashboardOptions then reads back as
            // KnownColor.Aqua.
            if (!bgSet && bgColor.HasValue)
            {
                Color col2 = bgColor.Value;
                if (col2.ToArgb() == knownColor.ToArgb())
                {
                    bgSet = true;
                    ddlBGColour.SelectedIndex = ddlBGColour.Items.Count - 1;
                }
            }

            if (!fgSet && fgColor.HasValue)
            {
                if (fgColor.Value.ToArgb() == knownColor.ToArgb())
                {
                    fgSet = true;
                    ddlFGColour.SelectedIndex = ddlFGColour.Items.Count - 1;
                }
            }
        }

    }

    #endregion

    #region Dashlets

    /// <summary>
    /// Grid data source, called through GridViewDashlets.GetDataTableDelegate. It builds one Name
    /// column with one row per dashlet in list order, read via LocalDashboardOptions.
    /// </summary>
    private DataTable GetDataDashlets()
    {
        DataTable data = new DataTable();
        data.Columns.Add("Name");

        DataRow dr;
        foreach (DashletOptions dashOptions in LocalDashboardOptions.dashletOptionsList)
        {
            dr = data.NewRow();
            dr["Name"] = dashOptions.name;
            data.Rows.Add(dr);
        }

        bool notempty = (data.Rows.Count > 0);

        // With no dashlets there is nothing to select, so the row buttons are disabled. This
        // method does not enable them again.
        if (!notempty)
        {
            ButtonUp.Enabled = false;
            ButtonDown.Enabled = false;
            ButtonEdit.Enabled = false;
            ButtonDeleteDashlet.Enabled = false;
        }

        return data;
    }
    #endregion

    #region General Events

    protected void LinkMaintainDashTypes_Click(object sender, EventArgs e)
    {
        try
        {
            // Stores the form's current options under a fresh key from Utils.random and redirects
            // to the dashboard-types page with that key. The same hand-off serves preview, related
            // LPs and dashlet editing.
            DashboardOptions dashOptions = GetDashboardOptions();
            int dashBoardKey = Utils.random.Next();
            SetDashboardOptionsToSession(dashBoardKey, dashOptions);
            HistoryManager.Redirect(DashTypes.GetRedirectAddress(Parameters, dashBoardKey));
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }


    }

    /// <summary>
    /// Builds options from the current form values. The dashlet list, related LPs and owner are not
    /// edited by the form, so they are carried over from the session entry at
    /// Parameters.dashBoardIndex, which must exist.
    /// </summary>
    private DashboardOptions GetDashboardOptions()
    {
        string dashboardName = TextBoxDashboardName.Text.Trim();
        // SelectedIndex -1 means no item is selected, giving a null type.
        string dashType_name = ddlDashType.SelectedIndex == -1 ? null : ddlDashType.SelectedValue;
        Int16 numOfCol = Int16.Parse(ddlCol.SelectedValue);
        string summary = TextBoxSummary.Text.ToString();
        // The colour is rebuilt by parsing the item text, a KnownColor name, not from the hex
        // value.
        Color? bgColor = ddlBGColour.SelectedIndex <= 0 ? (Color?)null : Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor), ddlBGColour.SelectedItem.Text));
        Color? fgColor = ddlFGColour.SelectedIndex <= 0 ? (Color?)null : Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor), ddlFGColour.SelectedItem.Text));
        bool sep = chkDashboardSharing.Checked;
        bool refr = chkDashboardDynamicRefresh.Checked;
        // A logo equal to the default, ignoring case, is passed on as null, meaning no custom
        // logo.
        string relPath = ImageLogo.ImageUrl.ToLower() != defaultLogoPath.ToLower() ? ImageLogo.ImageUrl : null;
        DashboardOptions dashOptions = new DashboardOptions(dashboardName, dashType_name, null, numOfCol, summary, bgColor, fgColor,sep, refr);
        dashOptions.tmpRelLogoPath = relPath;
        DashboardOptions oldOptions = GetDashboardOptionsFromSession(Parameters.dashBoardIndex);
        dashOptions.dashletOptionsList = oldOptions.dashletOptionsList;
        dashOptions.relatedLPs = oldOptions.relatedLPs;
        dashOptions.owner = oldOptions.owner;
        return dashOptions;
    }

    /// <summary>
    /// Keeps all working copies in one dictionary under oldWSKeys.DashDetails_Temp, creating it on
    /// first use. Writing an existing key replaces that entry.
    /// </summary>
    private static void SetDashboardOptionsToSession(int index, DashboardOptions dashOptions)
    {
        HttpSessionState session = HttpContext.Current.Session;
        Dictionary<int, DashboardOptions> mydictionary;
        
        mydictionary = session[oldWSKeys.DashDetails_Temp] as Dictionary<int, DashboardOptions>;
        
        if (mydictionary == null)
        {
            mydictionary = new Dictionary<int, DashboardOptions>();
            session[oldWSKeys.DashDetails_Temp] = mydictionary;
        }
        mydictionary[index] = dashOptions;
    }

    /// <summary>
    /// Returns null when either the dictionary or the key is absent.
    /// </summary>
    public static DashboardOptions GetDashboardOptionsFromSession(int dashBoardIndex)
    {
        HttpSessionState session = HttpContext.Current.Session;
        Dictionary<int, DashboardOptions> mydictionary;
        mydictionary = session[oldWSKeys.DashDetails_Temp] as Dictionary<int, DashboardOptions>;
        if (mydictionary != null && mydictionary.ContainsKey(dashBoardIndex))
        {
            return mydictionary[dashBoardIndex];
        }

        return null;
    }

    
    public static void OnDashTypeDelete(string dashType_del)
    {
        // Deleting a type is treated as renaming it to null, which clears the type on every stored
        // entry that used it.
        OnDashTypeRename(dashType_del, null);
    }
    /// <summary>
    /// Walks every working copy in this session, not only this page's, so pending hand-off entries
    /// also get the new type name. The comparison is exact and case-sensitive.
    /// </summary>
    public static void OnDashTypeRename(string dashType_old, string dashType_new)
    {
        HttpSessionState session = HttpContext.Current.Session;
        Dictionary<int, DashboardOptions> mydictionary;
        mydictionary = session[oldWSKeys.DashDetails_Temp] as Dictionary<int, DashboardOptions>;
        if (mydictionary != null)
        {
            foreach (KeyValuePair<int, DashboardOptions> kvp in mydictionary)
            {
                string dashTypeName = kvp.Value.dashTypeName;
                if (dashTypeName == dashType_old)
                {
                    kvp.Value.dashTypeName = dashType_new;
                }
            }
        }
    }

    #endregion General Events
    #region Preview

    protected override void OnPreRender(EventArgs e)
    {

        StringBuilder js = new StringBuilder();

        // ClientID is the generated client-side ID, which can differ from the server ID inside
        // naming containers. Each render passes these IDs to exp_dashboardDetailsManager and then
        // calls its OnLoad.
        js.Append("exp_dashboardDetailsManager.ddlBGColour_Id = '" + ddlBGColour.ClientID + "';\r\n");
        js.Append("exp_dashboardDetailsManager.ddlFGColour_Id = '" + ddlFGColour.ClientID + "';\r\n");
        js.Append("exp_dashboardDetailsManager.LabelBGColour_Id = '" + LabelBGColour.ClientID + "';\r\n");
        js.Append("exp_dashboardDetailsManager.LabelFGColour_Id = '" + LabelFGColour.ClientID + "';\r\n");
        js.Append("exp_dashboardDetailsManager.OnLoad();\r\n");

        ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", js.ToString(), true);

        base.OnPreRender(e);
    }

    protected void ButtonPreview_Click(object sender, EventArgs e)
    {
        try
        {
            // The preview page receives the form state under a new key. It is opened in a separate
            // window by a startup script registered through ScriptManager against the clicked
            // control.
            DashboardOptions dashOptions = GetDashboardOptions();
            int dashBoardKey = Utils.random.Next();
            SetDashboardOptionsToSession(dashBoardKey, dashOptions);

            string script = string.Format("window.open('{0}','_blank','scrollbars=yes,menubar=yes,fullscreen=no,width=500,height=700,top=100,left=50,resizable=yes,status=no');\r\n",
                PreviewDashboard.GetRedirectAddressForJavascript(dashBoardKey));
            ScriptManager.RegisterStartupScript(((Control)sender), typeof(string), "EXP_preview", script, true);
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
    }

    protected void ButtonConfigureLP_Click(object sender, EventArgs e)
    {
        try
        {
            // Same hand-off pattern, here to the related-LPs page.
            DashboardOptions dashOptions = GetDashboardOptions();
            int dashBoardKey = Utils.random.Next();
            SetDashboardOptionsToSession(dashBoardKey, dashOptions);
            HistoryManager.Redirect(RelatedLPs.GetRedirectAddress(Parameters, dashBoardKey));
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }

        
     }
    #endregion
    #region OKDelete

    /// <summary>
    /// Returns null on success or a localized message. It first requires an OwnershipDashboard row
    /// for the current user and this dashboard, then deletes through DashboardManager. Only after a
    /// successful delete is the logo cleaned up through CLogoManager.
    /// </summary>
    public static string TryDeleteDashboard(string dashboardName)
    {
        using (OwnershipDashboardTableAdapter ada = AdapterManager.Create<OwnershipDashboardTableAdapter>())
        {
            ds2.OwnershipDashboardDataTable nusers = ada.GetDataByDetails(Current.user.UserName, dashboardName);
            if (nusers.Count == 0)
            {
                string msg = ResourceHelper.GetGlobalResourceString("DashboardManager", "NotDashboardOwnerMessage");
                return msg;
            }
        }

        MyError me = DashboardManager.DeleteDashboard(dashboardName, Current.user.UserName);
        if (me != null)
        {
            string msg = ResourceHelper.GetGlobalResourceString("DashboardManager", "DashboardDeletingError");
            // The resource text is a format string with one placeholder for the error detail.
            return string.Format(msg, me.Msg);
        }

        CLogoManager.OnDashboardDelete(dashboardName);
        return null;
    }

    protected void ButtonDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // With a null name no delete is attempted, and the handler just returns to the list.
            if (Parameters.dashboardName != null)
            {
                string errorDeleting = TryDeleteDashboard(Parameters.dashboardName);
                if (errorDeleting != null)
                {
                    WebUtils.Alert(errorDeleting, "errorDeleting", ButtonDelete);
                    return;
                }
            }
            HistoryManager.Redirect(DashboardList.GetRedirectAddress(Parameters));
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
    }

    #endregion

    #region OK Cancel

    /// <summary>
    /// In EditCreate mode the dashboard stored under Parameters.dashboardName is updated; in other
    /// modes a new one is created. A null errorMsg is the success signal that leads to GoBack.
    /// </summary>
    private void SaveDashboard(Control sender, DashboardOptions dashboardOptions)
    {
        string errorMsg = null;
        if (Parameters.mode == EDashDetailsMode.EditCreate)
        {
            MyError me = CManagerDashboard.UpdateDashboard(Parameters.dashboardName, dashboardOptions, Current.user.UserName);
            if (me != null)
            {
                // Starts from an empty string, so a missing resource still yields a non-null
                // message and takes the alert path.
                errorMsg = string.Empty;
                object resObj = GetLocalResourceObject("DashboardUpdatingError");
                if (resObj != null)
                {
                    errorMsg = resObj.ToString();
                }

                errorMsg = string.Format(errorMsg, me.Msg);
            }
            else
            {

                // The logo manager gets the old name, the new name and the temporary logo path.
                CLogoManager.OnDashboardUpdate(Parameters.dashboardName, dashboardOptions.dashboardName, dashboardOptions.tmpRelLogoPath);

                // Rename check, ignoring case. References to the old name in Parameters.dash or
                // the user's default dashboard move to the new name; for example, renaming Sales
                // to Revenue with DefaultDashboard "sales" sets it to Revenue.
                if (Parameters.dashboardName.ToLower() != dashboardOptions.dashboardName.ToLower())
                {
                    if (!string.IsNullOrEmpty(Parameters.dash) && Parameters.dash.ToLower() == Parameters.dashboardName.ToLower())
                    {
                        Parameters.dash = dashboardOptions.dashboardName;
                    }
                    if (!string.IsNullOrEmpty(Current.user.DefaultDashboard) && Current.user.DefaultDashboard.ToLower() == Parameters.dashboardName.ToLower())
                    {
                        Current.user.DefaultDashboard = dashboardOptions.dashboardName;
                    }
                    Parameters.dashboardName = dashboardOptions.dashboardName;
                }
            }
        }
        else
        {
            MyError me = DashboardManager.CreateDashboard(dashboardOptions, Current.user.UserName);
            if (me != null)
            {
                errorMsg = string.Empty;
                object resObj = GetLocalResourceObject("DashboardCreatingError");
                if (resObj != null)
                {
                    errorMsg = resObj.ToString();
                }
                errorMsg = string.Format(errorMsg, me.Msg);
            }
        }

        if (errorMsg == null)
        {
            GoBack();
        }
        else
        {
            WebUtils.Alert(errorMsg, "errorSaving", sender);
        }
    }

    protected void ButtonOK_Click(object sender, EventArgs e)
    {
        try
        {
            // Nothing is saved unless the page's validators, including CustomValidatorName, pass.
            if (Page.IsValid)
            {
                DashboardOptions dashboardOptions = GetDashboardOptions();
                SaveDashboard((Control)sender, dashboardOptions);
            }
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
    }

    protected void ButtonCancel_Click(object sender, EventArgs e)
    {
        try
        {
            this.GoBack();
        }

        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
    }

    private void GoBack()
    {
        // HistoryManager is told about the cancel before Response.Redirect, which ends the current
        // response.
        HistoryManager.OnCancelButtonClick();
        Response.Redirect(DashboardList.GetRedirectAddress(Parameters));
    }

    #endregion OK Cancel

    #region Dashlets

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        try
        {
            DashboardOptions dashOptions = GetDashboardOptions();
            int dashBoardKey = Utils.random.Next();
            SetDashboardOptionsToSession(dashBoardKey, dashOptions);
            // Passes a null dashlet name, where ActualEditDashlet passes a chosen one.
            HistoryManager.Redirect(DashletDetails.GetRedirectAddress(Parameters, null, dashBoardKey));
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }

    }

    protected void ButtonEdit_Click(object sender, EventArgs e)
    {
        try
        {
            // Grid row IDs are URL-encoded, so the selected value is decoded before use.
            string name = Utils.UrlDecode(GridViewDashlets.GetSelectedRowIDValue);
            ActualEditDashlet(name);
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }

    }

    protected void ButtonDeleteDashlet_Click(object sender, EventArgs e)
    {
        try
        {
            string dashletName = Utils.UrlDecode(GridViewDashlets.GetSelectedRowIDValue);
            if (dashletName != null)
            {
                DashboardOptions dashOptions = GetDashboardOptions();
                // Removes the first dashlet with exactly this name. Nothing is written back to the
                // session here; the rebound grid shows the change only through the
                // dashletOptionsList that GetDashboardOptions took from the session entry.
                for (int i = 0; i < dashOptions.dashletOptionsList.Count; i++)
                {
                    DashletOptions dashletOptions = dashOptions.dashletOptionsList[i];
                    if (dashletOptions.name == dashletName)
                    {
                        dashOptions.dashletOptionsList.RemoveAt(i);
                        break;
                    }
                }
                GridViewDashlets.MyDataBind();
            }
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }

    }

    protected void ButtonUp_Click(object sender, EventArgs e)
    {
        try
        {
            string dashletName = Utils.UrlDecode(GridViewDashlets.GetSelectedRowIDValue);
            if (dashletName != null)
            {
                DashboardOptions dashOptions = GetDashboardOptions();
                // Starts at 1 because the first dashlet cannot move up. A match swaps with its
                // predecessor: [A, B, C] with C selected becomes [A, C, B].
                for (int i = 1; i < dashOptions.dashletOptionsList.Count; i++)
                {
                    DashletOptions dashletOptions = dashOptions.dashletOptionsList[i];
                    if (dashletOptions.name == dashletName)
                    {
                        DashletOptions dashletOptions2 = dashOptions.dashletOptionsList[i - 1];

                        dashOptions.dashletOptionsList[i - 1] = dashletOptions;
                        dashOptions.dashletOptionsList[i] = dashletOptions2;
                        break;
                    }
                }
                // The moved dashlet is set as the selected row for the rebind so it stays
                // selected, and the value is cleared afterwards.
                GridViewDashlets.SelectedRowIDValue = Utils.UrlEncode(dashletName);
                GridViewDashlets.MyDataBind();
                GridViewDashlets.SelectedRowIDValue = null;
            }
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }

    }

    protected void ButtonDown_Click(object sender, EventArgs e)
    {
        try
        {
            string dashletName = Utils.UrlDecode(GridViewDashlets.GetSelectedRowIDValue);
            if (dashletName != null)
            {
                DashboardOptions dashOptions = GetDashboardOptions();
                // Stops one short of the end because the last dashlet cannot move down: [A, B, C]
                // with A selected becomes [B, A, C].
                for (int i = 0; i < dashOptions.dashletOptionsList.Count - 1; i++)
                {
                    DashletOptions dashletOptions = dashOptions.dashletOptionsList[i];
                    if (dashletOptions.name == dashletName)
                    {
                        DashletOptions dashletOptions2 = dashOptions.dashletOptionsList[i + 1];

                        dashOptions.dashletOptionsList[i + 1] = dashletOptions;
                        dashOptions.dashletOptionsList[i] = dashletOptions2;
                        break;
                    }
                }
                GridViewDashlets.SelectedRowIDValue = Utils.UrlEncode(dashletName);
                GridViewDashlets.MyDataBind();
                GridViewDashlets.SelectedRowIDValue = null;
            }
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }

    }

    protected void ButtonUseDefault_Click(object sender, EventArgs e)
    {
        try
        {
            // Only changes the image URL; GetDashboardOptions later turns this URL into a null
            // logo path.
            ImageLogo.ImageUrl = defaultLogoPath;
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }

    }

    protected void ButtonUpload_Click(object sender, EventArgs e)
    {
        try
        {
            string errorMsg = null;
            // Checks run in order: a file was chosen, its lower-cased extension (with the dot, as
            // GetExtension returns it) is in CLogoManager.logoExts, and its size does not exceed
            // Constants.maxDashboardLogoFileSize. The first failure sets errorMsg and produces one
            // alert.
            if (!FileUpload1.HasFile)
            {
                errorMsg = string.Empty;
                object resObj = GetGlobalResourceObject("WebResources","ChooseFileMessage");
                if (resObj != null)
                {
                    errorMsg = resObj.ToString();
                }
            }
            else
            {
                string fileName = FileUpload1.FileName;
                string fileExt = Path.GetExtension(fileName).ToLower();
                if (Array.IndexOf(CLogoManager.logoExts, fileExt) < 0)
                {
                    string strMsg = string.Empty;
                    object resObj = GetGlobalResourceObject("WebResources", "FileExtensionMessage");
                    if (resObj != null)
                    {
                        strMsg = resObj.ToString();
                    }

                    // Appends the allowed extensions after the message and trims the trailing
                    // delimiter, so two entries x and y give the message followed by "x, y".
                    StringBuilder extList = new StringBuilder(strMsg);

                    string delimitter = ", ";
                    foreach (string ext in CLogoManager.logoExts)
                    {
                        extList.Append(ext);
                        extList.Append(delimitter);
                    }
                    if (CLogoManager.logoExts.Length > 0)
                    {
                        extList.Remove(extList.Length - delimitter.Length, delimitter.Length);
                    }

                    errorMsg = extList.ToString();
                }
                else if (FileUpload1.PostedFile.ContentLength > Constants.maxDashboardLogoFileSize)
                {
                    errorMsg = string.Empty;
                    object resObj = GetGlobalResourceObject("WebResources", "FileSizeMessage");
                    if (resObj != null)
                    {
                        errorMsg = resObj.ToString();
                    }
                    // The size resource is a format string that receives the limit as text from
                    // Utils.PrintFileSize.
                    errorMsg = string.Format(errorMsg, Utils.PrintFileSize(Constants.maxDashboardLogoFileSize));
                }
                else
                {
                    using (Impersonator ip = new Impersonator())
                    {
                        CLogoManager.MakeSureFolderForDashLogoExists();

                        // One temporary file per session and extension, so a later upload with the
                        // same extension replaces it. The image shows it until GetDashboardOptions
                        // passes its path on as tmpRelLogoPath.
                        string relPath = "/images/dashboard/" + Session.SessionID + fileExt;
                        string destPath = FolderManager.GetAbsolutePath(relPath);

                        FileUpload1.SaveAs(destPath);

                        ImageLogo.ImageUrl = "~" + relPath;
                    }

                }

            }

            if (errorMsg != null)
            {
                WebUtils.Alert(errorMsg, "uploadError", ButtonUpload);
            }
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }

    }

    protected void GridViewDashlets_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "EditDashlet")
        {
            // The command argument is used as the dashlet name directly, without the URL decoding
            // the Edit button applies.
            string dashletName = e.CommandArgument.ToString();
            ActualEditDashlet(dashletName);
        }
    }

    /// <summary>
    /// Stores the form state under a new key and opens DashletDetails for the given dashlet.
    /// </summary>
    private void ActualEditDashlet(string dashletName)
    {
        DashboardOptions dashOptions = GetDashboardOptions();
        int dashBoardKey = Utils.random.Next();
        SetDashboardOptionsToSession(dashBoardKey, dashOptions);
        HistoryManager.Redirect(DashletDetails.GetRedirectAddress(Parameters, dashletName, dashBoardKey));
    }

    #endregion Dashlets

    #region Validators

    /// <summary>
    /// Fails only when a dashboard with the trimmed, lower-cased name already exists. In EditCreate
    /// mode with an existing name, keeping the same name in any case passes without a lookup;
    /// Duplicate mode always checks.
    /// </summary>
    protected void CustomValidatorName_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string newDashboardName = TextBoxDashboardName.Text.Trim().ToLower();


        if (Parameters.mode == EDashDetailsMode.EditCreate && Parameters.dashboardName != null)
        {
            if (Parameters.dashboardName.ToLower() == newDashboardName.ToLower())
            {
                return;
            }
        }
        using (DashboardTableAdapter ada = AdapterManager.Create<DashboardTableAdapter>())
        {
            ds1.DashboardDataTable db = ada.GetDataByDashboardName(newDashboardName);
            if (db.Count > 0)
            {
                args.IsValid = false;
            }
        }
    }

    #endregion Validators

    #region Titles

    /// <summary>
    /// Returns the local MenuTitle resource, or an empty string when it is missing.
    /// </summary>
    public string GetMenuTitle()
    {
        string title = string.Empty;
        object resObj = GetLocalResourceObject("MenuTitle");
        if (resObj != null)
        {
            title = resObj.ToString();
        }
        return title;
    }

    /// <summary>
    /// Unlike GetMenuTitle, returns the raw resource object, which may be null.
    /// </summary>
    public object GetPageTitle()
    {
        return GetLocalResourceObject("PageTitle");
    }

    #endregion Titles
}
}
