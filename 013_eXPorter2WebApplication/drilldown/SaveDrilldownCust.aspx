<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.SaveDrilldownCust" MasterPageFile="~/eXPorter2Drilldown.master" Title="Save customisation" %>
<%@ Register Src="~/drilldown/DrilldownEditTitle.ascx" TagName="DrilldownEditTitle" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DrilldownEditTitle ID="DrilldownEditTitle1" runat="server" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><b><asp:Label ID="lblError" runat="server" /></b></asp:Panel>
<p><asp:Label ID="lblTheme" runat="server" Text="Theme" /> <asp:DropDownList ID="ddlTheme" runat="server"><asp:ListItem Value="0" Text="Default" /><asp:ListItem Value="1" Text="Grid" /><asp:ListItem Value="2" Text="Gray" /><asp:ListItem Value="3" Text="Dark blue" /><asp:ListItem Value="4" Text="Dark green" /></asp:DropDownList></p>
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnRemoveCust" runat="server" Text="Remove customisation" OnClick="btnRemoveCust_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</asp:Content>
