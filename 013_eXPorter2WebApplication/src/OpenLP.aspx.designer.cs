namespace eXPorter2WebApplication {
	public partial class OpenLP {
		protected OpenLPCtrl OpenLP1;
	}
}
