<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrilldownManager" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Drilldowns</title></head>
<body>
<form id="form1" runat="server">
<a href="OpenDrilldown.aspx">Open a drilldown</a>
</form>
</body>
</html>
