<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.DetailsKPI" MasterPageFile="~/eXPorter2Scorecard.master" Title="KPI details" %>
<%@ Register Src="~/controls/GoBackCtrl.ascx" TagName="GoBackCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:GoBackCtrl ID="GoBackCtrl1" runat="server" />
<h2><asp:Label ID="lblTitle" runat="server" Text="KPI" /> <asp:Label ID="lblName" runat="server" /></h2>
<table>
<tr><td>Execution Date</td><td><asp:Label ID="lblExecutionDate" runat="server" /></td></tr>
<tr><td>Aggregation Function</td><td><asp:Label ID="lblAggrFunc" runat="server" /></td></tr>
<tr><td>Score</td><td><asp:Label ID="lblAggrValue" runat="server" /></td></tr>
<tr><td>Target</td><td><asp:Label ID="lblTargetValue" runat="server" /></td></tr>
<tr><td>Difference</td><td><asp:Label ID="lblDiffValue" runat="server" /></td></tr>
<tr><td>Change</td><td><asp:Label ID="lblChangeValue" runat="server" /></td></tr>
<tr><td>Source</td><td><asp:Label ID="lblSource" runat="server" /> (<asp:HyperLink ID="lnkDetailsData" runat="server" Text="data" />)</td></tr>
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
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
</asp:Content>
