<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashletDetailsCtrl" %>
<%@ Register Src="~/controls/DashletLevel.ascx" TagName="DashletLevel" TagPrefix="uc" %>
<table id="TableMain" runat="server">
<tr><td><asp:Label ID="lblSubTitle" runat="server" Text="Dashlet details" /></td></tr>
<tr><td>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Panel ID="PanelDashletDetails" runat="server">
<asp:Label ID="lblDashboardName" runat="server" Text="Dashboard:" /> <asp:Label ID="LabelDashboardName" runat="server" /><br />
<asp:Label ID="lblDBViewName" runat="server" Text="Dashlet name:" />
<ex:eTextBox ID="TextBoxName" runat="server" MaxLength="200" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorName" runat="server" ControlToValidate="TextBoxName" Display="Dynamic" ErrorMessage="Enter the dashlet name." Text="Enter the dashlet name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderName" runat="server" TargetControlID="RequiredFieldValidatorName" />
<asp:CustomValidator ID="CustomValidatorName" runat="server" ControlToValidate="TextBoxName" Display="Dynamic" OnServerValidate="CustomValidatorName_ServerValidate" ErrorMessage="The dashboard already has a dashlet with this name." Text="The dashboard already has a dashlet with this name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderName3" runat="server" TargetControlID="CustomValidatorName" /><br />
<asp:Label ID="lblDashletSummary" runat="server" Text="Summary:" />
<asp:TextBox ID="TextBoxSummary" runat="server" TextMode="MultiLine" /><br />
<asp:Label ID="lblImageFilePath" runat="server" Text="Image file:" />
<asp:TextBox ID="TextBoxImageFilePath" runat="server" />
<asp:Button ID="ButtonBrowseImage" runat="server" OnClick="ButtonBrowseImage_Click" CausesValidation="false" Text="Browse" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorImagePath" runat="server" ControlToValidate="TextBoxImageFilePath" Display="Dynamic" ErrorMessage="Enter the image file of the dashlet." Text="Enter the image file of the dashlet." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderImagePath" runat="server" TargetControlID="RequiredFieldValidatorImagePath" /><br />
<asp:Label ID="lblDrilldownFilePaths" runat="server" Text="Files shown when the dashlet is opened, level by level (an image or HTML file is shown; any other file is downloaded and ends the levels):" />
<asp:Repeater ID="RepeaterDashletLevels" runat="server">
<ItemTemplate>
<uc:DashletLevel ID="DashletLevel1" runat="server" />
</ItemTemplate>
</asp:Repeater>
<asp:Button ID="ButtonAddLevel" runat="server" OnClick="ButtonAddLevel_Click" CausesValidation="false" Text="Add level" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgress1" />
</td></tr>
<tr><td><asp:Label ID="lblDashletNote" runat="server" Text="Paths start with / and your user name, e.g. /UserName/folder/file.png." /></td></tr>
</table>
