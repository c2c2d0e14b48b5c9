/*
 * Plain serializable option holders for a dashboard and its dashlets. DashboardOptions carries
 * display settings and a list of DashletOptions, and each dashlet carries its own image path and
 * level paths.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;                // for DataMember
using System.Drawing;

namespace eXPorter2Common
{
    [System.Serializable]
    [DataContract]
    public class DashboardOptions
    {
        public String dashboardName;
        public String dashTypeName;
        public String owner;
        /// <summary>
        /// The parameterless constructor leaves one column. The full constructor overwrites this
        /// with whatever is passed, including zero.
        /// </summary>
        public short numOfColumns = 1;
        public String summary;
        public Color? bgColor = null;
        public Color? fgColor = null;

        public bool separateInstances;
        public bool allowRefresh;

        /// <summary>
        /// Both lists start empty and the full constructor never touches them, so after either
        /// constructor they are non-null until a caller replaces them.
        /// </summary>
        public List<DashletOptions> dashletOptionsList = new List<DashletOptions>();
        public List<String> relatedLPs = new List<string>();

        /// <summary>
        /// Stays null unless a caller sets it, because neither constructor assigns it.
        /// </summary>
        public String tmpRelLogoPath = null;

        public DashboardOptions()
        {

        }

        public DashboardOptions(String dashboardName, String dashTypeName, String owner, short numOfColumns, String summary,
            Color? bgColor, Color? fgColor, bool separateInstances, bool allowRefresh)
        {
            this.dashboardName = dashboardName;
            this.dashTypeName = dashTypeName;
            this.owner = owner;
            this.numOfColumns = numOfColumns;
            this.summary = summary;
            this.bgColor = bgColor;
            this.fgColor = fgColor;
            this.separateInstances = separateInstances;
            this.allowRefresh = allowRefresh;
        }
    }

    [System.Serializable]
    [DataContract]
    public class DashletOptions
    {
        public String name;

        public String summary;
        public String imageFilePath;
        public List<String> levelPaths = new List<string>();

        /// <summary>
        /// Neither constructor sets this, so it is null until assigned.
        /// </summary>
        public int? levelIndex = null;

        public DashletOptions()
        {

        }

        public DashletOptions(String name, String summary, String imageFilePath, List<String> levelPaths)
        {
            this.name = name;
            this.summary = summary;
            this.imageFilePath = imageFilePath;
            // This replaces the initial empty list with the argument itself, so a null argument
            // leaves levelPaths null.
            this.levelPaths = levelPaths;
        }

        public string Name
        {
            get { return name; }
        }
    }
}
