<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuAdminCtrl" %>
<asp:LinkButton ID="LinkMainMenu" runat="server" OnClick="LinkMainMenu_Click" Text="Main Menu" />
<asp:LinkButton ID="LinkMaintainUsers" runat="server" OnClick="LinkMaintainUsers_Click" Text="Maintain Users" />
<asp:LinkButton ID="LinkMaintainDictionary" runat="server" OnClick="LinkMaintainDictionary_Click" Text="Maintain Dictionary" />
<asp:LinkButton ID="LinkDatabases" runat="server" OnClick="LinkDatabases_Click" Text="Databases" />
<asp:LinkButton ID="LinkGlobalSettings" runat="server" OnClick="LinkGlobalSettings_Click" Text="Global Settings" />
<asp:LinkButton ID="LinkInstall" runat="server" OnClick="LinkInstall_Click" Text="Install" />
<asp:LinkButton ID="LinkAD" runat="server" OnClick="LinkAD_Click" Text="AD" />
<asp:LinkButton ID="LinkDictionarySecurity" runat="server" OnClick="LinkDictionarySecurity_Click" Text="Dictionary Security" />
<asp:LinkButton ID="LinkEPSecurity" runat="server" OnClick="LinkEPSecurity_Click" Text="EPSecurity" />
<asp:LinkButton ID="LinkLPSecurity" runat="server" OnClick="LinkLPSecurity_Click" Text="LPSecurity" />
<asp:LinkButton ID="LinkDashboardSecurity" runat="server" OnClick="LinkDashboardSecurity_Click" Text="Dashboard Security" />
<asp:LinkButton ID="LinkDrilldownSecurity" runat="server" OnClick="LinkDrilldownSecurity_Click" Text="Drilldown Security" />
<asp:LinkButton ID="LinkDrilldownSetSecurity" runat="server" OnClick="LinkDrilldownSetSecurity_Click" Text="Drilldown Set Security" />
<asp:LinkButton ID="LinkKpiSecurity" runat="server" OnClick="LinkKpiSecurity_Click" Text="Kpi Security" />
<asp:LinkButton ID="LinkScorecardSecurity" runat="server" OnClick="LinkScorecardSecurity_Click" Text="Scorecard Security" />
<asp:LinkButton ID="LinkDictionaryOwnership" runat="server" OnClick="LinkDictionaryOwnership_Click" Text="Dictionary Ownership" />
<asp:LinkButton ID="LinkEPOwnership" runat="server" OnClick="LinkEPOwnership_Click" Text="EPOwnership" />
<asp:LinkButton ID="LinkLPOwnership" runat="server" OnClick="LinkLPOwnership_Click" Text="LPOwnership" />
<asp:LinkButton ID="LinkDashboardOwnership" runat="server" OnClick="LinkDashboardOwnership_Click" Text="Dashboard Ownership" />
<asp:LinkButton ID="LinkDrilldownOwnership" runat="server" OnClick="LinkDrilldownOwnership_Click" Text="Drilldown Ownership" />
<asp:LinkButton ID="LinkDrilldownSetOwnership" runat="server" OnClick="LinkDrilldownSetOwnership_Click" Text="Drilldown Set Ownership" />
<asp:LinkButton ID="LinkKpiOwnership" runat="server" OnClick="LinkKpiOwnership_Click" Text="Kpi Ownership" />
<asp:LinkButton ID="LinkScorecardOwnership" runat="server" OnClick="LinkScorecardOwnership_Click" Text="Scorecard Ownership" />
<asp:LinkButton ID="LinkExportUser" runat="server" OnClick="LinkExportUser_Click" Text="Export User" />
<asp:LinkButton ID="LinkImportUser" runat="server" OnClick="LinkImportUser_Click" Text="Import User" />
<asp:LinkButton ID="LinkExportDict" runat="server" OnClick="LinkExportDict_Click" Text="Export Dict" />
<asp:LinkButton ID="LinkImportDict" runat="server" OnClick="LinkImportDict_Click" Text="Import Dict" />
<asp:LinkButton ID="LinkExportEP" runat="server" OnClick="LinkExportEP_Click" Text="Export EP" />
<asp:LinkButton ID="LinkImportEP" runat="server" OnClick="LinkImportEP_Click" Text="Import EP" />
<asp:LinkButton ID="LinkExportLP" runat="server" OnClick="LinkExportLP_Click" Text="Export LP" />
<asp:LinkButton ID="LinkImportLP" runat="server" OnClick="LinkImportLP_Click" Text="Import LP" />
<asp:LinkButton ID="LinkExportDash" runat="server" OnClick="LinkExportDash_Click" Text="Export Dash" />
<asp:LinkButton ID="LinkImportDash" runat="server" OnClick="LinkImportDash_Click" Text="Import Dash" />
<asp:LinkButton ID="LinkViewNICs" runat="server" OnClick="LinkViewNICs_Click" Text="View NICs" />
<asp:LinkButton ID="LinkLicense" runat="server" OnClick="LinkLicense_Click" Text="License" />
<asp:LinkButton ID="LinkLoggedInUsers" runat="server" OnClick="LinkLoggedInUsers_Click" Text="Logged In Users" />
