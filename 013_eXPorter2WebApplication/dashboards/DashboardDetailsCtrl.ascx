<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashboardDetailsCtrl" %>
<table id="TableMain" runat="server">
<tr><td><asp:Label ID="lblSubTitle" runat="server" Text="Dashboard details" /></td></tr>
<tr><td><asp:Panel ID="PanelDashboardLine" runat="server">
<asp:Label ID="lblDashboardName" runat="server" Text="Dashboard name:" />
<ex:eTextBox ID="TextBoxDashboardName" runat="server" MaxLength="200" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorName" runat="server" ControlToValidate="TextBoxDashboardName" Display="Dynamic" ErrorMessage="Enter the dashboard name." Text="Enter the dashboard name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderName" runat="server" TargetControlID="RequiredFieldValidatorName" />
<asp:RegularExpressionValidator ID="RegularExpressionValidatorName" runat="server" ControlToValidate="TextBoxDashboardName" Display="Dynamic" ValidationExpression="<%$ Resources:RegexStrings, ValidObjectName %>" ErrorMessage="The name may hold only letters, digits and underscores, and may not start with a digit." Text="The name may hold only letters, digits and underscores, and may not start with a digit." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderRegexName" runat="server" TargetControlID="RegularExpressionValidatorName" />
<asp:CustomValidator ID="CustomValidatorName" runat="server" ControlToValidate="TextBoxDashboardName" Display="Dynamic" OnServerValidate="CustomValidatorName_ServerValidate" ErrorMessage="A dashboard with this name already exists." Text="A dashboard with this name already exists." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderName3" runat="server" TargetControlID="CustomValidatorName" />
</asp:Panel></td></tr>
<tr><td><asp:Label ID="lblNoOfCol" runat="server" Text="Number of columns:" />
<ex:bDropDownList ID="ddlCol" runat="server"><asp:ListItem Value="1" Text="1" /><asp:ListItem Value="2" Text="2" /><asp:ListItem Value="3" Text="3" /></ex:bDropDownList></td></tr>
<tr><td><asp:Label ID="lblDBType" runat="server" Text="Dashboard type:" />
<ex:eDropDownList ID="ddlDashType" runat="server" EmptyItemValue="" />
<asp:LinkButton ID="LinkMaintainDashTypes" runat="server" OnClick="LinkMaintainDashTypes_Click" CausesValidation="false" Text="Maintain dashboard types" /></td></tr>
<tr><td><asp:Label ID="lblDashboardSummary" runat="server" Text="Summary:" />
<asp:TextBox ID="TextBoxSummary" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td><asp:Label ID="lblLogoNote" runat="server" Text="Logo (.gif, .jpeg or .jpg) shown in the header of the dashboard:" />
<asp:Label ID="lblFileName" runat="server" Text="File:" />
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="ButtonUpload" runat="server" OnClick="ButtonUpload_Click" CausesValidation="false" Text="Upload" />
<asp:Label ID="lblCurrentLogo" runat="server" Text="Current logo:" />
<asp:Image ID="ImageLogo" runat="server" ImageUrl="~/images/logo.gif" />
<asp:Button ID="ButtonUseDefault" runat="server" OnClick="ButtonUseDefault_Click" CausesValidation="false" Text="Use default" /></td></tr>
<tr><td><asp:Label ID="lblColourNote" runat="server" Text="Dashlet header colours:" />
<asp:Label ID="lblBackgroundColour" runat="server" Text="Background:" />
<ex:bDropDownList ID="ddlBGColour" runat="server" />
<asp:Label ID="LabelBGColour" runat="server" />
<asp:Label ID="lblForegroundColour" runat="server" Text="Text:" />
<ex:bDropDownList ID="ddlFGColour" runat="server" />
<asp:Label ID="LabelFGColour" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="chkDashboardSharing" runat="server" Text="Each user who may see the dashboard gets separate instances of its files" /></td></tr>
<tr><td><asp:CheckBox ID="chkDashboardDynamicRefresh" runat="server" Text="Users who may see the dashboard may refresh it" /></td></tr>
<tr><td>
<asp:UpdatePanel ID="UpdatePanelDashlets" runat="server"><ContentTemplate>
<div id="Div_AjaxDashlets" runat="server">
<asp:Label ID="lblDashlets" runat="server" Text="Dashlets:" />
<ex:RadioGridView ID="GridViewDashlets" runat="server" AutoGenerateColumns="false" IDFieldName="Name" OnRowCommand="GridViewDashlets_RowCommand">
<Columns>
<asp:TemplateField HeaderText="Dashlet name"><ItemTemplate><asp:LinkButton ID="LinkEditDashlet" runat="server" CommandName="EditDashlet" CommandArgument='<%# Eval("Name") %>' CausesValidation="false" Text='<%# Eval("Name") %>' /></ItemTemplate></asp:TemplateField>
</Columns>
</ex:RadioGridView>
<asp:Button ID="ButtonUp" runat="server" OnClick="ButtonUp_Click" CausesValidation="false" Text="Up" />
<asp:Button ID="ButtonDown" runat="server" OnClick="ButtonDown_Click" CausesValidation="false" Text="Down" />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressDashlets" runat="server" AssociatedUpdatePanelID="UpdatePanelDashlets"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderDashlets" runat="server" TargetControlID="UpdateProgressDashlets" />
<asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" CausesValidation="false" Text="Add dashlet" />
<asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" CausesValidation="false" Text="Edit dashlet" />
<asp:Button ID="ButtonDeleteDashlet" runat="server" OnClick="ButtonDeleteDashlet_Click" CausesValidation="false" Text="Delete dashlet" />
</td></tr>
</table>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonPreview" runat="server" OnClick="ButtonPreview_Click" CausesValidation="false" Text="Preview" />
<asp:Button ID="ButtonConfigureLP" runat="server" OnClick="ButtonConfigureLP_Click" CausesValidation="false" Text="Related LPs" />
<asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" CausesValidation="false" Text="Delete" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
<ajaxToolkit:ConfirmButtonExtender ID="ButtonDeleteConfirm" runat="server" TargetControlID="ButtonDelete" ConfirmText="Delete this dashboard?" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonDelete" PopupControlID="PanelConfirm" CancelControlID="ButtonConfirmCancel" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none">
<asp:Panel ID="PanelDrag" runat="server">Delete dashboard</asp:Panel>
<asp:Panel ID="PanelConfirmBody" runat="server">
<asp:Label ID="LabelConfirmDelete" runat="server" Text="Delete this dashboard?" />
<asp:Button ID="ButtonConfirmCancel" runat="server" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonDelete_Click" CausesValidation="false" Text="OK" />
</asp:Panel>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
