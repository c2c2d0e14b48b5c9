<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.RuntimeVariableList" %>
<%@ Register Src="~/controls/RuntimeVariableValueList.ascx" TagName="RuntimeVariableValueList" TagPrefix="uc" %>
<asp:Button ID="ButtonOKTop" runat="server" Text="OK" OnClick="ButtonOK_Click" />
<asp:Button ID="ButtonCancelTop" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonClearTop" runat="server" Text="Clear" Visible="false" />
<asp:Button ID="ButtonProposeCopyRulesTop" runat="server" Text="Propose copy rules" Visible="false" />
<asp:CheckBox ID="chkHideBlocked" runat="server" Text="Hide blocked variables" Visible="false" />
<table><tr><td id="TDValues" runat="server">
  <asp:Label ID="LabelNoVars" runat="server" Visible="false" Text="There are no runtime variables." />
  <asp:Repeater ID="RepeaterRuntimeVariableLists" runat="server" OnItemCreated="RepeaterRuntimeVariableLists_ItemCreated">
    <ItemTemplate>
      <uc:RuntimeVariableValueList ID="RuntimeVariableValueList1" runat="server" />
    </ItemTemplate>
  </asp:Repeater>
</td></tr></table>
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonClear" runat="server" Text="Clear" Visible="false" />
<asp:Button ID="ButtonProposeCopyRules" runat="server" Text="Propose copy rules" Visible="false" />
