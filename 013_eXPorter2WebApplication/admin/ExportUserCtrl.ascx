<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportUserCtrl" %>
<asp:Label ID="LabelTitle" runat="server" Text="Export users and user groups" />
<asp:Label ID="lblhelpmessage" runat="server" Text="Tick the users and user groups to export, then give the folder and the name of the file." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:CheckBoxGridView ID="GridViewUsers" runat="server" AutoGenerateColumns="false" IDFieldName="UserName">
<Columns>
<ex:eBoundField DataField="UserName" HeaderText="User name" />
<ex:eBoundField DataField="FullName" HeaderText="Full name" />
<ex:eBoundField DataField="UsergroupName" HeaderText="User group" />
</Columns>
</ex:CheckBoxGridView>
</div>
<asp:Button ID="ButtonSelectAllUsers" runat="server" OnClick="ButtonSelectAllUsers_Click" Text="Select all users" />
<asp:Button ID="ButtonDeselectAllUsers" runat="server" OnClick="ButtonDeselectAllUsers_Click" Text="Deselect all users" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
<ex:CheckBoxGridView ID="GridViewUsergroups" runat="server" AutoGenerateColumns="false" IDFieldName="UsergroupName">
<Columns>
<ex:eBoundField DataField="UsergroupName" HeaderText="User group" />
</Columns>
</ex:CheckBoxGridView>
<asp:Button ID="ButtonSelectAllUsergroups" runat="server" OnClick="ButtonSelectAllUsergroups_Click" Text="Select all user groups" />
<asp:Button ID="ButtonDeselectAllUsergroups" runat="server" OnClick="ButtonDeselectAllUsergroups_Click" Text="Deselect all user groups" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress3" runat="server" AssociatedUpdatePanelID="UpdatePanel3"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender3" runat="server" TargetControlID="UpdateProgress3" />
<div>
<asp:Label ID="LabelDestinationFolder" runat="server" Text="Destination folder:" />
<ex:eTextBox ID="TextBoxDestFolder" runat="server" />
<asp:Button ID="ButtonBrowseFolder" runat="server" OnClick="ButtonBrowseFolder_Click" CausesValidation="false" Text="Browse..." />
</div>
<div>
<asp:Label ID="LabelWorkbookName" runat="server" Text="File name:" />
<ex:eTextBox ID="TextBoxFileName" runat="server" />
<asp:Button ID="ButtonBrowseFile" runat="server" OnClick="ButtonBrowseFile_Click" CausesValidation="false" Text="Browse..." />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorFileName" runat="server" ControlToValidate="TextBoxFileName" Display="None" ErrorMessage="Please provide the file name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFileName" runat="server" TargetControlID="RequiredFieldValidatorFileName" />
</div>
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" Text="Cancel" />
<asp:Button ID="ButtonNext" runat="server" OnClick="ButtonNext_Click" Text="Export" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel2"><ProgressTemplate>Exporting...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgress2" />
