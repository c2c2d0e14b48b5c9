/*
 * Label placed inside a data-bound item template; on data binding it shows the container's current
 * DataItem as its text.
 */
using System;
using System.Web.UI;

namespace eXPorter2WebApplication.controls
{
    public partial class LabelInRepeaterCtrl : eXPorter2Controls.eControl
    {
        #region events delegation
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            // A data item that is not a string becomes null through 'as', so the label shows
            // nothing.
            object currentItem = DataBinder.GetPropertyValue(NamingContainer, "DataItem");
            string value = currentItem as string;
            MyDataBind(value);
        }
        #endregion

        #region inits

        private void MyDataBind(string value)
        {
            lbl.Text = value;
        }

        #endregion

    }
}
