<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.PageVisitLog" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Page-visit log</title></head>
<body>
<form id="form1" runat="server">
<h3>Page visits</h3>
<asp:GridView ID="GridViewLog" runat="server" DataSourceID="EventLogDataSource" AutoGenerateColumns="false" DataKeyNames="EventId" AllowPaging="true" PageSize="25" AllowSorting="true" EmptyDataText="No page visits have been recorded.">
<Columns>
<asp:CommandField ShowSelectButton="true" />
<asp:BoundField DataField="EventTime" HeaderText="Time" SortExpression="EventTime" />
<asp:BoundField DataField="Message" HeaderText="User" SortExpression="Message" />
<asp:BoundField DataField="RequestUrl" HeaderText="Page" SortExpression="RequestUrl" />
</Columns>
</asp:GridView>
<asp:SqlDataSource ID="EventLogDataSource" runat="server" ConnectionString="<%$ ConnectionStrings:eXPorter2DataSets.Properties.Settings.exporter2ConnectionString %>"
  SelectCommand="SELECT EventId, EventTime, Message, RequestUrl FROM aspnet_WebEvent_Events WHERE EventCode = 100003 ORDER BY EventTime DESC" />
<asp:DetailsView ID="LogEntryDetails" runat="server" DataSourceID="EventLogDetailsDataSource" AutoGenerateRows="true" />
<asp:SqlDataSource ID="EventLogDetailsDataSource" runat="server" ConnectionString="<%$ ConnectionStrings:eXPorter2DataSets.Properties.Settings.exporter2ConnectionString %>"
  SelectCommand="SELECT EventTime, EventType, EventCode, Message, RequestUrl, MachineName, ApplicationVirtualPath, Details FROM aspnet_WebEvent_Events WHERE EventId = @EventId">
<SelectParameters><asp:ControlParameter Name="EventId" ControlID="GridViewLog" PropertyName="SelectedValue" Type="String" /></SelectParameters>
</asp:SqlDataSource>
</form>
</body>
</html>
