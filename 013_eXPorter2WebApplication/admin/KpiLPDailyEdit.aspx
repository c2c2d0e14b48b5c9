<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.KpiLPDailyEdit" MasterPageFile="~/eXPorter2Admin.Master" Title="KPI LPs" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitleNew" runat="server" Text="New daily KPI LP" /><asp:Label ID="lblTitleEdit" runat="server" Text="Daily KPI LP" /></h2>
<p><asp:Label ID="lbl1" runat="server" Text="Time" />
  <ex:bDropDownList ID="ddlHours" runat="server" /> : <ex:bDropDownList ID="ddlMin" runat="server" />
  <ex:bDropDownList ID="ddlAMPM" runat="server"><asp:ListItem Value="AM" Text="AM" /><asp:ListItem Value="PM" Text="PM" /></ex:bDropDownList></p>
<p><asp:Label ID="lbl2" runat="server" Text="Days" />
  <asp:CheckBox ID="chkMonday" runat="server" Text="Monday" /> <asp:CheckBox ID="chkTuesday" runat="server" Text="Tuesday" />
  <asp:CheckBox ID="chkWednesday" runat="server" Text="Wednesday" /> <asp:CheckBox ID="chkThursday" runat="server" Text="Thursday" />
  <asp:CheckBox ID="chkFriday" runat="server" Text="Friday" /> <asp:CheckBox ID="chkSaturday" runat="server" Text="Saturday" />
  <asp:CheckBox ID="chkSunday" runat="server" Text="Sunday" /></p>
<p><asp:CheckBox ID="chkIsDefault" runat="server" Text="Default KPI LP (EPs given this period join it)" /></p>
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" ForeColor="Red" /></asp:Panel>
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</asp:Content>
