<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.GlobalSettingsCtrl" %>
<%@ Register Src="~/controls/EmailConfigurationCtrl.ascx" TagName="EmailConfigurationCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/SMSConfigurationCtrl.ascx" TagName="SMSConfigurationCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/SysLPConfigurationCtrl.ascx" TagName="SysLPConfigurationCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/OtherConfigurationCtrl.ascx" TagName="OtherConfigurationCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/DrilldownConfigurationCtrl.ascx" TagName="DrilldownConfigurationCtrl" TagPrefix="uc" %>
<asp:Label ID="lblGlobalSettings" runat="server" Text="Global settings" />
<asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
<ajaxToolkit:TabPanel ID="TabEmail" runat="server" HeaderText="E-mail"><ContentTemplate>
<uc:EmailConfigurationCtrl ID="EmailConfigurationCtrl1" runat="server" />
</ContentTemplate></ajaxToolkit:TabPanel>
<ajaxToolkit:TabPanel ID="TabSMS" runat="server" HeaderText="SMS"><ContentTemplate>
<uc:SMSConfigurationCtrl ID="SMSConfigurationCtrl1" runat="server" />
</ContentTemplate></ajaxToolkit:TabPanel>
<ajaxToolkit:TabPanel ID="TabDrilldown" runat="server" HeaderText="Drilldown"><ContentTemplate>
<uc:DrilldownConfigurationCtrl ID="DrilldownConfigurationCtrl1" runat="server" />
</ContentTemplate></ajaxToolkit:TabPanel>
<ajaxToolkit:TabPanel ID="TabSysLP" runat="server" HeaderText="System LPs"><ContentTemplate>
<uc:SysLPConfigurationCtrl ID="SysLPConfigurationCtrl1" runat="server" />
</ContentTemplate></ajaxToolkit:TabPanel>
<ajaxToolkit:TabPanel ID="TabOther" runat="server" HeaderText="Other"><ContentTemplate>
<uc:OtherConfigurationCtrl ID="OtherConfigurationCtrl1" runat="server" />
</ContentTemplate></ajaxToolkit:TabPanel>
</ajaxToolkit:TabContainer>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" CausesValidation="false" Text="Back" />
