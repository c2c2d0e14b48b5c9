/*
 * Edits the SMS sending settings: sender, SMTP host and port, SSL, recipient, password and
 * optional SMTP credentials, loaded from and saved through SMSManager. The first load and Cancel
 * show the stored settings, or defaults when none are stored. Save, Validate and Clear each finish
 * by binding their settings back into the form. GatherData builds an SMSSettings from the form,
 * and OnPreRender passes the credential fields' client IDs to the exp_smsManager script.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication.controls
{
    public partial class SMSConfigurationCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/controls/SMSConfigurationCtrl.js");
            // Binding only on the first request keeps user edits across postbacks. A null from
            // GetSMSSettings falls back to an empty SMSSettings.
            if (!IsPostBack)
            {
                SMSSettings sms = SMSManager.GetSMSSettings();
                MyDataBind(sms ?? new SMSSettings());
            }
        }

        /// <summary>
        /// Shows the settings in the form, the reverse of GatherData. The SMTP password is not
        /// shown; the change box is ticked when the settings carry credentials.
        /// </summary>
        private void MyDataBind(SMSSettings settings)
        {
            TextBoxFrom.Text = settings.addressFrom;
            TextBoxSMTP.Text = settings.smtpAddress;
            TextBoxPort.Text = settings.port.ToString();
            chkSSL.Checked = settings.ssl;
            TextBoxTo.Text = settings.addressTo;
            TextBoxPassword.Text = settings.password;
            CheckBoxChangeSMTPSettings.Checked = settings.smtpUseCredentials;
            TextBoxSMTPUserName.Text = settings.smtpUsername;
        }

        /// <summary>
        /// Addresses and host are trimmed, but the passwords are not, so any surrounding spaces
        /// stay part of them. int.Parse throws on an empty or non-numeric port, and the button
        /// handlers catch that and show it as an alert.
        /// </summary>
        SMSSettings GatherData()
        {
            string from = TextBoxFrom.Text.Trim();
            int port = int.Parse(TextBoxPort.Text.Trim());
            string host = TextBoxSMTP.Text.Trim();
            bool bridge = chkSSL.Checked;

            string to = TextBoxTo.Text.Trim();
            string pass = TextBoxPassword.Text;

            // When ticked, the constructor also receives the user name and SMTP password, with an
            // empty password box passed as null. When unticked, the shorter constructor carries no
            // credentials.
            if (CheckBoxChangeSMTPSettings.Checked)
            {
                string userName = TextBoxSMTPUserName.Text.Trim();
                string smtpPass = TextBoxSMTPPassword.Text;
                if (smtpPass.Length == 0) { smtpPass = null; }

                return new SMSSettings(from, host, port, bridge, to, pass, userName, smtpPass);
            }
            return new SMSSettings(from, host, port, bridge, to, pass);
        }

        /// <summary>
        /// Client IDs differ from server IDs inside naming containers, so the script receives the
        /// generated ones before OnSMTPCheckChange runs on every render.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("exp_smsManager.CheckBoxChangeSMTPSettings_Id = '" + CheckBoxChangeSMTPSettings.ClientID + "';\r\n");
            sb.Append("exp_smsManager.TextBoxSMTPUserName_Id = '" + TextBoxSMTPUserName.ClientID + "';\r\n");
            sb.Append("exp_smsManager.TextBoxSMTPPassword_Id = '" + TextBoxSMTPPassword.ClientID + "';\r\n");
            sb.Append("exp_smsManager.ValidatorCalloutExtenderUserName_Id = '" + ValidatorCalloutExtenderUserName.ClientID + "';\r\n");
            sb.Append("exp_smsManager.HiddenFieldTelNumber_Id = '" + HiddenFieldTelNumber.ClientID + "';\r\n");
            sb.Append("exp_smsManager.OnSMTPCheckChange();\r\n");

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_smsStartValues", sb.ToString(), true);
            base.OnPreRender(e);
        }

        /// <summary>
        /// Runs only when all page validators pass. The saved settings are bound back to the form,
        /// and the confirmation alert is attached to ButtonClear.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page.IsValid)
                {
                    SMSSettings smsSettings = GatherData();
                    SMSManager.SetSMSSettings(smsSettings);

                    MyDataBind(smsSettings);
                    string msg = "SMS settings saved successfully";
                    WebUtils.Alert(msg, "saveResult", ButtonClear);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Validates the unsaved form values against the number in HiddenFieldTelNumber and stores
        /// nothing. A null result means success. Otherwise the SavingSMSError local resource is a
        /// format string with the error as {0}, so a missing resource yields an empty message.
        /// </summary>
        protected void ButtonValidate_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page.IsValid)
                {
                    SMSSettings smsSettings = GatherData();
                    string tel = HiddenFieldTelNumber.Value;
                    string sendError = SMSManager.ValidateSMSSettings(smsSettings, tel);
                    string msg;
                    if (sendError == null) msg = "Validation SMS has been sent.";
                    else
                    {
                        msg = string.Empty;
                        object o = GetLocalResourceObject("SavingSMSError");
                        if (o != null) { msg = o.ToString(); }
                        msg = string.Format(msg, sendError);
                    }

                    MyDataBind(smsSettings);
                    WebUtils.Alert(msg, "saveResult", ButtonClear);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Discards edits by reloading the stored settings, or defaults when none exist.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                SMSSettings sms = SMSManager.GetSMSSettings();
                MyDataBind(sms ?? new SMSSettings());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Removes the stored settings and shows an empty SMSSettings.
        /// </summary>
        protected void ButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                SMSManager.ClearSMSSettings();
                MyDataBind(new SMSSettings());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
    }
}
