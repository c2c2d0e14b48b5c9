namespace eXPorter2WebApplication
{
    public partial class ComputedFieldDetails
    {
        protected global::eXPorter2WebApplication.controls.MenuComputedFieldsCtrl MenuComputedFieldsCtrl1;
        protected global::eXPorter2WebApplication.ComputedFieldDetailsCtrl ComputedFieldDetails1;
    }
}
