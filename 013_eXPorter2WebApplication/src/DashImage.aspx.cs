/*
 * Sends the file named by the "path" query value: DashImageParams gathers it, and Page_Load sets
 * the title, then passes it to DownloadFile.SendFile.
 */
using System;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
	public class DashImage : eXPorter2Page<DashImageParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(GetLocalResourceObject("PageTitle"));
                
            // Nothing is sent when path is absent. Example: "img/a.png" splits into "img" and
            // "a.png" and is sent, while "img/../x" or "img\..\x" holds a ".." segment and is not.
            if (Parameters.path != null && Array.IndexOf(Parameters.path.Split('/', '\\'), "..") < 0)
            {
				DownloadFile.SendFile(Parameters.path, true, Response, Request);
            }
        }
    }
	public class DashImageParams : IGather
	{
		public string path;
        /// <summary>
        /// Always returns true; a missing or blank path leaves the field null.
        /// </summary>
        public bool Gather()
        {
            string pathValue = WebUtils.Request("path");
            if (pathValue != null && pathValue.Trim() != string.Empty)
			{
                path = pathValue;
			}
            return true;
        }
	}
}
