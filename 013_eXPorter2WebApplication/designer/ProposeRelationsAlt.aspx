<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeRelationsAlt" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeRelationsAltGrid.ascx" TagName="ProposeRelationsAltGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest relations: alternative routes" />
<asp:Label ID="Label2" runat="server" Text="Routes between" /> <asp:Label ID="lblTable1" runat="server" />
<asp:Label ID="Label4" runat="server" Text="and" /> <asp:Label ID="lblTable2" runat="server" />
<asp:Label ID="Label3" runat="server" Text="Pick the route to use." />
<asp:Label ID="Label5" runat="server" Text="(proposed): the route the search found best." />
<asp:Label ID="Label1" runat="server" Text="(chosen): the route in use." />
<uc:ProposeRelationsAltGrid ID="ProposeRelationsAltGrid1" runat="server" />
<asp:Label ID="lblError" runat="server" />
<div id="pnlNotes" runat="server">
<asp:Label ID="lblNote" runat="server" Text="Notes:" />
<asp:Label ID="lblNoteDisDesel" runat="server" Text="Greyed out and not ticked: it can't be reached with the tables of the dictionary." />
<asp:Label ID="lblNoteDisSel" runat="server" Text="Greyed out and ticked: the report has it already." />
<asp:Label ID="lblNoteEnab" runat="server" Text="The others can be ticked." />
</div>
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<div style="display:none"><asp:Label ID="lblDataUrl" runat="server" /><asp:Label ID="lblPickUrl" runat="server" /><asp:Label ID="lblDetailsUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
var pickUrl = jQuery('#<%= lblPickUrl.ClientID %>').text();
  var grid = exp_proposeGrid({ grid: '<%= ProposeRelationsAltGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeRelationsAltGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblDataUrl.ClientID %>').text(), hfAll: '', hfRows: '', id: 'i', sortname: 'viaString',
    colNames: ['Route', 'Via', 'Index', 'Details'],
    colModel: [{ name: 'sel', index: 'sel', sortable: false, search: false, width: 120, formatter: function (c, opts, r) { var s = r[3] == '0' ? '<input type="radio" name="exp_route" data-alt="' + opts.rowId + '"' + (c == '3' || c == '2' ? ' checked="checked"' : '') + ' />' : ''; return s + (c == '3' || c == '1' ? ' (proposed)' : '') + (c == '3' || c == '2' ? ' (chosen)' : '') + (r[3] == '-2' ? ' (in the report)' : r[3] == '-1' ? ' (not reachable)' : ''); } },
      { name: 'viaString', index: 'viaString' }, { name: 'idx', index: 'idx', hidden: true, search: false },
      { name: 'det', index: 'det', sortable: false, search: false, formatter: exp_proposeLink('details', jQuery('#<%= lblDetailsUrl.ClientID %>').text()) }] });
  jQuery(document).on('change', 'input[data-alt]', function () { jQuery.get(pickUrl + jQuery(this).attr('data-alt'), function () { grid.reload(); }); });
});
</script>
</asp:Content>
