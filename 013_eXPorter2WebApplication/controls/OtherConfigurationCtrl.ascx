<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.OtherConfigurationCtrl" %>
<%@ Register Src="~/controls/SafePassword.ascx" TagName="SafePassword" TagPrefix="uc" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<table id="TableMain" runat="server">
<tr><td><asp:Label ID="lbl1" runat="server" Text="Database command timeout (seconds):" /></td><td><asp:TextBox ID="txtCommandTimeout" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label2" runat="server" Text="Maximum log file size (KB):" /></td><td><asp:TextBox ID="txtMaxLogSizeKB" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="Maximum log file count:" /></td><td><asp:TextBox ID="txtMaxLogFileCount" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="Minimum time between log file trimmings (hours):" /></td><td><asp:TextBox ID="txtLogTrimDelayHours" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label5" runat="server" Text="Allow LP file copy steps to the file system:" /></td><td><asp:CheckBox ID="chkAllowLPStepFileCopyToFileSystem" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" Text="Date format with time:" /></td><td><asp:CheckBox ID="chkDateFormatWithTime" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label7" runat="server" Text="Active Directory site:" /></td><td><asp:TextBox ID="txtSiteActiveDirectory" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label8" runat="server" Text="Active Directory user name:" /></td><td><asp:TextBox ID="txtActiveDirectoryUserName" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label9" runat="server" Text="Active Directory password:" /></td><td><uc:SafePassword ID="SafePassword1" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label10" runat="server" Text="Use the MS Access Jet driver:" /></td><td><asp:CheckBox ID="chkUseMSAccessDriverJet" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label12" runat="server" Text="Maximum description length in AS400 databases:" /></td><td><asp:TextBox ID="txtAS400DescriptionLimit" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Session timeout (minutes):" /></td><td><asp:TextBox ID="txtSessionTimeout" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label13" runat="server" Text="Allow remote configuration:" /></td><td><asp:CheckBox ID="chkAllowRemoteConfig" runat="server" /></td></tr>
</table>
<asp:Label ID="Label11" runat="server" Text="Saving these settings restarts the application; you will be asked to sign in again." />
<asp:Label ID="lblError" runat="server" ForeColor="Red" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" Text="Cancel" />
<asp:Button ID="btnReset" runat="server" OnClick="btnReset_Click" Text="Default values" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
<asp:HiddenField ID="hfResetted" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
