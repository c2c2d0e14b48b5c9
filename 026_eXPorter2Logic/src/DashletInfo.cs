/*
 * Builds the display data for one generated dashlet from its DashletOptions: title, summary, image
 * path and level paths. If the viewer is not the dashboard owner and multiple instances are
 * allowed, the image path is switched to the viewer's own copy through FolderUtils. It then checks
 * the image file under the application directory. If the file exists, its last write time becomes
 * lastUpdated; if not, a placeholder image is shown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;

using eXPorter2Common;

using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2Logic
{
    /// <summary>
    /// Generic information about a generated dashlet.
    /// </summary>
    [DataContract]
    public class DashletInfo
    {
        public String title;
        public String summary;
        public String relImageSrc;
        public List<String> levelPaths = new List<string>();
        public int dashletIndex;        
        public bool hasLevels;
        public bool allowRefresh;
        public DateTime? lastUpdated = null;
        public Boolean authorized = true;        
        
        public DashletInfo()
        {
            
        }

        public DashletInfo(DashletOptions dashletOptions, String userName, String dashboardOwner, bool allowMultipleInstances)
        {            
            this.title = dashletOptions.name;
            this.summary = dashletOptions.summary;
            this.relImageSrc = dashletOptions.imageFilePath;
            // The options' list object itself is assigned, not a copy, so later changes to one are
            // seen through the other.
            this.levelPaths = dashletOptions.levelPaths;
            
            if ((dashboardOwner != null) && (dashboardOwner != userName) && allowMultipleInstances)
            {                   
                this.relImageSrc = FolderUtils.GetRelFilePathAtAnotherUser(this.relImageSrc, userName);
            }
            
            // relImageSrc is appended directly to the application directory, so it must already be
            // a fragment that continues that path.
            FileInfo fi = new FileInfo(FolderManager.GetAppDirectory() + relImageSrc);
            
            if (fi != null && fi.Exists)
            {
                this.lastUpdated = fi.LastWriteTime;
            }
            else
            {
                // With the placeholder, lastUpdated stays null.
                this.relImageSrc = "/images/filenotfound.gif";
            }

            // This tests the options' list, so a null or empty list gives false.
            this.hasLevels = dashletOptions.levelPaths != null && dashletOptions.levelPaths.Count > 0;
        }
    }
}
