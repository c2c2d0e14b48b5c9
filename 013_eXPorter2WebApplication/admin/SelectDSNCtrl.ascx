<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SelectDSNCtrl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<asp:Label ID="lblSelectDSN" runat="server" Text="Select the data source (System DSN) of the dictionary" />
<ex:RadioGridView ID="GridViewDSN" runat="server" AutoGenerateColumns="false" AllowSorting="true" IDFieldName="Name">
<Columns>
<asp:BoundField DataField="Name" HeaderText="DSN" SortExpression="Name" />
<asp:BoundField DataField="Driver" HeaderText="ODBC driver" SortExpression="Driver" />
<asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" />
</Columns>
</ex:RadioGridView>
<asp:Label ID="lblTotalDSNs" runat="server" Text="DSNs:" />
<asp:Label ID="LabelDSNCount" runat="server" />
<asp:Label ID="lblNote" runat="server" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonNext" runat="server" Text="Next" OnClick="ButtonNext_Click" />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
