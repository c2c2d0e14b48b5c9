<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrilldownSetItems" MasterPageFile="~/eXPorter2Drilldown.master" Title="Drilldown set" %>
<%@ Register Src="~/drilldown/DrilldownSetItemsCtrl.ascx" TagName="DrilldownSetItemsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DrilldownSetItemsCtrl ID="DrilldownSetItemsCtrl1" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" OnClientClick="return dd_fetchSetItems();" />
</asp:Content>
