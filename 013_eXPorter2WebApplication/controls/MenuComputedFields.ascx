<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuComputedFieldsCtrl" %>
<asp:LinkButton ID="LinkButtonDesigner" runat="server" OnClick="LinkButtonDesigner_Click" Text="EP Designer" />
<asp:LinkButton ID="LinkButtonCriterias" runat="server" OnClick="LinkButtonCriterias_Click" Text="Criteria" />
