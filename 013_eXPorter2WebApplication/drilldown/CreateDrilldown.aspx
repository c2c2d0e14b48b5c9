<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.CreateDrilldown" MasterPageFile="~/eXPorter2Drilldown.master" Title="Create drilldown" %>
<%@ Register Src="~/drilldown/DrilldownEditTitle.ascx" TagName="DrilldownEditTitle" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/EPGrid.ascx" TagName="EPGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DrilldownEditTitle ID="DrilldownEditTitle1" runat="server" />
<p>Choose the report the drilldown is made over.</p>
<uc:EPGrid ID="EPGrid1" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
</asp:Content>
