<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.KpiLPWeeklyEdit" MasterPageFile="~/eXPorter2Admin.Master" Title="KPI LPs" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitleNew" runat="server" Text="New weekly KPI LP" /><asp:Label ID="lblTitleEdit" runat="server" Text="Weekly KPI LP" /></h2>
<p><asp:Label ID="lbl1" runat="server" Text="Time" />
  <ex:bDropDownList ID="ddlHours" runat="server" /> : <ex:bDropDownList ID="ddlMin" runat="server" />
  <ex:bDropDownList ID="ddlAMPM" runat="server"><asp:ListItem Value="AM" Text="AM" /><asp:ListItem Value="PM" Text="PM" /></ex:bDropDownList></p>
<p><asp:Label ID="lbl2" runat="server" Text="Day" />
  <ex:bDropDownList ID="ddlDayOfWeek" runat="server">
    <asp:ListItem Value="1" Text="Monday" /><asp:ListItem Value="2" Text="Tuesday" /><asp:ListItem Value="3" Text="Wednesday" />
    <asp:ListItem Value="4" Text="Thursday" /><asp:ListItem Value="5" Text="Friday" /><asp:ListItem Value="6" Text="Saturday" />
    <asp:ListItem Value="0" Text="Sunday" /></ex:bDropDownList></p>
<p><asp:CheckBox ID="chkIsDefault" runat="server" Text="Default KPI LP (EPs given this period join it)" /></p>
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" ForeColor="Red" /></asp:Panel>
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</asp:Content>
