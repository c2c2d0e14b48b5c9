<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryTableCtrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Label ID="lblSelectDSN" runat="server" Text="Dictionaries" />
<ex:RadioGridView ID="GridViewDictionaries" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="20">
<Columns>
<asp:BoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" />
<asp:BoundField DataField="DSN" HeaderText="DSN" SortExpression="DSN" />
<asp:BoundField DataField="DatabaseType" HeaderText="Database type" SortExpression="DatabaseType" />
<asp:BoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" />
<asp:BoundField DataField="CreatorName" HeaderText="Created by" SortExpression="CreatorName" />
<asp:BoundField DataField="DateCreated" HeaderText="Created" SortExpression="DateCreated" />
<asp:BoundField DataField="DateModified" HeaderText="Modified" SortExpression="DateModified" />
</Columns>
</ex:RadioGridView>
<asp:Label ID="lblTotalDict" runat="server" Text="Dictionaries:" />
<asp:Label ID="LabelDictCount" runat="server" />
<asp:Panel ID="PanelConfirmDelete" runat="server" Visible="false">
<asp:Label ID="LabelConfirmDelete" runat="server" />
<asp:HiddenField ID="HiddenFieldDictNameToDelete" runat="server" />
<asp:Button ID="ButtonDeleteYes" runat="server" Text="Yes" OnClick="ButtonDeleteYes_Click" />
<asp:Button ID="ButtonDeleteNo" runat="server" Text="No" OnClick="ButtonDeleteNo_Click" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonCreateNew" runat="server" Text="Create new" OnClick="ButtonCreateNew_Click" />
<asp:Button ID="ButtonNewBasedOn" runat="server" Text="New based on" OnClick="ButtonNewBasedOn_Click" />
<asp:Button ID="ButtonUpdate" runat="server" Text="Update" OnClick="ButtonUpdate_Click" />
<asp:Button ID="ButtonDelete" runat="server" Text="Delete" OnClick="ButtonDelete_Click" />
<ajaxToolkit:ConfirmButtonExtender ID="ButtonDeleteConfirm" runat="server" TargetControlID="ButtonDelete" ConfirmText="Delete the selected dictionary?" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonConfirmOK" PopupControlID="PanelConfirm" CancelControlID="ButtonConfirmCancel" />
<asp:Panel ID="PanelConfirm" runat="server" style="display:none">
<asp:Panel ID="PanelDrag" runat="server">Delete</asp:Panel>
<asp:Panel ID="PanelConfirmBody" runat="server">Delete the selected dictionary?</asp:Panel>
<asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" />
<asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" />
</asp:Panel>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
