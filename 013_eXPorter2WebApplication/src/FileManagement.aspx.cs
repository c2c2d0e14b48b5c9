/*
 * Designer file-management page whose titles come from FileManagementCtrl. Its URL is the page
 * path followed by an EPDesignerParams set's Print output. It reports IE=edge as its
 * X-UA-Compatible value through ICustomIECompatibility.
 */
using System;

namespace eXPorter2WebApplication
{
    public class FileManagement : eXPorter2Page<FileManagementParams>, ICustomIECompatibility
    {
        protected FileManagementCtrl FileManagement1;

        protected void Page_Load(object sender, EventArgs e)
        {
           
            this.SetTitle(this.FileManagement1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            return String.Format("~/designer/FileManagement.aspx{0}", pars.Print());
        }


        public override string GetMenuTitle()
        {
            return FileManagement1.GetMenuTitle();
        }

        public string Get_X_UA_Compatible()
        {
            return "IE=edge";
        }
    }

    /// <summary>
    /// Adds nothing to EPDesignerParams; PreviewParams below does the same.
    /// </summary>
    public class FileManagementParams : EPDesignerParams
    {
    }

    public class PreviewParams : EPDesignerParams
    {
    }
}
