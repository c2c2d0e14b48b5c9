<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.Licensing" %>
<%@ Register Src="~/admin/LicenceLimitations.ascx" TagName="LicenceLimitations" TagPrefix="uc" %>
<asp:Label ID="LabelTitle" runat="server" Text="Licence" />
<table>
<tr id="TR_nic" runat="server"><td>Network adapters of this machine:
<ex:EmptyGridView ID="GridViewNICs" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="name" HeaderText="Adapter" />
<asp:BoundField DataField="macAddress" HeaderText="MAC address" />
<asp:BoundField DataField="wireless" HeaderText="Wireless" />
</Columns>
</ex:EmptyGridView>
<asp:Label ID="lblAddedCompFieldNote" runat="server" Text="A licence key is made for the MAC address of one of these adapters." />
</td></tr>
<tr id="TR_space" runat="server"><td>&nbsp;</td></tr>
<tr id="TR_lic1" runat="server"><td><asp:Label ID="lblOldLicense" runat="server" Text="Current licence key:" /></td></tr>
<tr id="TR_lic2" runat="server"><td><asp:TextBox ID="txtOldLicenceKey" runat="server" TextMode="MultiLine" ReadOnly="true" Rows="3" Columns="60" /></td></tr>
<tr id="TR_lic3" runat="server"><td><asp:Label ID="lblEnterLicense" runat="server" Text="New licence key:" /></td></tr>
<tr id="TR_lic4" runat="server"><td><asp:TextBox ID="txtLicenceKey" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
<tr id="TR_lic5" runat="server"><td><asp:CheckBox ID="chkAgree" runat="server" Text="I agree to the licence agreement" /></td></tr>
<tr id="TR_lic6" runat="server"><td><uc:LicenceLimitations ID="LicenceLimitations1" runat="server" /></td></tr>
</table>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonRemove" runat="server" OnClick="ButtonRemove_Click" Text="Remove the licence key" />
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" Text="OK" />
<asp:Label ID="LabelLicenseInvalid" runat="server" Visible="false" Text="The licence key is not valid." />
<asp:Label ID="LabelLicenseWin2003HotFixRequired" runat="server" Visible="false" Text="The licence check needs a Windows update." />
<asp:Label ID="LabelLicenseCleared" runat="server" Visible="false" Text="The licence key has been removed." />
<asp:Label ID="LabelLicenseExpired" runat="server" Visible="false" Text="The licence key has expired." />
<asp:Label ID="LabelLicenseNIC" runat="server" Visible="false" Text="The licence key is for another machine (network adapter)." />
<asp:Label ID="LabelLicenseUserDesigners" runat="server" Visible="false" Text="There are more EP designers than the licence allows." />
<asp:Label ID="LabelLicenseUserNonDesigners" runat="server" Visible="false" Text="There are more EP users than the licence allows." />
<asp:Label ID="LabelLicenseUserDashDesigners" runat="server" Visible="false" Text="There are more dashboard designers than the licence allows." />
<asp:Label ID="LabelLicenseUserDashUsers" runat="server" Visible="false" Text="There are more dashboard users than the licence allows." />
<asp:Label ID="LabelLicenseUserDrillDesigners" runat="server" Visible="false" Text="There are more drilldown designers than the licence allows." />
<asp:Label ID="LabelLicenseUserDrillUsers" runat="server" Visible="false" Text="There are more drilldown users than the licence allows." />
<asp:Label ID="LabelLicenseUserKpiDesigners" runat="server" Visible="false" Text="There are more KPI designers than the licence allows." />
<asp:Label ID="LabelLicenseUserKpiUsers" runat="server" Visible="false" Text="There are more KPI users than the licence allows." />
<asp:Label ID="LabelLicenseUserProDesigners" runat="server" Visible="false" Text="There are more professional designers than the licence allows." />
<asp:Label ID="LabelLicenseUserProUsers" runat="server" Visible="false" Text="There are more professional users than the licence allows." />
<asp:Label ID="LabelLicenseBuildVer" runat="server" Visible="false" Text="The licence key is for another version of the application." />
<asp:Label ID="LabelLicenseAccountsCount" runat="server" Visible="false" Text="There are more accounts than the licence allows." />
<asp:Label ID="LabelLicenseDesignerAccountsCount" runat="server" Visible="false" Text="There are more designer accounts than the licence allows." />
<asp:Label ID="LabelCheckAgreement" runat="server" Visible="false" Text="Please agree to the licence agreement first." />
<asp:Label ID="LabelLicenseNotSaved" runat="server" Visible="false" Text="The licence key was not saved." />
<asp:Label ID="LabelLicenseSaved" runat="server" Visible="false" Text="The licence key was saved." />
