<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.PredefinedVariableDetails" MasterPageFile="~/eXPorter2LPDesigner.Master" Title="Predefined Variables" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<script type="text/javascript" src="<%= ResolveUrl("~/SimpleCalendarWidget.js") %>"></script>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<h2><asp:Label ID="LabelTitle" runat="server" Text="Predefined variable" /></h2>
<asp:Label ID="Label2" runat="server" Text="The value is used by every report that uses the variable." />
<asp:Label ID="Label5" runat="server" Text="An empty description takes the name of the variable." />
<div id="divCaution" runat="server"><asp:Label ID="lblCaution" runat="server" Text="Caution: this variable belongs to {0}; the change applies to all of that user's reports that use it." /></div>
<table>
<tr><td><asp:Label ID="Label1" runat="server" Text="Name:" /></td><td><asp:Label ID="lblName" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="Owner:" /></td><td><asp:Label ID="lblOwner" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="Data type:" /></td><td><asp:Label ID="lblType" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" Text="Description:" /></td><td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label8" runat="server" Text="Value:" /></td><td><asp:TextBox ID="txtValue" runat="server" />
<%-- "1" when the value is an editable date: the text box then opens the date picker. --%>
<asp:Label ID="lblDatePickerOn" runat="server" style="display:none" /></td></tr>
</table>
<p>Reports in which you may edit it:<br /><asp:Label ID="lblAllow" runat="server" /></p>
<p>Reports in which you may not edit it:<br /><asp:Label ID="lblForbid" runat="server" /></p>
<div id="pnlAdditionalAllow" runat="server">You may edit it because you may modify this report of its owner: <asp:Label ID="lblAdditionalAllow" runat="server" /></div>
<div id="pnlNoAdditionalAllowNeeded" runat="server">You may edit it because you may modify a report of this LP that uses it.</div>
<div id="pnlNoAdditionalAllowNeededBecauseOwner" runat="server">You may edit it because it is yours.</div>
<div id="pnlForbidReason" runat="server">You may not edit it: none of the reports using it may be modified by you.</div>
<asp:Label ID="lblError" runat="server" ForeColor="Red" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="div_Ajax" />
<script type="text/javascript">
(function () {
    var on = document.querySelector('span[id$="lblDatePickerOn"]'), v = document.querySelector('input[id$="txtValue"]');
    if (on && v && on.textContent == '1') v.onclick = function (e) { scwShow(v, e); };
})();
</script>
</asp:Content>
