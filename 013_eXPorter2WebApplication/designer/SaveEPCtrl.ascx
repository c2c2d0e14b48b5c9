<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveEPCtrl" %>
<%@ Register Src="~/controls/SaveEP_Excel.ascx" TagName="SaveEP_Excel" TagPrefix="uc" %>
<%@ Register Src="~/controls/SaveEP_Access.ascx" TagName="SaveEP_Access" TagPrefix="uc" %>
<%@ Register Src="~/controls/SaveEP_Xml.ascx" TagName="SaveEP_Xml" TagPrefix="uc" %>
<%@ Register Src="~/controls/SaveEP_Html.ascx" TagName="SaveEP_Html" TagPrefix="uc" %>
<%@ Register Src="~/controls/SaveEP_TextCsv.ascx" TagName="SaveEP_TextCsv" TagPrefix="uc" %>
<%@ Register Src="~/controls/SaveEP_SqlServer.ascx" TagName="SaveEP_SqlServer" TagPrefix="uc" %>
<%@ Register Src="~/designer/EPFileCopyVarGrid.ascx" TagName="EPFileCopyVarGrid" TagPrefix="uc" %>
<asp:HiddenField ID="HiddenFieldTabIndex" runat="server" />
<table id="TableMain" runat="server">
  <tr><td>
    <asp:Panel ID="pnlProperty" runat="server">
      <asp:Label ID="lblTitle1" runat="server" Text="Save EP" />
      <table>
        <tr><td><asp:Label ID="lblEPName" runat="server" Text="EP name:" /></td>
            <td><ex:eTextBox ID="TextBoxEPName" runat="server" MaxLength="100" />
              <asp:RequiredFieldValidator ID="RequiredFieldValidatorName" runat="server" ControlToValidate="TextBoxEPName" ValidationGroup="SaveEP" Display="Dynamic" ErrorMessage="Enter a name for the EP." />
              <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderName" runat="server" TargetControlID="RequiredFieldValidatorName" />
              <asp:RegularExpressionValidator ID="RegularExpressionValidatorName" runat="server" ControlToValidate="TextBoxEPName" ValidationGroup="SaveEP" Display="Dynamic"
                  ValidationExpression="<%$ Resources:RegexStrings, ValidObjectName %>" ErrorMessage="The EP name may hold only letters, digits and underscores, and must not start with a digit." />
              <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderRegexName" runat="server" TargetControlID="RegularExpressionValidatorName" />
              <asp:CustomValidator ID="CustomValidatorNameTaken" runat="server" ControlToValidate="TextBoxEPName" ValidationGroup="SaveEP" Display="Dynamic" OnServerValidate="CustomValidator1_ServerValidate" ErrorMessage="An EP of this name already exists in the dictionary." />
              <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderNameTaken" runat="server" TargetControlID="CustomValidatorNameTaken" />
              <asp:CustomValidator ID="CustomValidatorExport" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEPManager.ValidateExport" ErrorMessage="Choose at least one export type." />
            </td></tr>
        <tr><td><asp:Label ID="lblReportType" runat="server" Text="EP type:" /></td>
            <td><ex:eDropDownList ID="ddlEPType" runat="server" EmptyItemText="(no EP type)" EmptyItemValue="" /> <asp:LinkButton ID="ButtonEPTypes" runat="server" OnClick="ButtonEPTypes_Click" Text="EP types..." CausesValidation="false" /></td></tr>
        <tr><td></td><td><asp:CheckBox ID="CheckBoxAllowModify" runat="server" Text="Allow other users to modify this EP" /></td></tr>
      </table>
    </asp:Panel>
  </td></tr>
  <tr><td>
    <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
      <ajaxToolkit:TabPanel ID="TabExcel" runat="server" HeaderText="Excel">
        <ContentTemplate>
          <asp:UpdatePanel ID="UpdatePanelExcel" runat="server"><ContentTemplate><uc:SaveEP_Excel ID="SaveEP_Excel1" runat="server" /></ContentTemplate></asp:UpdatePanel>
        </ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabAccess" runat="server" HeaderText="Access">
        <ContentTemplate>
          <asp:UpdatePanel ID="UpdatePanelAccess" runat="server"><ContentTemplate><uc:SaveEP_Access ID="SaveEP_Access1" runat="server" /></ContentTemplate></asp:UpdatePanel>
        </ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabXml" runat="server" HeaderText="XML">
        <ContentTemplate><uc:SaveEP_Xml ID="SaveEP_Xml1" runat="server" /></ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabHtml" runat="server" HeaderText="HTML">
        <ContentTemplate><uc:SaveEP_Html ID="SaveEP_Html1" runat="server" /></ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabTxtCsv" runat="server" HeaderText="Text/CSV">
        <ContentTemplate><uc:SaveEP_TextCsv ID="SaveEP_TextCsv1" runat="server" /></ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabSqlServer" runat="server" HeaderText="SQL Server">
        <ContentTemplate>
          <asp:UpdatePanel ID="UpdatePanelSqlServer" runat="server">
            <ContentTemplate>
              <div id="Div_ajax_sqlServer" runat="server">
                <input type="button" id="SqlServerTrigger" runat="server" style="display:none" onserverclick="SqlServerTrigger_Click" />
                <uc:SaveEP_SqlServer ID="SaveEP_SqlServer1" runat="server" />
              </div>
            </ContentTemplate>
          </asp:UpdatePanel>
          <asp:UpdateProgress ID="UpdateProgressSqlServer" runat="server" AssociatedUpdatePanelID="UpdatePanelSqlServer"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
          <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgressSqlServer" />
        </ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabDrilldowns" runat="server" HeaderText="Drilldowns">
        <ContentTemplate>
          <asp:CheckBox ID="chkUsableInDrilldown" runat="server" Text="Usable in drilldowns" />
          <asp:LinkButton ID="LinkButtonShowDrilldowns" runat="server" OnClick="LinkButtonShowDrilldowns_Click" Text="View all drilldowns where this EP is used" CausesValidation="false" />
        </ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabScorecards" runat="server" HeaderText="Scorecards">
        <ContentTemplate>
          <asp:CheckBox ID="chkUsableInScoreards" runat="server" Text="Usable in scorecards, executed" />
          <%-- one of the group starts checked: Mono validates a radio group that posts no value as an invalid postback --%>
          <asp:RadioButton ID="rbDaily" runat="server" GroupName="SimpleTimePeriod" Text="daily" Checked="true" />
          <asp:RadioButton ID="rbWeekly" runat="server" GroupName="SimpleTimePeriod" Text="weekly" />
          <asp:RadioButton ID="rbMonthly" runat="server" GroupName="SimpleTimePeriod" Text="monthly" />
        </ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabDescription" runat="server" HeaderText="Description">
        <ContentTemplate><asp:TextBox ID="TextBoxDescription" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></ContentTemplate>
      </ajaxToolkit:TabPanel>
      <ajaxToolkit:TabPanel ID="TabOptions" runat="server" HeaderText="Options">
        <ContentTemplate>
          <asp:Panel ID="PanelOptions" runat="server">
            <asp:CheckBox ID="chkReplaceNullColumns" runat="server" Text="Replace null columns" /><br />
            <asp:CheckBox ID="chkTrimColumns" runat="server" Text="Trim columns" /><br />
            <asp:CheckBox ID="chkCriteriasCI" runat="server" Text="Criteria are case-insensitive" /><br />
            <asp:CheckBox ID="chkTrimCriterias" runat="server" Text="Trim criteria" /><br />
            <asp:CheckBox ID="chkIsHiddenFromMediumUsers" runat="server" Text="Hidden from medium users" /><br />
            <asp:Label ID="LabelDateTimeFormat" runat="server" Text="Date/time format:" /> <asp:TextBox ID="txtDateTimeFormat" runat="server" />
            <asp:LinkButton ID="LinkButtonTestDateTimeFormat" runat="server" Text="Test" CausesValidation="false" OnClientClick="exp_saveEPManager.TestDateTimeFormat(); return false;" />
            <asp:Label ID="LabelDateTimeInfo" runat="server" Text="For example yyyy-MM-dd HH:mm:ss" />
            <asp:UpdatePanel ID="UpdatePanelDateTimeFormatTest" runat="server">
              <ContentTemplate><input type="button" id="testDateTimeFormatTrigger" runat="server" style="display:none" onserverclick="testDateTimeFormatTrigger_Click" /><asp:Label ID="Label1234" runat="server" /></ContentTemplate>
            </asp:UpdatePanel>
          </asp:Panel>
        </ContentTemplate>
      </ajaxToolkit:TabPanel>
    </ajaxToolkit:TabContainer>
    <asp:Label ID="lblVariablesUrl" runat="server" style="display:none" />
    <uc:EPFileCopyVarGrid ID="EPFileCopyVarGrid1" runat="server" />
  </td></tr>
  <tr><td>
    <asp:LinkButton ID="LinkButtonCopy" runat="server" Visible="false" OnClick="LinkButtonCopy_Click" Text="Copy this EP" CausesValidation="false" />
    <asp:LinkButton ID="LinkButtonShowLPs" runat="server" OnClick="LinkButtonShowLPs_Click" Text="LPs using this EP" CausesValidation="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
      <ContentTemplate>
        <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
        <asp:Button ID="ButtonDelete" runat="server" Text="Delete" Visible="false" CausesValidation="false" OnClick="ButtonDelete_Click" />
        <asp:Button ID="ButtonOK" runat="server" Text="OK" ValidationGroup="SaveEP" OnClick="ButtonOK_Click" />
      </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
    <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
  </td></tr>
</table>
<ajaxToolkit:ConfirmButtonExtender ID="ButtonDeleteConfirm" runat="server" TargetControlID="ButtonDelete" ConfirmText="Delete this EP?" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="LabelConfirmDelete" PopupControlID="PanelConfirm" CancelControlID="ButtonConfirmCancel" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none">
  <asp:Panel ID="PanelDrag" runat="server">Delete EP</asp:Panel>
  <asp:Panel ID="PanelConfirmBody" runat="server"><asp:Label ID="LabelConfirmDelete" runat="server" /></asp:Panel>
  <asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" CausesValidation="false" />
  <asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" CausesValidation="false" OnClick="ButtonDelete_Click" />
</asp:Panel>
