/*
 * Sets the footer's licence link and user-manual link once, on the first load of the page. The
 * manual link points to the manual with an anchor suffix that depends on the current page. The
 * page path is looked up in map_page.csv to get a section id, and that section id is looked up in
 * map_help.csv to get the suffix. Both CSV files live in App_Data. Each file is parsed into a
 * static dictionary on first use and kept for the life of the application domain, so every
 * instance shares it. A missing or unreadable file leaves its dictionary empty, and the link then
 * falls back to the bare manual page.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;

namespace eXPorter2WebApplication.controls
{
    public partial class FooterSticky : eXPorter2Control
    {
        #region eXP - Page events delegation

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep the URLs already set, through the hyperlinks' view state.
            if (!IsPostBack)
                MyDataBind();
        }

        #endregion

        #region eXP - methods for initialization

        private void MyDataBind()
        {
            // hyperlink back links
            lnkLicence.NavigateUrl = GetLicence.GetRedirectAddress();
            lnkManual.NavigateUrl = GetUserManualUrl();
        }

        #endregion

        #region Map pageId - sectionId

        /// <summary>
        /// Maps a page path to a section id. Each row is split on ';': column 0 is the page and
        /// column 1 is the section. Extra columns are ignored, rows with fewer than two columns are
        /// skipped, and a later duplicate key overwrites an earlier one.
        /// </summary>
        private static Dictionary<string, string> pageId_sectionIdDict
        {
            get
            {
                if (_pageId_sectionIdDict == null)
                {
                    // The dictionary is assigned before reading. A failed read therefore leaves an
                    // empty, non-null map, and the file is not read again until the application
                    // domain restarts.
                    _pageId_sectionIdDict = new Dictionary<string, string>();
                    try
                    {
                        string fileName = absMapCsvDir + mapPageFileName;
                        if (System.IO.File.Exists(fileName))
                        {
                            string[] allRows = System.IO.File.ReadAllLines(fileName);
                            foreach (string row in allRows)
                            {
                                string[] cols = row.Split(';');
                                if (cols.Length >= 2)
                                {
                                    string pageId = cols[0];
                                    string sectionId = cols[1];
                                    _pageId_sectionIdDict[pageId] = sectionId;
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
                return _pageId_sectionIdDict;
            }
        }

        /// <summary>
        /// Maps a section id to the suffix appended to the manual URL. It uses the same ';' row
        /// format and the same skip and overwrite rules as the page map.
        /// </summary>
        private static Dictionary<string, string> sectionId_SectionAddressDict
        {
            get
            {
                if (_sectionId_SectionAddressDict == null)
                {
                    _sectionId_SectionAddressDict = new Dictionary<string, string>();
                    try
                    {
                        string fileName = absMapCsvDir + mapHelpFileName;
                        if (System.IO.File.Exists(fileName))
                        {
                            string[] allRows = System.IO.File.ReadAllLines(fileName);
                            foreach (string row in allRows)
                            {
                                string[] cols = row.Split(';');
                                if (cols.Length >= 2)
                                {
                                    string sectionId = cols[0];
                                    string sectionAddress = cols[1];
                                    // This writes through the property, whose getter now just
                                    // returns the dictionary being filled.
                                    sectionId_SectionAddressDict[sectionId] = sectionAddress;
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
                return _sectionId_SectionAddressDict;
            }
        }

        private string GetUserManualSectionId(string pageId)
        {
            if (pageId_sectionIdDict.ContainsKey(pageId))
            {
                return pageId_sectionIdDict[pageId];
            }
            else
            {
                return null;
            }
        }

        private string GetUserManualSectionAddress(string sectionId)
        {
            if (sectionId_SectionAddressDict.ContainsKey(sectionId))
            {
                return sectionId_SectionAddressDict[sectionId];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Ends in a backslash so that the file names can be appended directly.
        /// </summary>
        private static string absMapCsvDir
        {
            get
            {
                return eXPorter2Configuration.FolderManager.GetAppDirectory() + "App_Data\\";
            }
        }

        private static readonly string mapHelpFileName = "map_help.csv";
        private static readonly string mapPageFileName = "map_page.csv";
        private static Dictionary<string, string> _pageId_sectionIdDict = null;
        private static Dictionary<string, string> _sectionId_SectionAddressDict = null;
        
        #endregion

        #region eXP - private methods

        /// <summary>
        /// Example: the current page "~/x.aspx" maps to section "s1", which maps to "#intro",
        /// giving "~/doc/manual.htm#intro". With no mapping, sectionAddress stays null and
        /// string.Format renders it as empty, giving "~/doc/manual.htm".
        /// </summary>
        private string GetUserManualUrl()
        {
            string pageId = Request.AppRelativeCurrentExecutionFilePath;
            string sectionId = GetUserManualSectionId(pageId);
            string sectionAddress = null;
            if(sectionId != null)
                sectionAddress = GetUserManualSectionAddress(sectionId);
            
            return string.Format("~/doc/manual.htm{0}", sectionAddress);
        }

        #endregion

    }
}
