<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.PropertiesKpi" MasterPageFile="~/eXPorter2Scorecard.master" Title="KPI properties" %>
<%@ Register Src="~/scorecards/RuntimePropsKpiCtrl.ascx" TagName="KpiRelationsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="KPI" /> <asp:Label ID="lblName" runat="server" /></h2>
<table>
<tr><td><asp:Label ID="Label1" runat="server" Text="Period of Time" /></td><td><asp:Label ID="lblProperPot" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="Aggregation Function" /></td><td><asp:Label ID="lblAggrFun" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label5" runat="server" Text="Unit of Measure" /></td><td><asp:Label ID="lblUnitOfMeasure" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label8" runat="server" Text="Target Score" /></td><td><asp:Label ID="lblTargetScore" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label11" runat="server" Text="Decimal Places" /></td><td><asp:Label ID="lblDecimalPlaces" runat="server" /></td></tr>
</table>
<h4>Thresholds for changes</h4>
<table><tr>
<td id="tdChangeColor1" runat="server">&nbsp;&nbsp;&nbsp;</td><td><asp:Label ID="lblChangeValue12" runat="server" /></td>
<td id="tdChangeColor2" runat="server">&nbsp;&nbsp;&nbsp;</td><td><asp:Label ID="lblChangeValue23" runat="server" /></td>
<td id="tdChangeColor3" runat="server">&nbsp;&nbsp;&nbsp;</td><td><asp:Label ID="lblChangeValue34" runat="server" /></td>
<td id="tdChangeColor4" runat="server">&nbsp;&nbsp;&nbsp;</td><td><asp:Label ID="lblChangeValue45" runat="server" /></td>
<td id="tdChangeColor5" runat="server">&nbsp;&nbsp;&nbsp;</td>
</tr></table>
<h4>Thresholds for differences</h4>
<table><tr>
<td id="tdDiffColor1" runat="server">&nbsp;&nbsp;&nbsp;</td><td><asp:Label ID="lblDiffValue12" runat="server" /></td>
<td id="tdDiffColor2" runat="server">&nbsp;&nbsp;&nbsp;</td><td><asp:Label ID="lblDiffValue23" runat="server" /></td>
<td id="tdDiffColor3" runat="server">&nbsp;&nbsp;&nbsp;</td><td><asp:Label ID="lblDiffValue34" runat="server" /></td>
<td id="tdDiffColor4" runat="server">&nbsp;&nbsp;&nbsp;</td><td><asp:Label ID="lblDiffValue45" runat="server" /></td>
<td id="tdDiffColor5" runat="server">&nbsp;&nbsp;&nbsp;</td>
</tr></table>
<h4>Related KPIs</h4>
<uc:KpiRelationsCtrl ID="KpiRelationsCtrl1" runat="server" />
</asp:Content>
