<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipEPCtrl" %>
<%@ Register Src="~/controls/OwnershipAddEPCtrl.ascx" TagName="OwnershipAddEPCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/OwnershipRemoveEPCtrl.ascx" TagName="OwnershipRemoveEPCtrl" TagPrefix="uc" %>
<asp:Label ID="lblManageEPOwner" runat="server" Text="Choose the new owner of each EP (EP designers), then press OK." />
Search: EP <asp:TextBox ID="txtEPName" runat="server" /> Creator <asp:TextBox ID="txtCreator" runat="server" /> Owner <asp:TextBox ID="txtOwner" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<input type="button" id="SearchTrigger" runat="server" value="Search" onserverclick="SearchTrigger_Click" />
<div id="Div_ajax" runat="server">
<ex:ArrowGridView ID="GridViewEPs" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15" OnRowDataBound="GridViewEPs_RowDataBound">
<Columns>
<ex:eBoundField DataField="EPName" HeaderText="EP" SortExpression="EPName" />
<ex:eBoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" />
<ex:eBoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" />
<asp:TemplateField HeaderText="New owner"><ItemTemplate> <asp:DropDownList ID="ddlOwner" runat="server" /></ItemTemplate></asp:TemplateField>
<ex:eBoundField DataField="CreatorName" HeaderText="Creator" SortExpression="CreatorName" />
</Columns>
</ex:ArrowGridView>
<asp:Label ID="LabelEmpty" runat="server" Text="There are no EPs." />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
<asp:Button ID="ButtonInvisible" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonInvisible" PopupControlID="PanelConfirm" OkControlID="ButtonConfirmOK" CancelControlID="ButtonConfirmCancel" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none">
<asp:Label ID="LabelConfirmHead" runat="server" Text="Confirm the change of owners:" />
<asp:UpdatePanel ID="UpdatePanelConfirm" runat="server"><ContentTemplate>
<input type="button" id="ButtonConfirmTrigger" runat="server" style="display:none" onserverclick="ButtonConfirmTrigger_Click" />
<asp:Repeater ID="RepeaterAdd" runat="server"><ItemTemplate><uc:OwnershipAddEPCtrl ID="OwnershipAddEPCtrl1" runat="server" /></ItemTemplate></asp:Repeater>
<asp:Repeater ID="RepeaterRemove" runat="server"><ItemTemplate><uc:OwnershipRemoveEPCtrl ID="OwnershipRemoveEPCtrl1" runat="server" /></ItemTemplate></asp:Repeater>
</ContentTemplate></asp:UpdatePanel>
<asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" />
<asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" />
</asp:Panel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
