/*
 * Page showing expiry information. Its title joins the application's full name with the text
 * supplied by the embedded control, and its header is set to the noLogIn level. A static helper
 * builds the address used to send users here.
 */
using System;
using System.Web;


using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public class ExpiryInfo : ePage
	{                        
        protected controls.Header Header1;
        protected ExpiryInfoCtrl ExpiryInfo1;

		protected void Page_Load(object sender, EventArgs e)
		{
            object txt = ExpiryInfo1.GetPageTitle();
            if (txt != null)
                this.Page.Title = Common.GetAppFullName() + " :: " + txt.ToString();

            Header1.AuthLevel = EAuthLevel.noLogIn;
        }

        //utility fixed pages navigation method
        public static string GetRedirectAddress(int daysRemainingCount)
        {
            // The day count travels as the "days" query value, e.g. 5 gives
            // "~/ExpiryInfo.aspx?days=5".
            return string.Format("~/ExpiryInfo.aspx?days={0}", daysRemainingCount);
        }
    }
}
