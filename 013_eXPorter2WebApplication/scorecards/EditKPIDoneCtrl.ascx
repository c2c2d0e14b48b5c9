<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.EditKPIDoneCtrl" %>
<p><asp:Label ID="lblMsgDoneCreated" runat="server" Text="KPI '{0}' was created." />
<asp:Label ID="lblMsgDoneEdited" runat="server" Text="KPI '{0}' was saved." /></p>
<p><asp:Label ID="lblMsgDoneFamily" runat="server" Text="Related KPIs: {0}." /></p>
<asp:Panel ID="pnlInit" runat="server">
  <asp:CheckBox ID="chkInitialize" runat="server" Text="Initialize the KPI with the EP's past data now" />
  <asp:Image ID="imgInfoHelp" runat="server" Visible="false" />
</asp:Panel>
