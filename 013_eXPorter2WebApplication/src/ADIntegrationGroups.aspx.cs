/*
 * Page code-behind whose load handler is empty, so it adds no server-side logic.
 */
using System;

namespace eXPorter2WebApplication
{
    public partial class ADIntegrationGroups : eXPorter2Controls.ePage
    {
    	protected void Page_Load(object sender, EventArgs e)  {        }
    }
}
