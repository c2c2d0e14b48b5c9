/*
 * Edits a single line-process parameter that is bound from the naming container's data item and
 * kept in view state under a per-instance key. MyDataBind shows the value, or the default when
 * there is none. When the parameter has an extension filter, the text box is read-only, shows a
 * display form of the folder, and a browse button leads to a file chooser. GatherParam reverses
 * that display form and writes the text into the stored parameter.
 */
using System;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication.controls
{
	public partial class LPLineProcessParamCtrl : eControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		}

		protected void ButtonBrowse_Click( object sender, EventArgs e )
		{
			try
			{
				// An empty converted value becomes null so that the chooser opens with no current
				// value.
				string curValue = CExportReportManager.DisplayTextToRelativeDir( TextBoxValue.Text.Trim(), true );
				if ( curValue != null && curValue.Length == 0 ) curValue = null;

				// The control is expected to sit three levels below an LPStepProc_Custom. Its
				// saved state id goes into the return address so that the step can be restored
				// after choosing.
				var lpStepProc = ( LPStepProc_Custom )Parent.Parent.Parent;
				int saveId = lpStepProc.SaveParamState();
				string returnAddr = ( ( ILPStepProc )Page ).GetRedirectAddressForReturn( Param.data.sequence, saveId, 0 );

				WebLogic.HistoryManager.Redirect( ChooseAnyFile.GetRedirectAddressExt( Param.data.extFilter, null, curValue, returnAddr ) );
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
			}
		}

		#region Data binding

		protected override void OnDataBinding( EventArgs e )
		{
			base.OnDataBinding(e);

			//To view all properties to eval from NamingContainer use: DataBinder.Eval(NamingContainer, "DataItem")

			object obj = System.Web.UI.DataBinder.GetPropertyValue( NamingContainer, "DataItem" );

			Param = obj as LPLineProcessParam;

			MyDataBind();
		}

		private LPLineProcessParam Param
		{
			get { return ViewState["LPLineProcessParam" + ClientID] as LPLineProcessParam; }
			set { ViewState["LPLineProcessParam" + ClientID] = value; }
		}

		public LPLineProcessParam GatherParam()
		{
			// Param must already be bound, and the object returned is the one read from view state
			// with its value overwritten.
			LPLineProcessParam result = Param;
			result.data.value = TextBoxValue.Text.Trim();
			// Filtered parameters hold display text, so it is converted back to a relative
			// directory before being returned.
			if ( Param.data.extFilter != null ) result.data.value = CExportReportManager.DisplayTextToRelativeDir( result.data.value, true );
			return result;
		}
		#endregion

		private void MyDataBind()
		{
			if ( Param != null )
			{
				LabelParamName.Text = Param.data.name;
				// A null value falls back to the default value.
				TextBoxValue.Text = ( Param.data.value != null ) ? Param.data.value : Param.data.defaultValue;

				if ( Param.data.extFilter == null ) ButtonBrowse.Visible = false;
				else {
					TextBoxValue.ReadOnly = true;

					if ( TextBoxValue.Text != null && TextBoxValue.Text.Length > 0 ) {
						TextBoxValue.Text = CExportReportManager.GenerateDisplayFolder( TextBoxValue.Text, true );
					}
				}

				// The validator stays enabled unless required is false.
				if ( Param.data.required == false ) RequiredFieldValidator1.Enabled = false;
			}
		}
	}
}
