<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportCriteria_CriteriaAdv" %>
<asp:HiddenField ID="HiddenFieldCriterias" runat="server" />
<asp:HiddenField ID="HiddenFieldSelectedIndex" runat="server" />
<asp:LinkButton ID="LinkButtonBasicView" runat="server" OnClick="LinkButtonBasicView_Click" Text="Basic view" />
<div id="DivCriterias" runat="server"></div>
<asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" />
<asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" />
<asp:Button ID="ButtonRemove" runat="server" OnClientClick="exp_rcCriteriasAdv_ColumnManager.Remove(); return false;" />
<asp:Panel ID="PanelNavigate" runat="server">
  <asp:Button ID="BtnUp" runat="server" Text="Up" OnClientClick="exp_rcCriteriasAdv_ColumnManager.Move('up'); return false;" />
  <asp:Button ID="BtnLeft" runat="server" Text="Left" OnClientClick="exp_rcCriteriasAdv_ColumnManager.Move('left'); return false;" />
  <asp:Button ID="BtnRight" runat="server" Text="Right" OnClientClick="exp_rcCriteriasAdv_ColumnManager.Move('right'); return false;" />
  <asp:Button ID="BtnDown" runat="server" Text="Down" OnClientClick="exp_rcCriteriasAdv_ColumnManager.Move('down'); return false;" />
</asp:Panel>
<ajaxToolkit:AlwaysVisibleControlExtender ID="ace" runat="server" TargetControlID="PanelNavigate" />
<ajaxToolkit:AnimationExtender ID="ae" runat="server" TargetControlID="PanelNavigate" />
