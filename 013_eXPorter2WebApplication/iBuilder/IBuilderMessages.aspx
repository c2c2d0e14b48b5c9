<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.IBuilderMessages" %>
<!DOCTYPE html>
<html>
<head runat="server">
  <title>eXPorter</title>
  <asp:PlaceHolder ID="phCSSJS" runat="server"></asp:PlaceHolder>
</head>
<body>
<form id="form1" runat="server">
<asp:Label ID="LblStandaloneExporterMessage" runat="server" Visible="false" Text="eXPorter is running on its own; sign in on its login page." />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="LblNotAuthorizedUser" runat="server" Visible="false" Text="The user is not authorised to use eXPorter." />
<asp:Label ID="LabelLicenseExpired" runat="server" Visible="false" Text="The licence has expired." />
<asp:Label ID="LabelLicenseInvalid" runat="server" Visible="false" Text="The licence is not valid." />
<asp:Label ID="LabelLicenseWin2003HotFixRequired" runat="server" Visible="false" Text="The licence check needs a Windows update." />
<asp:Label ID="LabelLicenseNIC" runat="server" Visible="false" Text="The licence does not match this computer." />
<asp:Label ID="LabelLicenseBlank" runat="server" Visible="false" Text="There is no licence." />
<asp:Label ID="LabelLicenseDesigners" runat="server" Visible="false" Text="There are more designers than the licence allows." />
<asp:Label ID="LabelLicenseNonDesigners" runat="server" Visible="false" Text="There are more users than the licence allows." />
<asp:Label ID="LabelLicenseDashDesigners" runat="server" Visible="false" Text="There are more dashboard designers than the licence allows." />
<asp:Label ID="LabelLicenseDashUsers" runat="server" Visible="false" Text="There are more dashboard users than the licence allows." />
<asp:Label ID="LabelLicenseDrillDesigners" runat="server" Visible="false" Text="There are more drilldown designers than the licence allows." />
<asp:Label ID="LabelLicenseDrillUsers" runat="server" Visible="false" Text="There are more drilldown users than the licence allows." />
<asp:Label ID="LabelLicenseKpiDesigners" runat="server" Visible="false" Text="There are more scorecard designers than the licence allows." />
<asp:Label ID="LabelLicenseKpiUsers" runat="server" Visible="false" Text="There are more scorecard users than the licence allows." />
<asp:Label ID="LabelLicenseProDesigners" runat="server" Visible="false" Text="There are more process designers than the licence allows." />
<asp:Label ID="LabelLicenseProUsers" runat="server" Visible="false" Text="There are more process users than the licence allows." />
<asp:Label ID="LabelLicenseEnter" runat="server" Visible="false" Text="Ask the administrator to enter a licence key." />
<asp:Label ID="LabelLicenseBuildVer" runat="server" Visible="false" Text="The licence is not valid for this version." />
<asp:Label ID="LabelLicenseAccountsCount" runat="server" Visible="false" Text="There are more accounts than the licence allows." />
<asp:Label ID="LabelLicenseDesignerAccountsCount" runat="server" Visible="false" Text="There are more designer accounts than the licence allows." />
</asp:Panel>
</form>
</body>
</html>
