<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuPreviewCtrl" %>
<asp:LinkButton ID="LinkButtonDesigner" runat="server" OnClick="LinkButtonDesigner_Click" Text="Designer" />
<asp:LinkButton ID="LinkButtonCriterias" runat="server" OnClick="LinkButtonCriterias_Click" Text="Criteria" />
<asp:LinkButton ID="LinkButtonVariables" runat="server" OnClick="LinkButtonVariables_Click" Text="Variables" />
<asp:LinkButton ID="LinkButtonCF" runat="server" OnClick="LinkButtonCF_Click" Text="Computed Fields" />
<asp:LinkButton ID="LinkSettings" runat="server" OnClick="LinkButtonSettings_Click" Text="Settings" />
<asp:LinkButton ID="LinkExport" runat="server" OnClick="LinkExport_Click" Text="Export" />
