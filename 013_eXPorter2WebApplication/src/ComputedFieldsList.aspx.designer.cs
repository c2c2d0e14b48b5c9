namespace eXPorter2WebApplication {
	public partial class ComputedFieldsList {
		protected global::eXPorter2WebApplication.controls.MenuComputedFieldsCtrl MenuComputedFieldsCtrl1;
		protected ComputedFieldsListCtrl ComputedFieldsList1;
	}
}
