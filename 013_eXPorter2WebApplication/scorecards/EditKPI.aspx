<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.EditKPI" MasterPageFile="~/eXPorter2Scorecard.master" Title="Edit KPI" %>
<%@ Register Src="~/scorecards/EditKpiCtrl.ascx" TagName="EditKpiCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="Edit KPI" /></h2>
<uc:EditKpiCtrl ID="EditKpiCtrl1" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClientClick="return sc_save($('.js_kpiError').attr('id'));" UseSubmitBehavior="false" />
</asp:Content>
