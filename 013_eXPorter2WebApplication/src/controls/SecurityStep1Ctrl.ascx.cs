using System;
using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
    /// <summary>
    /// First step of the security wizards, shared by the step 1 controls of every object kind.
    /// </summary>
    public partial class SecurityStep1Ctrl : eControl
    {
        /// <summary>
        /// Whether security is set for a group of users or, from the step 3 object pages, per
        /// object. The number travels in the "type" query parameter.
        /// </summary>
        public enum ESecurityType
        {
            group,
            obj
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
