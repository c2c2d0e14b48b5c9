/*
 * Shows one predefined variable, taken from a PreVarValueChanger held in DataStore, and lets the
 * user edit its description and value. PredefinedVariableDetailsParams reads idPreVar and then the
 * inherited parameters, whose storeIdx selects the store entry while idPreVar selects the variable
 * in it. On first load MyDataBind fills the fields and MyDataBind_AdditionalInfo chooses which
 * permission panels stay visible. Missing parameters, store entries or variables end the request
 * with a redirect to the designer. Saving reads the store again, validates the input in Save
 * against the column type, and either returns to the list or shows the returned message in
 * lblError.
 */
using System;
using System.Web;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2Utils;
using eXPorter2Logic.variables;

namespace eXPorter2WebApplication
{
  #region Params
  public class PredefinedVariableDetailsParams : PredefinedVariablesParams
  {
    /// <summary>
    /// Id of the variable to show, matched against idVarPredefined when binding and when saving.
    /// </summary>
    public int idPreVar;

    public override bool Gather()
    {
      string raw_idPreVar = WebUtils.Request("idPreVar");
      // A missing, blank or non-integer value fails before base.Gather runs: "42" sets idPreVar to
      // 42, while "4x" or "   " returns false.
      if (raw_idPreVar != null && raw_idPreVar.Trim() != string.Empty)
      {
        int _idPreVar;
        if (int.TryParse(raw_idPreVar, out _idPreVar))
        {
          idPreVar = _idPreVar;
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
  #endregion

  public class PredefinedVariableDetails :
    eXPorter2Page<PredefinedVariableDetailsParams>
  {
    protected HtmlGenericControl div_Ajax;
    protected Label LabelTitle;
    protected Label Label2;
    protected Label Label5;
    protected HtmlGenericControl divCaution;
    protected Label lblCaution;
    protected Label Label1;
    protected Label lblName;
    protected Label Label3;
    protected Label lblOwner;
    protected Label Label4;
    protected Label lblType;
    protected Label Label6;
    protected TextBox txtDescription;
    protected Label Label8;
    protected TextBox txtValue;
    protected Label lblAllow;
    protected Label lblForbid;
    protected HtmlGenericControl pnlAdditionalAllow;
    protected Label lblAdditionalAllow;
    protected HtmlGenericControl pnlNoAdditionalAllowNeeded;
    protected HtmlGenericControl pnlNoAdditionalAllowNeededBecauseOwner;
    protected HtmlGenericControl pnlForbidReason;
    protected UpdatePanel UpdatePanel1;
    protected Label lblError;
    protected Button ButtonBack;
    protected Button ButtonSave;
    protected UpdateProgress UpdateProgress1;
    protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    protected Label lblDatePickerOn;

    #region UI EVENTS
    protected void Page_Load(object sender, EventArgs e)
    {
      // Without parameters the page cannot find its variable, so the request ends with a redirect.
      if (Parameters == null)
      {
        Response.Redirect(LPDesigner.GetRedirectAddress(), true);
      }

      SetTitle("Predefined Variables");

      // Fields are filled only on the first request; a postback keeps the posted box values and
      // just clears any earlier error.
      if (!IsPostBack)
      {
        MyDataBind();
      }
      else
      {
        ShowError(null);
      }
    }

    /// <summary>
    /// The address ends with an empty idPreVar value, so the caller must append the id; storeIdx is
    /// passed to pars.Print as the extra query part.
    /// </summary>
    public static string GetRedirectAddress_JS(PredefinedVariablesParams pars)
    {
      string queryToAppend = string.Format("storeIdx={0}", pars.storeIdx);
      return string.Format("PredefinedVariableDetails.aspx{0}&idPreVar=", pars.Print(queryToAppend));
    }

    public override string GetMenuTitle()
    {
      return "Predefined Variables";
    }

    #endregion

    #region PRIVATE METHODS
    private void ShowError(string errorMsg)
    {
      lblError.Text = errorMsg;
    }

    private void MyDataBind()
    {
      PreVarValueChanger preVarValueChanger = DataStore<PreVarValueChanger>.GetFromStore(Parameters.storeIdx);
      if (preVarValueChanger == null)
      {
        Response.Redirect(LPDesigner.GetRedirectAddress(), true);
        return;
      }
      // SingleOrDefault gives null when no variable has this id and throws if more than one does.
      PreVarFVM preVarFVM = preVarValueChanger.preVarFVMs.Where(p => p.idVarPredefined == Parameters.idPreVar).SingleOrDefault();
      if (preVarFVM == null)
      {
        Response.Redirect(LPDesigner.GetRedirectAddress(), true);
        return;
      }

      lblName.Text = preVarFVM.name;
      lblOwner.Text = preVarFVM.owner;
      lblType.Text = preVarFVM.columnTypeStr;
      txtDescription.Text = preVarFVM.description;
      txtValue.Text = preVarFVM.value;
      // A non-editable variable becomes read-only with Save disabled; lblDatePickerOn is set to
      // "1" only for editable date variables.
      if (preVarFVM.canEdit == false)
      {
        txtDescription.ReadOnly = true;
        txtValue.ReadOnly = true;
        ButtonSave.Enabled = false;
      }
      else if (preVarFVM.columnType == EColumnType.Date)
      {
        lblDatePickerOn.Text = "1";
      }

      if (preVarFVM.owner != Current.user.UserName)
      {
        // lblCaution's existing text acts as a format template, with the owner's name placed at
        // {0}; for the owner the caution block is hidden instead.
        lblCaution.Text = string.Format(lblCaution.Text, preVarFVM.owner);
      }
      else
      {
        divCaution.Visible = false;
      }

      #region Row2 Column2 cell Other Info panel
      MyDataBind_AdditionalInfo(preVarFVM);
      #endregion
    }

    private void MyDataBind_AdditionalInfo(PreVarFVM preVarFVM)
    {
      // Each list becomes one "- item" line per entry, with AppendLine's line breaks turned into
      // <br />: ["A","B"] gives "- A<br />- B<br />", and a null or empty list gives "none".
      List<string> allowEps = preVarFVM.GetAllowEditEPs();
      if (allowEps != null && allowEps.Count > 0)
      {
        StringBuilder sb = new StringBuilder();
        foreach (string s in allowEps)
        {
          sb.AppendLine("- " + s);
        }
        lblAllow.Text = sb.ToString().Replace("\r\n", "<br />");
      }
      else
      {
        lblAllow.Text = "none";
      }

      List<string> forbidEps = preVarFVM.GetForbidEditEPs();
      if (forbidEps != null && forbidEps.Count > 0)
      {
        StringBuilder sb = new StringBuilder();
        foreach (string s in forbidEps)
        {
          sb.AppendLine("- " + s);
        }
        lblForbid.Text = sb.ToString().Replace("\r\n", "<br />");
      }
      else
      {
        lblForbid.Text = "none";
      }

      // For an editable variable exactly one of three panels stays visible: the owner panel, the
      // additionalAllowEditReport panel, or the no-extra-permission panel; the forbid reason is
      // hidden.
      if (preVarFVM.canEdit)
      {
        if (preVarFVM.owner == Current.user.UserName)
        {
          pnlAdditionalAllow.Visible = false;
          pnlNoAdditionalAllowNeeded.Visible = false;
        }
        else if (!string.IsNullOrEmpty(preVarFVM.additionalAllowEditReport))
        {
          lblAdditionalAllow.Text = "- " + preVarFVM.additionalAllowEditReport;

          pnlNoAdditionalAllowNeeded.Visible = false;
          pnlNoAdditionalAllowNeededBecauseOwner.Visible = false;
        }
        else
        {
          pnlAdditionalAllow.Visible = false;
          pnlNoAdditionalAllowNeededBecauseOwner.Visible = false;
        }

        pnlForbidReason.Visible = false;
      }
      else
      {
        // A non-editable variable hides all three panels and keeps pnlForbidReason visible.
        pnlAdditionalAllow.Visible = false;
        pnlNoAdditionalAllowNeeded.Visible = false;
        pnlNoAdditionalAllowNeededBecauseOwner.Visible = false;
      }
    }

    #endregion

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
      try
      {
        Response.Redirect(PredefinedVariables.GetRedirectAddress(Parameters));
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
      }
    }

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
      try
      {
        // The variable is looked up again on each save, since the page holds no copy between
        // requests.
        PreVarValueChanger preVarValueChanger = DataStore<PreVarValueChanger>.GetFromStore(Parameters.storeIdx);
        PreVarFVM preVarFVM = preVarValueChanger.preVarFVMs.Where(p => p.idVarPredefined == Parameters.idPreVar).SingleOrDefault();

        if (preVarFVM.canEdit)
        {
          string description = txtDescription.Text.Trim();
          string value = txtValue.Text.Trim();
          string saveResult = Save(preVarValueChanger, preVarFVM, description, value);
          // A non-null result is a message for the user, who stays on the page to correct the
          // input.
          if (saveResult != null)
          {
            ShowError(saveResult);
            return;
          }

          Response.Redirect(PredefinedVariables.GetRedirectAddress(Parameters));
        }
      }
      catch (Exception ex)
      {
        WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
      }
    }

    //return null si todo va bien
    private string Save(PreVarValueChanger preVarValueChanger, PreVarFVM preVarFVM, string description, string value)
    {
      // An empty description falls back to the variable's name, while an empty value is rejected.
      if (description.Length == 0)
      {
        description = preVarFVM.name;
      }
      if (value.Length == 0)
      {
        return "Please provide a value.";
      }

      //Validación del Value según el datatype de la columna
      if (preVarFVM.columnType == EColumnType.Number)
      {
        // Commas become dots before parsing, so "3,5" is checked and saved as "3.5"; a null
        // SqlNumber means the text is not a number.
        value = value.Replace(",", ".");
        SqlNumber number = SqlNumber.FromString(value);
        if (number == null)
        {
          return "Please provide a valid number.";
        }
      }
      else if (preVarFVM.columnType == EColumnType.Date)
      {
        // Dates are only checked; the text is saved as typed, and other column types are not
        // validated here.
        SqlDate date = SqlDate.FromString(value);
        if (date == null)
        {
          return "Please provide a valid date.";
        }
      }

      // The update's result is returned as is, so any message it gives reaches lblError.
      return preVarValueChanger.UpdateVariable(preVarFVM, description, value);
    }
  }
}
