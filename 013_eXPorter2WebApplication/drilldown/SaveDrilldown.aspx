<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.SaveDrilldown" MasterPageFile="~/eXPorter2Drilldown.master" Title="Save drilldown" %>
<%@ Register Src="~/drilldown/DrilldownEditTitle.ascx" TagName="DrilldownEditTitle" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DrilldownEditTitle ID="DrilldownEditTitle1" runat="server" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><b><asp:Label ID="lblError" runat="server" /></b></asp:Panel>
<p><asp:Label ID="lblName" runat="server" Text="Name" /> <asp:TextBox ID="txtName" runat="server" /></p>
<p><asp:Label ID="lblSummary" runat="server" Text="Summary" /> <asp:TextBox ID="txtSummary" runat="server" TextMode="MultiLine" /></p>
<p><asp:Label ID="lblTheme" runat="server" Text="Theme" /> <asp:DropDownList ID="ddlTheme" runat="server"><asp:ListItem Value="0" Text="Default" /><asp:ListItem Value="1" Text="Grid" /><asp:ListItem Value="2" Text="Gray" /><asp:ListItem Value="3" Text="Dark blue" /><asp:ListItem Value="4" Text="Dark green" /></asp:DropDownList></p>
<p><asp:RadioButton ID="rbNoSet" runat="server" GroupName="set" Text="Do not put it in a drilldown set" /><br />
<asp:RadioButton ID="rbNewSet" runat="server" GroupName="set" Text="Create a drilldown set of it" /><br />
<asp:RadioButton ID="rbAddToSet" runat="server" GroupName="set" Text="Add it to the drilldown set" /> <asp:DropDownList ID="ddlAddToSet" runat="server" /></p>
<p><asp:CheckBox ID="chkResetCust" runat="server" Text="Reset my customisation of this drilldown" /><br />
<asp:CheckBox ID="chkAllowModify" runat="server" Text="Other designers may modify it" /></p>
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</asp:Content>
