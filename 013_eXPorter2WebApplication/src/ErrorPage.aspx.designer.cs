namespace eXPorter2WebApplication
{
    public partial class ErrorPage
    {
        protected global::System.Web.UI.WebControls.Label LabelMessage;
        protected global::System.Web.UI.WebControls.TextBox TextBoxMailContents;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSendMail;
    }
}
