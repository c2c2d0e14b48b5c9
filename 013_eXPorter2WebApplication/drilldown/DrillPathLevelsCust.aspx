<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrillPathLevelsCust" MasterPageFile="~/eXPorter2Drilldown.master" Title="Customise drilldown" %>
<%@ Register Src="~/drilldown/DrillPathLevelsCtrl.ascx" TagName="DrillPathLevelsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DrillPathLevelsCtrl ID="DrillPathLevels1" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnRemoveCust" runat="server" Text="Remove customisation" OnClick="btnRemoveCust_Click" />
<asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" OnClientClick="return dd_fetchLevels();" />
</asp:Content>
