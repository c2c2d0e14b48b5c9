/*
 * User control shared by several pages, showing the machine's network cards and handling entry and
 * removal of the license key. MyDataBind checks the hosting page's type to decide which parts
 * appear: the card grid on ViewNICs and EnterLicenseKey, and the key rows, OK, Remove and the
 * agreement checkbox on License and EnterLicenseKey. Each button handler first hides every status
 * label through ClearMessages and then shows the labels for the LicenseManager result, so only the
 * latest outcome is visible. Username gives the logged-in user's name, or a fallback name when
 * nobody is logged in, for both the login check and setting a key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
  public class Licensing : eControl
  {
    protected Label LabelTitle;
    protected HtmlTableRow TR_nic;
    protected EmptyGridView GridViewNICs;
    protected Label lblAddedCompFieldNote;
    protected HtmlTableRow TR_space;
    protected HtmlTableRow TR_lic1;
    protected Label lblOldLicense;
    protected HtmlTableRow TR_lic2;
    protected TextBox txtOldLicenceKey;
    protected HtmlTableRow TR_lic3;
    protected Label lblEnterLicense;
    protected HtmlTableRow TR_lic4;
    protected TextBox txtLicenceKey;
    protected HtmlTableRow TR_lic5;
    protected HtmlTableRow TR_lic6;
    protected LicenceLimitations LicenceLimitations1;
    protected CheckBox chkAgree;
    protected Button ButtonBack;
    protected Button ButtonRemove;
    protected Button ButtonOK;
    protected Label LabelLicenseInvalid;
    protected Label LabelLicenseWin2003HotFixRequired;
    protected Label LabelLicenseCleared;
    protected Label LabelLicenseExpired;
    protected Label LabelLicenseNIC;
    protected Label LabelLicenseUserDesigners;
    protected Label LabelLicenseUserNonDesigners;
    protected Label LabelLicenseUserDashDesigners;
    protected Label LabelLicenseUserDashUsers;
    protected Label LabelLicenseUserDrillDesigners;
    protected Label LabelLicenseUserDrillUsers;
    protected Label LabelLicenseUserKpiDesigners;
    protected Label LabelLicenseUserKpiUsers;
    protected Label LabelLicenseUserProDesigners;
    protected Label LabelLicenseUserProUsers;
    protected Label LabelLicenseBuildVer;
    protected Label LabelLicenseAccountsCount;
    protected Label LabelLicenseDesignerAccountsCount;
    protected Label LabelCheckAgreement;
    protected Label LabelLicenseNotSaved;
    protected Label LabelLicenseSaved;

    #region UI events handling

    protected void Page_Load(object sender, EventArgs e)
    {
      if (!IsPostBack)
      {
        // With no name at all, not even the fallback from Username, the request ends with a
        // redirect to the login page.
        if (string.IsNullOrEmpty(Username))
        {
          HistoryManager.Redirect(Login.GetRedirectAddress(), true);
        }

        MyDataBind();

        this.Page.SetFocus(txtLicenceKey);
      }
    }

    private void MyDataBind()
    {
      eXPorter2Logic.LicenseManager lManager = new eXPorter2Logic.LicenseManager();

      //NIC (only admin and 'enter license' pages)
      if (this.Page is ViewNICs || this.Page is EnterLicenseKey)
      {
        // Each card becomes one row; when its wireless flag is unknown the wireless text column
        // stays empty and isWireless is false.
        List<NetworkCardInfo> nics = NetworkAdapterHelper.GetMachineNICs();

        //### Datatable creation
        DataTable dt = new DataTable();
        dt.Columns.Add("macAddress", typeof(string));
        dt.Columns.Add("name", typeof(string));
        dt.Columns.Add("wireless", typeof(string));
        dt.Columns.Add("isWireless", typeof(bool));
        DataRow dr;
        foreach (NetworkCardInfo c in nics)
        {
          dr = dt.NewRow();
          dr["macAddress"] = c.macAddress;
          dr["name"] = c.name;
          dr["isWireless"] = false;
          if (c.wireless.HasValue)
          {
            dr["wireless"] = c.wireless.Value ? "yes" : "no";
            dr["isWireless"] = c.wireless.Value;
          }

          dt.Rows.Add(dr);
        }
        //### /Datatable creation

        //### Datatable sorting
        DataView dv = new DataView(dt);
        // False sorts before true, so wired cards and cards of unknown type come first, each group
        // ordered by name.
        dv.Sort = "isWireless, name";
        //### /Datatable sorting

        GridViewNICs.DataSource = dv;

        GridViewNICs.DataBind();
      }
      else
      {
        TR_nic.Visible = false;
        // TR_space is hidden when either section is missing, so it shows only on EnterLicenseKey,
        // the one page with both.
        TR_space.Visible = false;
      }

      //Licence keys (only admin and 'license' pages)
      if (this.Page is License || this.Page is EnterLicenseKey)
      {
        // The new key box starts empty, and the old key box shows the key LicenseManager currently
        // holds.
        txtLicenceKey.Text = "";
        txtOldLicenceKey.Text = lManager.GetLicenseKey();

        //Limitations
        LicenceLimitations1.MyDataBind();
      }
      else
      {
        TR_lic1.Visible = false;
        TR_lic2.Visible = false;
        TR_lic3.Visible = false;
        TR_lic4.Visible = false;
        TR_lic5.Visible = false;
        TR_lic6.Visible = false;
        TR_space.Visible = false;
      }

      // The key actions appear only on the two pages that show the key rows.
      ButtonOK.Visible = this.Page is License || this.Page is EnterLicenseKey;
      ButtonRemove.Visible = this.Page is License || this.Page is EnterLicenseKey;
      chkAgree.Visible = this.Page is License || this.Page is EnterLicenseKey;
    }
    #endregion UI events

    /// <summary>
    /// Write-only; sets the heading text.
    /// </summary>
    public string Title
    {
      set { LabelTitle.Text = value; }
    }

    /// <summary>
    /// Called first by OK and Remove, so labels from an earlier click never stay next to a new
    /// result.
    /// </summary>
    private void ClearMessages()
    {
      LabelLicenseCleared.Visible = false;
      LabelLicenseExpired.Visible = false;
      LabelLicenseInvalid.Visible = false;
      LabelLicenseWin2003HotFixRequired.Visible = false;
      LabelLicenseNIC.Visible = false;
      LabelLicenseUserDesigners.Visible = false;
      LabelLicenseUserNonDesigners.Visible = false;
      LabelLicenseUserDashDesigners.Visible = false;
      LabelLicenseUserDashUsers.Visible = false;
      LabelLicenseUserDrillDesigners.Visible = false;
      LabelLicenseUserDrillUsers.Visible = false;
      LabelLicenseUserKpiDesigners.Visible = false;
      LabelLicenseUserKpiUsers.Visible = false;
      LabelLicenseUserProDesigners.Visible = false;
      LabelLicenseUserProUsers.Visible = false;
      LabelLicenseBuildVer.Visible = false;
      LabelLicenseAccountsCount.Visible = false;
      LabelLicenseDesignerAccountsCount.Visible = false;
      LabelLicenseNotSaved.Visible = false;
      LabelLicenseSaved.Visible = false;
      LabelCheckAgreement.Visible = false;
    }

    /// <summary>
    /// Uses the logged-in user's name, and LoginCtrl.LastUserNameShownLicenseError when
    /// Current.user is null.
    /// </summary>
    private string Username
    {
      get
      {
        if (Current.user == null)
        {
          return LoginCtrl.LastUserNameShownLicenseError;
        }
        else
        {
          return Current.user.UserName;
        }
      }
    }

    protected void ButtonRemove_Click(object sender, EventArgs e)
    {
      try
      {
        string licenceKey = txtLicenceKey.Text.Trim();

        ClearMessages();

        eXPorter2Logic.LicenseManager lManager = new eXPorter2Logic.LicenseManager();
        // After clearing, the old key box is emptied and the cleared label shown; the new key box
        // keeps whatever was typed.
        lManager.ClearLicenseKey();

        LabelLicenseCleared.Visible = true;
        txtOldLicenceKey.Text = "";

      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
      }
    }

    protected void ButtonOK_Click(object sender, EventArgs e)
    {
      try
      {
        string licenceKey = txtLicenceKey.Text.Trim();
        bool isAgreeChecked = chkAgree.Checked;

        ClearMessages();

        eXPorter2Logic.LicenseManager lManager = new eXPorter2Logic.LicenseManager();

        // An empty key does nothing beyond clearing messages; without the agreement checked only
        // the reminder shows and no key is sent.
        if (licenceKey.Length > 0)
        {
          if (!isAgreeChecked)
          {
            LabelCheckAgreement.Visible = true;
          }
          else
          {
            // The key is checked and stored together with the user's name.
            ELicenseStatus lStatus = lManager.SetLicenseKey(licenceKey, Username);

            // Each rejection status shows its own label; Accepted, AcceptedWarningTrial and any
            // status without a label fall to default.
            switch (lStatus)
            {
              case ELicenseStatus.Expired: LabelLicenseExpired.Visible = true; break;
              case ELicenseStatus.Invalid: LabelLicenseInvalid.Visible = true; break;
              case ELicenseStatus.Win2003HotFixRequired: LabelLicenseWin2003HotFixRequired.Visible = true; break;
              case ELicenseStatus.NIC: LabelLicenseNIC.Visible = true; break;
              case ELicenseStatus.User_Designers: LabelLicenseUserDesigners.Visible = true; break;
              case ELicenseStatus.User_NonDesigners: LabelLicenseUserNonDesigners.Visible = true; break;
              case ELicenseStatus.User_DashDesigners: LabelLicenseUserDashDesigners.Visible = true; break;
              case ELicenseStatus.User_DashUsers: LabelLicenseUserDashUsers.Visible = true; break;
              case ELicenseStatus.User_DrillDesigners: LabelLicenseUserDrillDesigners.Visible = true; break;
              case ELicenseStatus.User_DrillUsers: LabelLicenseUserDrillUsers.Visible = true; break;
              case ELicenseStatus.User_KpiDesigners: LabelLicenseUserKpiDesigners.Visible = true; break;
              case ELicenseStatus.User_KpiUsers: LabelLicenseUserKpiUsers.Visible = true; break;
              case ELicenseStatus.User_ProDesigners: LabelLicenseUserProDesigners.Visible = true; break;
              case ELicenseStatus.User_ProUsers: LabelLicenseUserProUsers.Visible = true; break;
              case ELicenseStatus.BuildVersion: LabelLicenseBuildVer.Visible = true; break;
              case ELicenseStatus.AccountsCount: LabelLicenseAccountsCount.Visible = true; break;
              case ELicenseStatus.DesignerAccountsCount: LabelLicenseDesignerAccountsCount.Visible = true; break;
              default: break;
            }

            // Any status other than the two accepted ones also shows the not-saved label, so
            // Expired, for example, shows both the expired and the not-saved message.
            if (lStatus != ELicenseStatus.Accepted && lStatus != ELicenseStatus.AcceptedWarningTrial)
            {
              LabelLicenseNotSaved.Visible = true;
            }
            else
            {
              // On acceptance the key moves to the old key box, the entry box is emptied, the
              // saved label shows, OK is disabled and the limitations are bound again.
              txtOldLicenceKey.Text = licenceKey;
              txtLicenceKey.Text = "";
              LabelLicenseSaved.Visible = true;
              ButtonOK.Enabled = false;

              //Limitations
              LicenceLimitations1.MyDataBind();
            }
          }
        }
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
      }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
      try
      {
        // The history manager is told of the cancel before leaving; EnterLicenseKey goes back to
        // login and every other page to the main panel.
        eXPorter2WebApplication.WebLogic.HistoryManager.OnCancelButtonClick();
        if (this.Page is EnterLicenseKey)
        {
          Response.Redirect(Login.GetRedirectAddress());
        }
        else
        {
          Response.Redirect(MainPanel.GetRedirectAddress());
        }
      }
      catch (Exception ex)
      {
        // Errors are shown next to ButtonBack rather than the event sender.
        WebUtils.Alert(MyError.Print(ex), "error", ButtonBack);
      }
    }
  }
}
