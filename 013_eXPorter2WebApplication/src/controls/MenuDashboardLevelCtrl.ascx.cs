/*
 * A two-link menu control: the Previous and Details clicks call delegates set by the host page,
 * which can also rename or disable the Details link.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication.controls
{
    public class MenuDashboardLevelCtrl : eXPorter2Control
    {
        protected LinkButton LinkPrevious;
        protected LinkButton LinkDetails;

        //
        // Delegado
        // 
        public delegate void MenuLinkDelegate();
        public MenuLinkDelegate linkPreviousDelegate;
        public MenuLinkDelegate linkDetailsDelegate;

        //
        // Evento que se ejecuta al cargar la página
        //
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void SetDetailsButtonName(string text)
        {
            LinkDetails.Text = text;
        }

        public void DisableDetailsButton()
        {
            // Disabling the link and making its client click return false together keep a click
            // from posting back; the class is appended after a space so existing classes stay.
            LinkDetails.Enabled = false;
            LinkDetails.OnClientClick = "return false;";
            LinkDetails.CssClass += " DisabledMenuItem";
        }

        //
        // Eventos
        //
        protected void LinkPrevious_Click(object sender, EventArgs e)
        {
            // An unset delegate makes the click do nothing; an exception from it is shown as an
            // alert on the clicked link.
            try
            {
                if (linkPreviousDelegate != null) linkPreviousDelegate();
            }
            catch (Exception er)
            {
                WebUtils.Alert(MyError.Print(er), "error", sender as Control);
            }
        }
        protected void LinkDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (linkDetailsDelegate != null) linkDetailsDelegate();
            }
            catch (Exception er)
            {
                WebUtils.Alert(MyError.Print(er), "error", sender as Control);
            }
        }
    }
}
