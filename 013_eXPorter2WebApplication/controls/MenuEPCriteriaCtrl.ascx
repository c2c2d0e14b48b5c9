<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuEPCriteriaCtrl" %>
<asp:LinkButton ID="LinkButtonVariables" runat="server" OnClick="LinkButtonVariables_Click" Text="Variables" />
<asp:LinkButton ID="LinkButtonCF" runat="server" OnClick="LinkButtonCF_Click" Text="Computed Fields" />
