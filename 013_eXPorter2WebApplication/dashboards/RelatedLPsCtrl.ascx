<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RelatedLPsCtrl" %>
<table id="TableMain" runat="server">
<tr><td><asp:Label ID="lblSubTitle" runat="server" Text="LPs run when the dashboard is refreshed, in this order" /></td></tr>
<tr><td>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="lblPrimarySchema" runat="server" Text="Dashboard:" /> <asp:Label ID="LabelDashboardName" runat="server" /><br />
<asp:Label ID="lblLPName" runat="server" Text="LP:" />
<ex:bDropDownList ID="ddlLPNames" runat="server" />
<asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" Text="Add" />
<ex:RadioGridView ID="GridViewLPs" runat="server" AutoGenerateColumns="false" IDFieldName="LPName">
<Columns>
<asp:BoundField DataField="LPName" HeaderText="LP" />
</Columns>
</ex:RadioGridView>
<asp:Button ID="ButtonUp" runat="server" OnClick="ButtonUp_Click" Text="Up" />
<asp:Button ID="ButtonDown" runat="server" OnClick="ButtonDown_Click" Text="Down" />
</asp:Panel>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonRemove" runat="server" OnClick="ButtonRemove_Click" Text="Remove" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
</td></tr>
</table>
