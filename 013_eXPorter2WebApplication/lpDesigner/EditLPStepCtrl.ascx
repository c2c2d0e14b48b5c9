<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EditLPStepCtrl" %>
<%@ Register Src="~/controls/LPStepProc_Excel.ascx" TagName="LPStepProc_Excel" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_Copy.ascx" TagName="LPStepProc_Copy" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_Email.ascx" TagName="LPStepProc_Email" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_Custom.ascx" TagName="LPStepProc_Custom" TagPrefix="uc" %>
<%@ Register Src="~/controls/AddLPStep_ProcControl.ascx" TagName="AddLPStep_ProcControl" TagPrefix="uc" %>
<%@ Register Src="~/controls/AddLPStep_Macros.ascx" TagName="AddLPStep_Macros" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_SMS.ascx" TagName="LPStepProc_SMS" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_Convert.ascx" TagName="LPStepProc_Convert" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_Pdf.ascx" TagName="LPStepProc_Pdf" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_Csv.ascx" TagName="LPStepProc_Csv" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_PrintExcel.ascx" TagName="LPStepProc_PrintExcel" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_FtpFile.ascx" TagName="LPStepProc_FtpFile" TagPrefix="uc" %>
<%@ Register Src="~/controls/LPStepProc_DownloadFtpFile.ascx" TagName="LPStepProc_DownloadFtpFile" TagPrefix="uc" %>
<table id="TableMain" runat="server">
  <tr><td colspan="2"><asp:Label ID="Label1" runat="server" Text="Edit step" /></td></tr>
  <tr id="Tr_LPName1" runat="server"><td><asp:Label ID="lblLPID" runat="server" Text="LP:" /></td></tr>
  <tr id="Tr_LPName2" runat="server"><td><ex:eTextBox ID="TextBoxLPName" runat="server" ReadOnly="true" /></td></tr>
  <tr><td><asp:Label ID="lblLineType" runat="server" Text="Step type:" /></td><td><ex:eTextBox ID="TextBoxStepType" runat="server" ReadOnly="true" /></td></tr>
  <tr><td><asp:Label ID="lblLPLineDescription" runat="server" Text="Step name:" /></td>
    <td><ex:eTextBox ID="TextBoxStepName" runat="server" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidatorStepName" runat="server" ControlToValidate="TextBoxStepName" Display="Dynamic" ErrorMessage="Enter the step name." />
      <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderStepName" runat="server" TargetControlID="RequiredFieldValidatorStepName" />
      <asp:RegularExpressionValidator ID="RegularExpressionValidatorStepName" runat="server" ControlToValidate="TextBoxStepName" Display="Dynamic" ValidationExpression="^[\s\S]{0,50}$" ErrorMessage="The step name can have up to 50 characters." />
      <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderToAddressStepName" runat="server" TargetControlID="RegularExpressionValidatorStepName" />
    </td></tr>
</table>
<ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
  <ajaxToolkit:TabPanel ID="TabParameters" runat="server" HeaderText="Parameters">
    <ContentTemplate>
      <uc:LPStepProc_Excel ID="LPStepProc_Excel1" runat="server" Visible="false" />
      <uc:LPStepProc_Copy ID="LPStepProc_Copy1" runat="server" Visible="false" />
      <uc:LPStepProc_Email ID="LPStepProc_Email1" runat="server" Visible="false" />
      <uc:LPStepProc_Custom ID="LPStepProc_Custom1" runat="server" Visible="false" />
      <uc:AddLPStep_ProcControl ID="AddLPStep_ProcControl1" runat="server" Visible="false" />
      <uc:AddLPStep_Macros ID="AddLPStep_Macros1" runat="server" Visible="false" />
      <uc:LPStepProc_SMS ID="LPStepProc_SMS1" runat="server" Visible="false" />
      <uc:LPStepProc_Convert ID="LPStepProc_Convert1" runat="server" Visible="false" />
      <uc:LPStepProc_Pdf ID="LPStepProc_Pdf1" runat="server" Visible="false" />
      <uc:LPStepProc_Csv ID="LPStepProc_Csv1" runat="server" Visible="false" />
      <uc:LPStepProc_PrintExcel ID="LPStepProc_PrintExcel1" runat="server" Visible="false" />
      <uc:LPStepProc_FtpFile ID="LPStepProc_FtpFile1" runat="server" Visible="false" />
      <uc:LPStepProc_DownloadFtpFile ID="LPStepProc_DownloadFtpFile1" runat="server" Visible="false" />
    </ContentTemplate>
  </ajaxToolkit:TabPanel>
  <ajaxToolkit:TabPanel ID="TabBranching" runat="server" HeaderText="Branching">
    <ContentTemplate>
      <asp:Label ID="lblSuccess" runat="server" Text="On success go to:" />
      <ex:eDropDownList ID="ddlSuccess" runat="server" EmptyItemText="(next step)" EmptyItemValue="" />
      <asp:Label ID="lblFailure" runat="server" Text="On failure go to:" />
      <ex:eDropDownList ID="ddlFailure" runat="server" EmptyItemText="(next step)" EmptyItemValue="" />
      <asp:Label ID="lblNoData" runat="server" Text="On no data go to:" />
      <ex:eDropDownList ID="ddlNodata" runat="server" EmptyItemText="(next step)" EmptyItemValue="" />
    </ContentTemplate>
  </ajaxToolkit:TabPanel>
</ajaxToolkit:TabContainer>
<asp:LinkButton ID="LinkEPProperties" runat="server" Visible="false" Text="EP properties" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
    <asp:Button ID="ButtonPreview" runat="server" Text="Preview" OnClick="ButtonPreview_Click" Visible="false" />
    <asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" OnClientClick="return exp_editLPStepManager.Validate();" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
