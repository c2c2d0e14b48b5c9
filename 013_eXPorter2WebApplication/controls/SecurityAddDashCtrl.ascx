<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SecurityAddDashCtrl" %>
<asp:UpdatePanel ID="UpdatePanelDep" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:Panel ID="PanelDependency" runat="server" Visible="false">
<asp:Image ID="ImageWarning" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Warning" />
<asp:Label ID="LabelDependency1" runat="server" Text="The {0} {1} is also given these LPs, which the dashboards use:" />
<asp:GridView ID="GridViewDep" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="LPName" HeaderText="LP" /></Columns></asp:GridView>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
