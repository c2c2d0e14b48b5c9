namespace eXPorter2WebApplication.drilldown
{
    public partial class ChartCtrl
    {
        protected System.Web.UI.WebControls.Panel pnlWholeChart;
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.HyperLink lnkDownload;
        protected System.Web.UI.WebControls.Image imgDownload;
        protected System.Web.UI.WebControls.Image imgCategoryFilter;
        protected System.Web.UI.WebControls.Image imgChartType;
        protected System.Web.UI.WebControls.Panel pnlSideRight;
        protected System.Web.UI.WebControls.Image imgMax;
        protected System.Web.UI.WebControls.Image imgMin;
        protected System.Web.UI.WebControls.Image imgClose;
        protected System.Web.UI.WebControls.Panel pnlSideRightDisabled;
        protected System.Web.UI.WebControls.Image imgMinDisabled;
        protected System.Web.UI.WebControls.Image imgCloseDisabled;
        protected System.Web.UI.WebControls.Label lblChartDataUrl;
        protected System.Web.UI.WebControls.Label lblIdDrilldown;
        protected System.Web.UI.WebControls.Label lblOrderSeq;
    }
}
