<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.DisplayDrilldownToolMenu" %>
<%@ Register Src="~/controls/DrilldownSetDisplayGridSelect.ascx" TagName="DrilldownSetDisplayGridSelect" TagPrefix="uc" %>
<div class="js_toolMenu">
<asp:Image ID="imgDropMenu" runat="server" Visible="false" />
Theme <select id="ddlTheme" runat="server" class="js_theme" onchange="dd_changeTheme(this.value);">
<option value="0">Default</option><option value="1">Grid</option><option value="2">Gray</option><option value="3">Dark blue</option><option value="4">Dark green</option>
</select>
<span class="js_displayGridMenu">Display grid <uc:DrilldownSetDisplayGridSelect ID="DrilldownSetDisplayGridSelect1" runat="server" />
<a href="#" onclick="return dd_saveSetLayout();">Save layout</a></span>
</div>
