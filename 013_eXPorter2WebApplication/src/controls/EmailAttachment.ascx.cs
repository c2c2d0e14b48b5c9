/*
 * A user control shows one e-mail attachment path from a list bound to CEmailAttachmentData items.
 * It forwards browse and remove clicks, with that item's index, to the LPStepProc_Email obtained
 * from the host page. On data binding it takes the item from its naming container's DataItem and
 * keeps it in ViewState, so the index is still known when a button posts back. GetPath turns the
 * shown text back into a relative folder.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Logic.reportExport;
using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
	public class EmailAttachment : eControl
	{
		public delegate void OnBrowseDel( int attachmentIndex );
		public delegate void OnRemoveDel( int attachmentIndex );

		protected Label lblAttachments;
		protected TextBox TextBoxFilePath;
		protected Button ButtonBrowse;
		protected Button ButtonRemove;

		protected void Page_Load( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Only EditLPStep and LPStepParamsEmail are recognised as hosts; on any other page the
		/// button handlers throw and their catch shows the error as an alert.
		/// </summary>
		LPStepProc_Email GetCtrl()
		{
			EditLPStep editLPStep = this.Page as EditLPStep;
			if( editLPStep != null )
				return editLPStep.GetCtrl();

			LPStepParamsEmail editLPStepParamsEmail = this.Page as LPStepParamsEmail;
			if( editLPStepParamsEmail != null )
				return editLPStepParamsEmail.GetCtrl();

			throw new Exception( "Unknown page using EmailAttachment control." );
		}

		protected void ButtonBrowse_Click( object sender, EventArgs e )
		{
			try
			{
				GetCtrl().BrowseAttachment(EmailAttachmentData.index);
			}
			catch( Exception ex )
			{
				WebUtils.Alert( MyError.Print( ex ), "error", sender as Control );
			}
		}

		protected void ButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				GetCtrl().RemoveAttachment(EmailAttachmentData.index);
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // then we have to get values from NamingContainer
            object DataItemRaw = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            CEmailAttachmentData emailAttachmentData = DataItemRaw as CEmailAttachmentData;

            EmailAttachmentData = emailAttachmentData;

            MyDataBind();
        }

        CEmailAttachmentData EmailAttachmentData
        {
            get
            {
                // Keyed with ClientID so that several instances on one page keep separate entries;
                // after a postback the value comes back from ViewState rather than from binding.
                return this.ViewState["EmailAttachmentData" + this.ClientID] as CEmailAttachmentData;
            }

            set
            {
                this.ViewState["EmailAttachmentData" + this.ClientID] = value;
            }
        }


        void MyDataBind()
        {
            if (EmailAttachmentData != null)
            {
                // The caption label shows only for the first attachment, index 0.
                lblAttachments.Visible = EmailAttachmentData.index == 0;
                TextBoxFilePath.Text = CExportReportManager.GenerateDisplayFolder( EmailAttachmentData.relFilePath, true);
            }
        }

        public string GetPath()
		{
            return CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text, true);
		}
	}

    // The class must be serializable because objects of this class is in ViewState collection
    [Serializable]
    public class CEmailAttachmentData
    {
        public int index;
        public string relFilePath;

        public CEmailAttachmentData(int index, string relFilePath)
        {
            this.index = index;
            this.relFilePath = relFilePath;
        }
    }
}
