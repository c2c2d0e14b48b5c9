<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrillPathLevelsCtrl" %>
<%@ Register Src="~/drilldown/DrilldownEditTitle.ascx" TagName="DrilldownEditTitle" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/DrillPathLevelCtrl.ascx" TagName="DrillPathLevelCtrl" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/DrillPathLevelInitCtrl.ascx" TagName="DrillPathLevelInitCtrl" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/DrillPathValueColumnCtrl.ascx" TagName="DrillPathValueColumnCtrl" TagPrefix="uc" %>
<uc:DrilldownEditTitle ID="DrilldownEditTitle1" runat="server" />
<asp:Repeater ID="repeaterInitValues" runat="server"><ItemTemplate><uc:DrillPathLevelInitCtrl ID="init" runat="server" /></ItemTemplate></asp:Repeater>
<h3>Levels</h3>
<asp:Repeater ID="repeaterLevels" runat="server"><ItemTemplate><uc:DrillPathLevelCtrl ID="level" runat="server" /></ItemTemplate></asp:Repeater>
<h3>Value columns</h3>
<asp:CheckBox ID="chkSetColors" runat="server" CssClass="js_setColors" Text="Set the colours of the value columns" />
<asp:Repeater ID="repeaterValueColumns" runat="server"><ItemTemplate><div><uc:DrillPathValueColumnCtrl ID="valueColumn" runat="server" /></div></ItemTemplate></asp:Repeater>
<p><asp:Label ID="lblRound" runat="server" Text="Round numbers to" />
<asp:DropDownList ID="ddlRoundNumbers" runat="server" CssClass="js_decPlaces">
<asp:ListItem Value="-1" Text="no rounding" /><asp:ListItem Value="0" Text="0 decimals" /><asp:ListItem Value="1" Text="1 decimal" /><asp:ListItem Value="2" Text="2 decimals" /><asp:ListItem Value="3" Text="3 decimals" /><asp:ListItem Value="4" Text="4 decimals" />
</asp:DropDownList>
<asp:Label ID="lblThousandSep" runat="server" Text="Thousands separator" />
<asp:DropDownList ID="ddlThousandSep" runat="server" CssClass="js_thousandSep">
<asp:ListItem Value="0" Text="none" /><asp:ListItem Value="1" Text="space" /><asp:ListItem Value="2" Text="comma" />
</asp:DropDownList></p>
<asp:HiddenField ID="hfLevels" runat="server" />
<script type="text/javascript">var dd_hfLevels = '<%= hfLevels.ClientID %>', dd_stateIndex = '<%= Request["index"] %>'; $(function () { dd_initLevels(); });</script>
