using System;
using System.Drawing;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
    /// <summary>
    /// One row of a one-column dashboard: its dashlet, image and the dashboard's colours. Kept in
    /// ViewState by Dashboard1Cols, so it must be serializable.
    /// </summary>
    [Serializable]
    public class CDashboard1ColData
    {
        public CDashboardColData data1;
        public bool previewMode;
        public CDashImageInfo_data imageInfoData;
        public Color? bgColor;
        public Color? fgColor;

        public CDashboard1ColData(CDashboardColData data1, DashboardOptions dashboardOptions, bool previewMode, CDashImageInfo_data imageInfoData)
        {
            this.data1 = data1;
            this.previewMode = previewMode;
            this.imageInfoData = imageInfoData;
            this.bgColor = dashboardOptions.bgColor;
            this.fgColor = dashboardOptions.fgColor;
        }
    }

    /// <summary>
    /// One row of a two-column dashboard; the second dashlet and its image are null when the row
    /// has only one.
    /// </summary>
    [Serializable]
    public class CDashboard2ColData
    {
        public CDashboardColData data1;
        public CDashboardColData data2;
        public bool previewMode;
        public CDashImageInfo_data imageInfoData1;
        public CDashImageInfo_data imageInfoData2;
        public Color? bgColor;
        public Color? fgColor;

        public CDashboard2ColData(CDashboardColData data1, CDashboardColData data2, DashboardOptions dashboardOptions, bool previewMode, CDashImageInfo_data imageInfoData1, CDashImageInfo_data imageInfoData2)
        {
            this.data1 = data1;
            this.data2 = data2;
            this.previewMode = previewMode;
            this.imageInfoData1 = imageInfoData1;
            this.imageInfoData2 = imageInfoData2;
            this.bgColor = dashboardOptions.bgColor;
            this.fgColor = dashboardOptions.fgColor;
        }
    }

    /// <summary>
    /// One row of a three-column dashboard; missing trailing dashlets and images are null.
    /// </summary>
    [Serializable]
    public class CDashboard3ColData
    {
        public CDashboardColData data1;
        public CDashboardColData data2;
        public CDashboardColData data3;
        public bool previewMode;
        public CDashImageInfo_data imageInfoData1;
        public CDashImageInfo_data imageInfoData2;
        public CDashImageInfo_data imageInfoData3;
        public Color? bgColor;
        public Color? fgColor;

        public CDashboard3ColData(CDashboardColData data1, CDashboardColData data2, CDashboardColData data3, DashboardOptions dashboardOptions, bool previewMode, CDashImageInfo_data imageInfoData1, CDashImageInfo_data imageInfoData2, CDashImageInfo_data imageInfoData3)
        {
            this.data1 = data1;
            this.data2 = data2;
            this.data3 = data3;
            this.previewMode = previewMode;
            this.imageInfoData1 = imageInfoData1;
            this.imageInfoData2 = imageInfoData2;
            this.imageInfoData3 = imageInfoData3;
            this.bgColor = dashboardOptions.bgColor;
            this.fgColor = dashboardOptions.fgColor;
        }
    }
}
