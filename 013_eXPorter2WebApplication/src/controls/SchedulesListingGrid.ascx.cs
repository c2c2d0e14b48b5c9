/*
 * Code-behind for a grid whose table and pager are declared in markup. Its load handler adds
 * nothing.
 */
namespace eXPorter2WebApplication.controls
{
    using System;
    using eXPorter2Configuration;
    using eXPorter2Controls;
    using eXPorter2DataAccess;
    using eXPorter2Logic;

    public partial class SchedulesListingGrid : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
