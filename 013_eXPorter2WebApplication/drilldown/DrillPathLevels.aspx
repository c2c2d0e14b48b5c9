<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrillPathLevels" MasterPageFile="~/eXPorter2Drilldown.master" Title="Drill path levels" %>
<%@ Register Src="~/drilldown/DrillPathLevelsCtrl.ascx" TagName="DrillPathLevelsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DrillPathLevelsCtrl ID="DrillPathLevels1" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnApply" runat="server" Text="Apply" OnClick="btnApply_Click" OnClientClick="return dd_fetchLevels();" />
<asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" OnClientClick="return dd_fetchLevels();" />
</asp:Content>
