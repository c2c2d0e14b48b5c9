/*
 * Lets a signed-in user change their own password. On the first load, focus goes to the
 * old-password box. On OK, the page validators run, including a server check that decrypts the
 * stored password and compares it with the typed old password. If every validator passes, the new
 * password is encrypted, saved for the current user name and the control navigates away through
 * GoBack. Back also uses GoBack, and it redirects only when the "back" request value passes
 * IsLocalUrl.
 */
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataSets;
using eXPorter2Logic;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class ChangePasswordCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected System.Web.UI.WebControls.Label LabelChangePassword;
        protected System.Web.UI.WebControls.Label LabelOldPassword;
        protected eXPorter2Controls.eTextBox TextBoxOldPassword;
        protected System.Web.UI.WebControls.Label LabelNewPassword;
        protected eXPorter2Controls.eTextBox TextBoxNewPassword;
        protected System.Web.UI.WebControls.Label LabelReEnterPassword;
        protected eXPorter2Controls.eTextBox TextBoxConfirmPassword;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Button ButtonOK;
        protected System.Web.UI.WebControls.Button ButtonBack;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorOld;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        protected System.Web.UI.WebControls.CustomValidator CustomValidatorOld;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorPassword;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorConfirm;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender7;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.SetFocus(this.TextBoxOldPassword);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // IsValid includes the result of CustomValidatorOld_ServerValidate, so a wrong old
                // password stops the update here.
                if (Page.IsValid)
                {
                    string password = this.TextBoxNewPassword.Text;
                    // Only the encrypted form is stored, and CustomValidatorOld_ServerValidate
                    // decrypts it again for the next comparison.
                    CManagerUsers.UpdateUserPassword(Current.user.UserName, CryptUtil.Encrypt(password));
                    // When there is no usable "back" value, nothing is redirected and the user
                    // stays on this control after a successful change.
                    GoBack();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        // server validate (old password)
        protected void CustomValidatorOld_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // A missing user record takes the same path as a wrong password and marks the field
            // invalid.
            ds1.UserRow user = CManagerUsers.GetUser(Current.user.UserName);

            if (user != null &&
                CryptUtil.Decrypt(user.Password) == this.TextBoxOldPassword.Text)
            {
                // Returning early leaves args.IsValid at its default, so the old password is
                // accepted.
                return;
            }

            args.IsValid = false;
        }

        private void GoBack()
        {
            string back = this.Request["back"];
            // The length check must come before IsLocalUrl, because IsLocalUrl reads url[0] and
            // would throw on an empty string.
            if (back != null && back.Length > 0 && IsLocalUrl(back))
            {
                // The history manager is told about the cancel only when a redirect is actually
                // about to happen.
                WebLogic.HistoryManager.OnCancelButtonClick();
                this.Response.Redirect(back);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            foreach (char c in url)
            {
                if (char.IsControl(c))
                {
                    return false;
                }
            }
            if (char.IsWhiteSpace(url[0]))
            {
                return false;
            }
            // Two leading slashes or backslashes in any mix, such as "/\", would name a host, so
            // they are rejected.
            if (url.Length > 1 && (url[0] == '/' || url[0] == '\\') && (url[1] == '/' || url[1] == '\\'))
            {
                return false;
            }
            int schemeEnd = url.IndexOfAny(new[] { ':', '/', '\\', '?', '#' });
            if (schemeEnd >= 0 && url[schemeEnd] == ':')
            {
                return false;
            }
            Uri uri;
            // The last check requires that .NET can also parse the string as a relative Uri.
            return Uri.TryCreate(url, UriKind.Relative, out uri);
        }

        public Object GetPageTitle()
        {
            // The title comes from the control's local resource file under the key "PageTitle".
            return GetLocalResourceObject("PageTitle");
        }
    }
}
