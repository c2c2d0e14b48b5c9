namespace eXPorter2WebApplication.controls
{
    public partial class NoteWhyCanIEditVar
    {
        protected global::System.Web.UI.WebControls.Label lblWhyCanIEdit;
    }
}
