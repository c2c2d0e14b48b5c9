<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep1DrilldownSetCtrl" %>
<%@ Register Src="~/controls/SecurityStep1Ctrl.ascx" TagName="SecurityStep1Ctrl" TagPrefix="uc" %>
<h3>Drilldown set security</h3>
<uc:SecurityStep1Ctrl ID="SecurityStep1Ctrl1" runat="server" />
<ul>
<li><a href="SecurityStep2ObjDrilldownSet.aspx?type=1&amp;groupName=">By drilldown set</a></li>
</ul>
