<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuComputedFieldsCtrl" %>
<asp:LinkButton ID="LinkButtonDesigner" runat="server" CausesValidation="false" OnClick="LinkButtonDesigner_Click" Text="Designer" />
<asp:LinkButton ID="LinkButtonCriterias" runat="server" CausesValidation="false" OnClick="LinkButtonCriterias_Click" Text="Criteria" />
