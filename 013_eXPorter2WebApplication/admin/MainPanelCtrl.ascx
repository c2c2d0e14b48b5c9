<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.MainPanelCtrl" %>
<asp:Label ID="lblAdmin" runat="server" />
<asp:Label ID="lblAdministration" runat="server" />
<asp:Label ID="LabelAdministration" runat="server" />
<asp:Image ID="Image1" runat="server" />
<asp:LinkButton ID="LinkMaintainUsersAndProfiles" runat="server" OnClick="LinkMaintainUsersAndProfiles_Click" Text="Maintain Users And Profiles" />
<asp:Image ID="Image2" runat="server" />
<asp:LinkButton ID="LinkDictionaryMaintenance" runat="server" OnClick="LinkDictionaryMaintenance_Click" Text="Dictionary Maintenance" />
<asp:Image ID="Image3" runat="server" />
<asp:LinkButton ID="LinkDatabases" runat="server" OnClick="LinkDatabases_Click" Text="Databases" />
<asp:Image ID="Image4" runat="server" />
<asp:LinkButton ID="LinkGlobalSettings" runat="server" OnClick="LinkGlobalSettings_Click" Text="Global Settings" />
<asp:Image ID="Image25" runat="server" />
<asp:LinkButton ID="LinkInstall" runat="server" OnClick="LinkInstall_Click" Text="Install" />
<asp:Image ID="Image26" runat="server" />
<asp:LinkButton ID="LinkActiveDirectoryIntegration" runat="server" OnClick="LinkActiveDirectoryIntegration_Click" Text="Active Directory Integration" />
<asp:Label ID="lblSecurity" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Image ID="Image6" runat="server" />
<asp:LinkButton ID="LinkDictionarySecurity" runat="server" OnClick="LinkDictionarySecurity_Click" Text="Dictionary Security" />
<asp:Image ID="Image10" runat="server" />
<asp:LinkButton ID="LinkEPSecurity" runat="server" OnClick="LinkEPSecurity_Click" Text="EPSecurity" />
<asp:Image ID="Image11" runat="server" />
<asp:LinkButton ID="LinkLPSecurity" runat="server" OnClick="LinkLPSecurity_Click" Text="LPSecurity" />
<asp:Image ID="Image12" runat="server" />
<asp:LinkButton ID="LinkDashboardSecurity" runat="server" OnClick="LinkDashboardSecurity_Click" Text="Dashboard Security" />
<asp:Image ID="Image31" runat="server" />
<asp:LinkButton ID="LinkDrilldownSecurity" runat="server" OnClick="LinkDrilldownSecurity_Click" Text="Drilldown Security" />
<asp:Image ID="Image32" runat="server" />
<asp:LinkButton ID="LinkDrilldownSetSecurity" runat="server" OnClick="LinkDrilldownSetSecurity_Click" Text="Drilldown Set Security" />
<asp:Image ID="Image35" runat="server" />
<asp:LinkButton ID="LinkKpiSecurity" runat="server" OnClick="LinkKpiSecurity_Click" Text="Kpi Security" />
<asp:Image ID="Image36" runat="server" />
<asp:LinkButton ID="LinkScorecardSecurity" runat="server" OnClick="LinkScorecardSecurity_Click" Text="Scorecard Security" />
<asp:Label ID="lblOwnership" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:Image ID="Image7" runat="server" />
<asp:LinkButton ID="LinkDictionaryOwnership" runat="server" OnClick="LinkDictionaryOwnership_Click" Text="Dictionary Ownership" />
<asp:Image ID="Image13" runat="server" />
<asp:LinkButton ID="LinkEPOwnership" runat="server" OnClick="LinkEPOwnership_Click" Text="EPOwnership" />
<asp:Image ID="Image14" runat="server" />
<asp:LinkButton ID="LinkLPOwnership" runat="server" OnClick="LinkLPOwnership_Click" Text="LPOwnership" />
<asp:Image ID="Image15" runat="server" />
<asp:LinkButton ID="LinkDashboardOwnership" runat="server" OnClick="LinkDashboardOwnership_Click" Text="Dashboard Ownership" />
<asp:Image ID="Image5" runat="server" />
<asp:LinkButton ID="LinkDrilldownOwnership" runat="server" OnClick="LinkDrilldownOwnership_Click" Text="Drilldown Ownership" />
<asp:Image ID="Image30" runat="server" />
<asp:LinkButton ID="LinkDrilldownSetOwnership" runat="server" OnClick="LinkDrilldownSetOwnership_Click" Text="Drilldown Set Ownership" />
<asp:Image ID="Image33" runat="server" />
<asp:LinkButton ID="LinkKpiOwnership" runat="server" OnClick="LinkKpiOwnership_Click" Text="Kpi Ownership" />
<asp:Image ID="Image34" runat="server" />
<asp:LinkButton ID="LinkScorecardOwnership" runat="server" OnClick="LinkScorecardOwnership_Click" Text="Scorecard Ownership" />
<asp:Label ID="lblExIm" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:Image ID="Image27" runat="server" />
<asp:LinkButton ID="LinkExportUser" runat="server" OnClick="LinkExportUser_Click" Text="Export User" />
<asp:Image ID="Image28" runat="server" />
<asp:LinkButton ID="LinkImportUser" runat="server" OnClick="LinkImportUser_Click" Text="Import User" />
<asp:Image ID="Image8" runat="server" />
<asp:LinkButton ID="LinkExportDictionary" runat="server" OnClick="LinkExportDictionary_Click" Text="Export Dictionary" />
<asp:Image ID="Image16" runat="server" />
<asp:LinkButton ID="LinkImportDictionary" runat="server" OnClick="LinkImportDictionary_Click" Text="Import Dictionary" />
<asp:Image ID="Image17" runat="server" />
<asp:LinkButton ID="LinkExportEP" runat="server" OnClick="LinkExportEP_Click" Text="Export EP" />
<asp:Image ID="Image18" runat="server" />
<asp:LinkButton ID="LinkImportEP" runat="server" OnClick="LinkImportEP_Click" Text="Import EP" />
<asp:Image ID="Image19" runat="server" />
<asp:LinkButton ID="LinkExportLP" runat="server" OnClick="LinkExportLP_Click" Text="Export LP" />
<asp:Image ID="Image20" runat="server" />
<asp:LinkButton ID="LinkImportLP" runat="server" OnClick="LinkImportLP_Click" Text="Import LP" />
<asp:Image ID="Image21" runat="server" />
<asp:LinkButton ID="LinkExportDashboard" runat="server" OnClick="LinkExportDashboard_Click" Text="Export Dashboard" />
<asp:Image ID="Image22" runat="server" />
<asp:LinkButton ID="LinkImportDashboard" runat="server" OnClick="LinkImportDashboard_Click" Text="Import Dashboard" />
<asp:Label ID="lblLicensing" runat="server" />
<asp:Label ID="Label4" runat="server" />
<asp:Image ID="Image9" runat="server" />
<asp:LinkButton ID="LinkGetMachineNICNumber" runat="server" OnClick="LinkGetMachineNICNumber_Click" Text="Get Machine NICNumber" />
<asp:Image ID="Image23" runat="server" />
<asp:LinkButton ID="LinkEnterLicenseKey" runat="server" OnClick="LinkEnterLicenseKey_Click" Text="Enter License Key" />
<asp:Image ID="Image24" runat="server" />
<asp:LinkButton ID="LinkShowCurrentLoggedInUsers" runat="server" OnClick="LinkShowCurrentLoggedInUsers_Click" Text="Show Current Logged In Users" />
<asp:Label ID="lblAutoUpdateHeader" runat="server" />
<asp:Label ID="Label6" runat="server" />
<asp:Image ID="Image29" runat="server" />
<asp:LinkButton ID="lnkDownload" runat="server" OnClick="lnkDownload_Click" Text="Download" />
<asp:Label ID="lblAutoUpdate" runat="server" />
<asp:Label ID="lblAutoUpdateLastCheck" runat="server" />
<asp:LinkButton ID="lnkAutoUpdateHelp" runat="server" OnClick="lnkAutoUpdateHelp_Click" Text="Auto Update Help" />
<asp:LinkButton ID="lnkAutoUpdate" runat="server" OnClick="lnkAutoUpdate_Click" Text="Auto Update" />
