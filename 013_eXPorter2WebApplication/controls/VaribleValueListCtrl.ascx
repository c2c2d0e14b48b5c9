<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.VariableValueList" %>
<%@ Register Src="~/controls/VariableValue.ascx" TagName="VariableValue" TagPrefix="uc" %>
<asp:Label ID="lblTitle" runat="server" Text="Enter the values of the report's runtime variables" />
<table>
  <tr id="TRSaveEP1" runat="server"><td><asp:Label ID="Label1" runat="server" Text="The EP is used by these LPs:" /> <asp:Label ID="LabelLPs" runat="server" /></td></tr>
  <tr id="TRSaveEP2" runat="server"><td><asp:Label ID="Label2" runat="server" Text="Give the values their runtime variables need:" /></td></tr>
</table>
<asp:Repeater ID="RepeaterRuntimeVariables" runat="server">
  <ItemTemplate>
    <uc:VariableValue ID="VariableValue1" runat="server" />
  </ItemTemplate>
</asp:Repeater>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonSubmit" runat="server" Text="OK" ValidationGroup="EXP_ValidationGroupVariableValues" OnClick="ButtonSubmit_Click" />
