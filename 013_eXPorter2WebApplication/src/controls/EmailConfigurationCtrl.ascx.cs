/*
 * Lets a user view, check, save, reset and clear the application's email settings through a form.
 * On first load the stored settings come from EmailManager and are copied into the controls, with
 * a default-constructed EmailSettings used when none are stored. Save and Validate both build a
 * new EmailSettings from the form with GatherData, pass it to EmailManager and then rebind it, so
 * the form shows exactly what was sent. Each button handler catches exceptions and shows them
 * through WebUtils.Alert instead of letting them escape. On every render, OnPreRender hands the
 * client IDs of the credential controls to a client-side script object.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2DataSets;
using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Common;
using System.Text;



using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
    public partial class EmailConfigurationCtrl : eControl
    {
        /// <summary>
        /// Binding only on the first request keeps stored values from overwriting what the user
        /// typed before a click handler reads it on postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                EmailSettings setting = EmailManager.GetEmailSettings();
                MyDataBind(setting ?? new EmailSettings());
            }
        }

        /// <summary>
        /// Shows the settings in the form, the reverse of GatherData. The SMTP password is not
        /// shown; the change box is ticked when the settings carry credentials.
        /// </summary>
        private void MyDataBind(EmailSettings settings)
        {
            TextBoxFrom.Text = settings.addressFrom;
            TextBoxSMTP.Text = settings.smtpAddress;
            TextBoxPort.Text = settings.port.ToString();
            chkSSL.Checked = settings.ssl;
            TextBoxTo.Text = settings.addressTo;
            CheckBoxChangeSMTPSettings.Checked = settings.smtpUseCredentials;
            TextBoxSMTPUserName.Text = settings.smtpUsername;
        }

        /// <summary>
        /// Builds a new EmailSettings from the form, trimming every text box except the password. A
        /// non-numeric port such as "25a" makes int.Parse throw FormatException, which the calling
        /// Save or Validate handler catches and shows as an alert.
        /// </summary>
        private EmailSettings GatherData()
        {
            string from = TextBoxFrom.Text.Trim();
            int port = int.Parse(TextBoxPort.Text.Trim());
            string smtpHost = TextBoxSMTP.Text.Trim();
            bool ssl = chkSSL.Checked;
            string to = TextBoxTo.Text.Trim();
            // Credentials are passed on only when the change box is ticked; otherwise the
            // five-argument constructor is used and no user name or password is sent.
            if (CheckBoxChangeSMTPSettings.Checked)
            {
                string smtpUserName = TextBoxSMTPUserName.Text.Trim();
                string smtpPassword = TextBoxSMTPPassword.Text;
                // A blank password box is passed to the constructor as null, not as an empty
                // string.
                if (smtpPassword.Length == 0)
                    smtpPassword = null;
                return new EmailSettings(from, smtpHost, port, ssl, to, smtpUserName, smtpPassword);
            }
            else
                return new EmailSettings(from, smtpHost, port, ssl, to);
        }

        /// <summary>
        /// Runs on every request, partial postbacks included. The script stores the client IDs of
        /// the checkbox, user name box, password box and user name callout on exp_emailManager,
        /// then calls its OnSMTPCheckChange.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder script = new StringBuilder();
            script.Append("exp_emailManager.CheckBoxChangeSMTPSettings_Id = '" + CheckBoxChangeSMTPSettings.ClientID + "';\r\n");
            script.Append("exp_emailManager.TextBoxSMTPUserName_Id = '" + TextBoxSMTPUserName.ClientID + "';\r\n");
            script.Append("exp_emailManager.TextBoxSMTPPassword_Id = '" + TextBoxSMTPPassword.ClientID + "';\r\n");
            script.Append("exp_emailManager.ValidatorCalloutExtenderUserName_Id = '" + ValidatorCalloutExtenderUserName.ClientID + "';\r\n");
            script.Append("exp_emailManager.OnSMTPCheckChange();\r\n");

            // The final true makes ScriptManager wrap the text in script tags, and the fixed key
            // "EXP_emailStartValues" keeps it from being registered twice in one response.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_emailStartValues", script.ToString(), true);


            base.OnPreRender(e);
        }


        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // When any validator on the page fails, nothing is gathered or saved and no
                // message is shown.
                if (Page.IsValid)
                {
                    EmailSettings settingsToSave = GatherData();
                    EmailManager.SetEmailSettings(settingsToSave);
                    MyDataBind(settingsToSave);
                    string message = "Email settings saved successfully";
                    WebUtils.Alert(message, "saveResult", (Control)ButtonClear);
                }
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }

        protected void ButtonValidate_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    EmailSettings settingsToValidate = GatherData();
                    // ValidateEmailSettings returns null to mean success; any other string is
                    // shown to the user as it is.
                    string validationMessage = EmailManager.ValidateEmailSettings(settingsToValidate);
                    string str;

                    if (validationMessage == null)
                        str = "Email settings are valid";
                    else
                        str = validationMessage;
                    MyDataBind(settingsToValidate);
                    WebUtils.Alert(str, "saveResult", (Control)ButtonClear);
                }
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Discards unsaved edits by rereading the stored settings, with the same default fallback
        /// as the first load.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                EmailSettings setting = EmailManager.GetEmailSettings();
                MyDataBind(setting ?? new EmailSettings());
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Clears the stored settings first and then shows a default EmailSettings, so the form
        /// never shows values that are no longer stored.
        /// </summary>
        protected void ButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                EmailManager.ClearEmailSettings();
                MyDataBind(new EmailSettings());
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }
    }
}
