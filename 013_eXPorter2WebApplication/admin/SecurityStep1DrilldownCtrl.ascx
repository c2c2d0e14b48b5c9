<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep1DrilldownCtrl" %>
<%@ Register Src="~/controls/SecurityStep1Ctrl.ascx" TagName="SecurityStep1Ctrl" TagPrefix="uc" %>
<h3>Drilldown security</h3>
<uc:SecurityStep1Ctrl ID="SecurityStep1Ctrl1" runat="server" />
<ul>
<li><a href="SecurityStep2ObjDrilldown.aspx?type=1&amp;groupName=">By drilldown</a></li>
</ul>
