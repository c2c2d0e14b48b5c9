<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.KpiLPMonthlyEdit" MasterPageFile="~/eXPorter2Admin.Master" Title="KPI LPs" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitleNew" runat="server" Text="New monthly KPI LP" /><asp:Label ID="lblTitleEdit" runat="server" Text="Monthly KPI LP" /></h2>
<p><asp:Label ID="lbl1" runat="server" Text="Time" />
  <ex:bDropDownList ID="ddlHours" runat="server" /> : <ex:bDropDownList ID="ddlMin" runat="server" />
  <ex:bDropDownList ID="ddlAMPM" runat="server"><asp:ListItem Value="AM" Text="AM" /><asp:ListItem Value="PM" Text="PM" /></ex:bDropDownList></p>
<p><asp:Label ID="lbl2" runat="server" Text="Day of month" />
  <ex:bDropDownList ID="ddlDayOfMonth" runat="server"><asp:ListItem Value="1" Text="1" /><asp:ListItem Value="2" Text="2" /><asp:ListItem Value="3" Text="3" /><asp:ListItem Value="4" Text="4" /><asp:ListItem Value="5" Text="5" /><asp:ListItem Value="6" Text="6" /><asp:ListItem Value="7" Text="7" /><asp:ListItem Value="8" Text="8" /><asp:ListItem Value="9" Text="9" /><asp:ListItem Value="10" Text="10" /><asp:ListItem Value="11" Text="11" /><asp:ListItem Value="12" Text="12" /><asp:ListItem Value="13" Text="13" /><asp:ListItem Value="14" Text="14" /><asp:ListItem Value="15" Text="15" /><asp:ListItem Value="16" Text="16" /><asp:ListItem Value="17" Text="17" /><asp:ListItem Value="18" Text="18" /><asp:ListItem Value="19" Text="19" /><asp:ListItem Value="20" Text="20" /><asp:ListItem Value="21" Text="21" /><asp:ListItem Value="22" Text="22" /><asp:ListItem Value="23" Text="23" /><asp:ListItem Value="24" Text="24" /><asp:ListItem Value="25" Text="25" /><asp:ListItem Value="26" Text="26" /><asp:ListItem Value="27" Text="27" /><asp:ListItem Value="28" Text="28" /><asp:ListItem Value="29" Text="29" /><asp:ListItem Value="30" Text="30" /><asp:ListItem Value="31" Text="31" /></ex:bDropDownList></p>
<p><asp:CheckBox ID="chkIsDefault" runat="server" Text="Default KPI LP (EPs given this period join it)" /></p>
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" ForeColor="Red" /></asp:Panel>
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</asp:Content>
