<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrillPathSequence" MasterPageFile="~/eXPorter2Drilldown.master" Title="Drill path" %>
<%@ Register Src="~/drilldown/DrilldownEditTitle.ascx" TagName="DrilldownEditTitle" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/DrillPathSequenceCtrl.ascx" TagName="DrillPathSequenceCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DrilldownEditTitle ID="DrilldownEditTitle1" runat="server" />
<p><asp:Label ID="Label1" runat="server" Text="Report:" /> <asp:Label ID="lblEPName" runat="server" />
<asp:Label ID="Label2" runat="server" Text="Dictionary:" /> <asp:Label ID="lblDictName" runat="server" /></p>
<p>The drill path: the group columns in the order of the levels (the first is the top level), and the value columns drawn at every level.</p>
<table><tr>
<td><b>Group columns available</b><ul class="js_seqList js_grpAvail"><asp:Repeater ID="repeaterGroupColAvail" runat="server"><ItemTemplate><li><uc:DrillPathSequenceCtrl ID="seq" runat="server" /></li></ItemTemplate></asp:Repeater></ul></td>
<td><b>Drill path levels</b><ul class="js_seqList js_grpAdded"><asp:Repeater ID="repeaterGroupColAdded" runat="server"><ItemTemplate><li><uc:DrillPathSequenceCtrl ID="seq" runat="server" /></li></ItemTemplate></asp:Repeater></ul></td>
</tr><tr>
<td><b>Value columns available</b><ul class="js_seqList js_valAvail"><asp:Repeater ID="repeaterValueColAvail" runat="server"><ItemTemplate><li><uc:DrillPathSequenceCtrl ID="seq" runat="server" /></li></ItemTemplate></asp:Repeater></ul></td>
<td><b>Value columns</b><ul class="js_seqList js_valAdded"><asp:Repeater ID="repeaterValueColAdded" runat="server"><ItemTemplate><li><uc:DrillPathSequenceCtrl ID="seq" runat="server" /></li></ItemTemplate></asp:Repeater></ul></td>
</tr></table>
<asp:HiddenField ID="hfSequenceGroupCol" runat="server" />
<asp:HiddenField ID="hfSequenceValueCol" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" OnClientClick="dd_fetchSequence('js_grpAdded', dd_hfGrp); dd_fetchSequence('js_valAdded', dd_hfVal); return true;" />
<script type="text/javascript">var dd_hfGrp = '<%= hfSequenceGroupCol.ClientID %>', dd_hfVal = '<%= hfSequenceValueCol.ClientID %>'; $(function () { dd_initSequence(); });</script>
</asp:Content>
