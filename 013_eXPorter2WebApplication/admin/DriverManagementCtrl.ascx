<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DriverManagementCtrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Database drivers available to dictionaries" />
<ex:ArrowGridView ID="GridViewDrivers" runat="server" AutoGenerateColumns="false" AllowSorting="true">
<Columns>
<asp:BoundField DataField="DriverName" HeaderText="Driver" SortExpression="DriverName" />
<asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" />
</Columns>
</ex:ArrowGridView>
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
