<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrillPathLevelInitCtrl" %>
<span class="js_init" style="display:none"><asp:Label ID="lblSrcChart" runat="server" CssClass="js_src" /> <asp:Label ID="lblDestChart" runat="server" CssClass="js_dest" /></span>
<span class="js_init" style="display:none"><asp:Label ID="lblSrcRotation" runat="server" CssClass="js_src" /> <asp:Label ID="lblDestRotation" runat="server" CssClass="js_dest" /></span>
<span class="js_init" style="display:none"><asp:Label ID="lblSrcLegend" runat="server" CssClass="js_src" /> <asp:Label ID="lblDestLegend" runat="server" CssClass="js_dest" /></span>
<span class="js_init" style="display:none"><asp:Label ID="lblSrcDataLabels" runat="server" CssClass="js_src" /> <asp:Label ID="lblDestDataLabels" runat="server" CssClass="js_dest" /></span>
