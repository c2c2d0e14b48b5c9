<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrillPathSequenceCtrl" %>
<span class="js_seqIdx" style="display:none"><asp:Literal ID="litIndex" runat="server" /></span><asp:Label ID="lblName" runat="server" />
