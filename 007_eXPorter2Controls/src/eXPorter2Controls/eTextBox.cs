/*
 * A text box that, on init, sets its onkeydown handler to return the result of the client function
 * EXP_NoSubmitOnEnter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;

namespace eXPorter2Controls
{
    public class eTextBox : TextBox
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.Attributes["onkeydown"] = "return EXP_NoSubmitOnEnter(event);";
        }
    }
}
