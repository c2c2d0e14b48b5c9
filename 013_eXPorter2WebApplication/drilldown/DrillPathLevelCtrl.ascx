<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrillPathLevelCtrl" %>
<asp:Panel ID="pnlItem" runat="server" CssClass="js_level">
<b>Level <asp:Label ID="lblLevelIndex" runat="server" CssClass="js_levelIndex" />: <asp:Label ID="lblName" runat="server" /></b><br />
Title <asp:TextBox ID="txtName" runat="server" CssClass="js_title" />
X axis title <asp:Label ID="lblXTitle" runat="server" Visible="false" /><asp:TextBox ID="txtXTitle" runat="server" CssClass="js_xTitle" />
Y axis title <asp:Label ID="lblYTitle" runat="server" Visible="false" /><asp:TextBox ID="txtYTitle" runat="server" CssClass="js_yTitle" /><br />
Chart type <select class="js_chartType"><option value="1">Area</option><option value="2">Area spline</option><option value="3">Bar</option><option value="4">Column</option><option value="5">Line</option><option value="6">Donut</option><option value="7">Scatter</option><option value="8">Spline</option><option value="9">Pie</option></select>
Labels <select class="js_rotation"><option value="0">Horizontal</option><option value="45">Rotated -45&deg;</option></select>
<label><input type="checkbox" class="js_legend" /> Legend</label>
<label><input type="checkbox" class="js_dataLabels" /> Data labels</label>
<a href="#" onclick="return dd_preview(this);">Preview</a>
</asp:Panel>
