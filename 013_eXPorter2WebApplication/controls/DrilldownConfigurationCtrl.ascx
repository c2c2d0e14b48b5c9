<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.DrilldownConfigurationCtrl" %>
<%@ Register Src="~/controls/SafePassword.ascx" TagName="SafePassword" TagPrefix="uc" %>
<table id="TableMain" runat="server">
<tr><td colspan="2"><asp:Label ID="Label11" runat="server" Text="Where the drilldown data is kept" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkUseOwnDB" runat="server" Text="Use the {0} database" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="SQL Server" /></td>
<td><asp:RadioButton ID="rbSelect" runat="server" GroupName="server" Text="Select" /> <ex:eDropDownList ID="ddlServer" runat="server" onchange="document.getElementById(dd_hfServer).value = this.value;" />
<asp:ImageButton ID="ImgButtonRefreshServers" runat="server" AlternateText="Refresh" /><asp:Image ID="imgWaitServers" runat="server" Visible="false" /><br />
<asp:RadioButton ID="rbSpecify" runat="server" GroupName="server" Text="Specify" Checked="true" /> <ex:eTextBox ID="txtSpecify" runat="server" /></td></tr>
<tr><td><asp:Label ID="sqllblSecurity" runat="server" Text="Security" /></td><td><asp:CheckBox ID="chkNTAuth" runat="server" Text="Windows authentication" /></td></tr>
<tr><td><asp:Label ID="sqllblUserID" runat="server" Text="User ID" /></td><td><ex:eTextBox ID="txtUserID" runat="server" /></td></tr>
<tr><td><asp:Label ID="sqllblPassword" runat="server" Text="Password" /></td><td><uc:SafePassword ID="SafePassword1" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDatabase" runat="server" Text="Database" /></td><td>
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<asp:Panel ID="pnlDatabases" runat="server"><ex:eDropDownList ID="ddlDatabases" runat="server" EmptyItemText="(select)" EmptyItemValue="" />
<asp:Button ID="btnFetchDatabases" runat="server" Text="Fetch databases" OnClick="btnFetchDatabases_Click" />
<asp:Label ID="lblErrorDatabases" runat="server" /></asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel2"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgress2" />
</td></tr>
</table>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Label ID="lblError" runat="server" /> <asp:Label ID="lblMessage" runat="server" /><br />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnRecreateDemoData" runat="server" Text="Recreate demo data" OnClick="btnRecreateDemoData_Click" />
<asp:Button ID="btnValidate" runat="server" Text="Validate" OnClick="btnValidate_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:HiddenField ID="hfSelectedServer" runat="server" />
<script type="text/javascript">var dd_hfServer = '<%= hfSelectedServer.ClientID %>';</script>
