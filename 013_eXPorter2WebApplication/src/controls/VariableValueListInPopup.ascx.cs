/*
 * User control that wraps a VariableValueList child and exposes it through a read-only property,
 * so the containing page can reach the inner list. Its load handler does nothing.
 */
using System;

namespace eXPorter2WebApplication.controls
{
    public partial class VariableValueListInPopup : System.Web.UI.UserControl
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion Events

        #region Properties

        public VariableValueList variableValueList
        {
            get
            {
                return VariableValueList1;
            }
        }

        #endregion Properties
    }
}
