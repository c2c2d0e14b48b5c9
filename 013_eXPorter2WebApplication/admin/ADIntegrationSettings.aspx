<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ADIntegrationSettings" MasterPageFile="~/eXPorter2Admin.Master" Title="Active Directory integration" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:UpdatePanel ID="UpdatePanelContent" runat="server"><ContentTemplate>
<asp:Label ID="LblAdIntegrationSettings" runat="server" Text="Active Directory integration settings" />
<ajaxToolkit:TabContainer ID="TabContainerADSettings" runat="server">
  <ajaxToolkit:TabPanel ID="TabDefault" runat="server" HeaderText="Default user roles"><ContentTemplate>
    <asp:Label ID="LblDefaultUserRoles" runat="server" Text="Roles given to users added from Active Directory:" />
    <asp:CheckBox ID="CBRoleAdministrator" runat="server" Text="Administrator" />
    <asp:CheckBox ID="CBRoleDashDesigner" runat="server" Text="Dashboard designer" />
    <asp:CheckBox ID="CBRoleDashUser" runat="server" Text="Dashboard user" />
    <asp:CheckBox ID="CBRoleDesigner" runat="server" Text="Designer" />
    <asp:CheckBox ID="CBRoleNonDesigner" runat="server" Text="User" />
    <asp:CheckBox ID="CBRoleDrillDesigner" runat="server" Text="Drilldown designer" />
    <asp:CheckBox ID="CBRoleDrillUser" runat="server" Text="Drilldown user" />
    <asp:CheckBox ID="CBRoleKpiDesigner" runat="server" Text="Scorecard designer" />
    <asp:CheckBox ID="CBRoleKpiUser" runat="server" Text="Scorecard user" />
    <asp:Label ID="LblUpdateDefaultUserRolesMsg" runat="server" />
    <asp:Button ID="BtnSaveDefaultRoles" runat="server" Text="Save default roles" OnClick="BtnSaveDefaultRoles_Click" />
  </ContentTemplate></ajaxToolkit:TabPanel>
  <ajaxToolkit:TabPanel ID="TabSynchronization" runat="server" HeaderText="Synchronization"><ContentTemplate>
    <asp:Label ID="LblConfigurationMode" runat="server" Text="Configuration mode:" />
    <asp:RadioButtonList ID="RblSynchronizationMode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RblSynchronizationMode_SelectedIndexChanged" />
    <asp:RadioButtonList ID="RblMixedSynchronization" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RblMixedSynchronization_SelectedIndexChanged" />
    <asp:Label ID="LblADPath" runat="server" Text="LDAP path:" />
    <asp:TextBox ID="TbADPath" runat="server" Enabled="false" />
    <asp:Label ID="LblUpdateSynchronizationMode" runat="server" />
    <asp:Button ID="BtnSaveSynchronizationMode" runat="server" Text="Save" OnClick="BtnSaveSynchronizationMode_Click" />
    <asp:Button ID="BtnSynchronize" runat="server" Text="Synchronize" OnClick="BtnSynchronize_Click" />
  </ContentTemplate></ajaxToolkit:TabPanel>
</ajaxToolkit:TabContainer>
<asp:Button ID="BtnCancel" runat="server" Text="Cancel" OnClick="BtnCancel_Click" />
</ContentTemplate></asp:UpdatePanel>
</asp:Content>
