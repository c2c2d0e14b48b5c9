/*
 * Maps an EDisplayGrid value to and from the ddlDisplayGrid selection by position, so the option
 * order must follow the enum's numeric values from zero.
 */
namespace eXPorter2WebApplication.controls
{
    using System;
    using eXPorter2Common;
    using eXPorter2Controls;

    public partial class DrilldownSetDisplayGridSelect : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void MyDataBind(EDisplayGrid displayGrid)
        {
            this.ddlDisplayGrid.SelectedIndex = (int)displayGrid;
        }

        public EDisplayGrid FetchDisplayGrid()
        {
            return (EDisplayGrid)this.ddlDisplayGrid.SelectedIndex;
        }
    }
}
