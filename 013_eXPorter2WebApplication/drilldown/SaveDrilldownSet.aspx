<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.SaveDrilldownSet" MasterPageFile="~/eXPorter2Drilldown.master" Title="Save drilldown set" %>
<%@ Register Src="~/drilldown/EditDrilldown.ascx" TagName="DrilldownSetEditTitle" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DrilldownSetEditTitle ID="DrilldownSetEditTitle1" runat="server" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><b><asp:Label ID="lblError" runat="server" /></b></asp:Panel>
<p><asp:Label ID="lblName" runat="server" Text="Name" /> <asp:TextBox ID="txtName" runat="server" /></p>
<p><asp:Label ID="lblSummary" runat="server" Text="Summary" /> <asp:TextBox ID="txtSummary" runat="server" TextMode="MultiLine" /></p>
<p><asp:Label ID="lblTheme" runat="server" Text="Theme" /> <asp:DropDownList ID="ddlTheme" runat="server"><asp:ListItem Value="0" Text="Default" /><asp:ListItem Value="1" Text="Grid" /><asp:ListItem Value="2" Text="Gray" /><asp:ListItem Value="3" Text="Dark blue" /><asp:ListItem Value="4" Text="Dark green" /></asp:DropDownList></p>
<p><asp:CheckBox ID="chkResetCust" runat="server" Text="Reset my customisation of this drilldown set" /><br />
<asp:CheckBox ID="chkAllowModify" runat="server" Text="Other designers may modify it" /></p>
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</asp:Content>
