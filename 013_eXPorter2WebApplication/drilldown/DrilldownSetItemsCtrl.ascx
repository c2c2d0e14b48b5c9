<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrilldownSetItemsCtrl" %>
<%@ Register Src="~/drilldown/EditDrilldown.ascx" TagName="DrilldownSetEditTitle" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/AddDrilldownGrid.ascx" TagName="AddDrilldownGrid" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/DrilldownSetItemInitCtrl.ascx" TagName="DrilldownSetItemInitCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/DrilldownSetDisplayGridSelect.ascx" TagName="DrilldownSetDisplayGridSelect" TagPrefix="uc" %>
<uc:DrilldownSetEditTitle ID="DrilldownSetEditTitle1" runat="server" />
<asp:Panel ID="pnlAddDrilldowns" runat="server">
<p>Add drilldowns to the set (select a row):</p>
<uc:AddDrilldownGrid ID="AddDrilldownGrid1" runat="server" />
</asp:Panel>
<p>Display grid: <uc:DrilldownSetDisplayGridSelect ID="DrilldownSetDisplayGridSelect1" runat="server" /></p>
<p>Drilldowns of the set, in their order: <asp:Label ID="lblAllowDeleting" runat="server" Text="(Up moves a drilldown up, Remove takes it out of the set)" /></p>
<ul class="js_setItems"><asp:Repeater ID="repeaterItems" runat="server"><ItemTemplate><uc:DrilldownSetItemInitCtrl ID="item" runat="server" /></ItemTemplate></asp:Repeater></ul>
<asp:HiddenField ID="hfSequenceItems" runat="server" />
<script type="text/javascript">var dd_hfItems = '<%= hfSequenceItems.ClientID %>', dd_allowDeleting = <%= lblAllowDeleting.Visible ? "true" : "false" %>; $(function () { dd_initSetItems(); });</script>
