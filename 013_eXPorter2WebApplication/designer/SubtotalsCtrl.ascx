<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SubtotalsCtrl" %>
<asp:HiddenField ID="HiddenFieldFun" runat="server" />
<asp:HiddenField ID="HiddenFieldGroup" runat="server" />
<asp:Label ID="lblTitle" runat="server" Text="Subtotals" />
<table>
  <tr>
    <td>
      <asp:Panel ID="pnlFunCol" runat="server">
        <asp:Label ID="lblAggr" runat="server" Text="Columns to total" />
        <asp:Label ID="lblAgg" runat="server" Text="Tick a column and choose its function." />
        <ex:bListBox ID="ListBoxFun" runat="server" Rows="10" SelectionMode="Multiple" />
        <asp:CustomValidator ID="CustomValidatorFun" runat="server" ClientValidationFunction="exp_subtotalsManager.Validate" ErrorMessage="Group by at least one column to total the others." Display="None" />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFun" runat="server" TargetControlID="CustomValidatorFun" />
        <input type="button" id="btnRemoveFun" runat="server" onclick="exp_subtotalsManager.RemoveFun();" />
        <input type="button" id="btnFun" runat="server" onclick="exp_subtotalsManager.Fun();" />
        <asp:DropDownList ID="ddlSubtotalFun" runat="server" />
      </asp:Panel>
    </td>
    <td>
      <asp:Panel ID="pnlGroupByCol" runat="server">
        <asp:Label ID="lblGroupby" runat="server" Text="Subtotal at each change in" />
        <asp:Label ID="lblGroup" runat="server" Text="Tick the columns in the order of the breaks." />
        <ex:bListBox ID="ListBoxGroup" runat="server" Rows="10" SelectionMode="Multiple" />
        <asp:CustomValidator ID="CustomValidatorGroup" runat="server" ErrorMessage="Choose a column." Display="None" />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderGroup" runat="server" TargetControlID="CustomValidatorGroup" />
        <input type="button" id="btnRemoveGroup" runat="server" onclick="exp_subtotalsManager.RemoveGroup();" />
        <input type="button" id="btnGroup" runat="server" onclick="exp_subtotalsManager.Group();" />
      </asp:Panel>
    </td>
  </tr>
</table>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<input type="button" id="btnRemoveSubtotal" runat="server" onclick="exp_subtotalsManager.RemoveAll();" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
