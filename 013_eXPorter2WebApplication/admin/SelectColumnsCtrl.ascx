<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SelectColumnsCtrl" %>
<%@ Register Src="~/controls/EditChkDataGrid.ascx" TagName="EditChkDataGrid" TagPrefix="uc" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<ex:eLabel ID="LabelTitle" runat="server" />
<uc:EditChkDataGrid ID="EditChkDataGrid1" runat="server" />
<asp:Button ID="ButtonSelectAll" runat="server" Text="Select all" CausesValidation="false" OnClick="ButtonSelectAll_Click" />
<asp:Button ID="ButtonDeselectAll" runat="server" Text="Deselect all" CausesValidation="false" OnClick="ButtonDeselectAll_Click" />
<asp:Button ID="ButtonCleanTable" runat="server" Text="Clean table" CausesValidation="false" OnClick="ButtonCleanTable_Click" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonDone" runat="server" Text="Done" CausesValidation="false" OnClick="ButtonDone_Click" />
<asp:Button ID="ButtonCancelList" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancelList_Click" />
<asp:Button ID="ButtonOk" runat="server" Text="OK" CausesValidation="false" OnClick="ButtonOk_Click" />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
