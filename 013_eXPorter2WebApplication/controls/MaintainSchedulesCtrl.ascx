<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MaintainSchedulesCtrl" %>
<script type="text/javascript" src="<%= ResolveUrl("~/controls/MaintainSchedulesCtrl.js") %>"></script>
<asp:HiddenField ID="HiddenFieldStartDate" runat="server" />
<asp:HiddenField ID="HiddenFieldEndDate" runat="server" />
<asp:Label ID="lblChangeDefDict" runat="server" Text="Maintain schedules" /><br />
<asp:Label ID="Label1" runat="server" Text="List the scheduled runs of an LP (leave the LP empty for all your LPs) between two dates." /><br />
<asp:Label ID="Label34" runat="server" Text="LP:" AssociatedControlID="TextBoxLPName" />
<ex:eTextBox ID="TextBoxLPName" runat="server" />
<asp:Button ID="ButtonOpenLP" runat="server" Text="Choose..." OnClick="ButtonOpenLP_Click" CausesValidation="false" /><br />
<asp:Label ID="Label2" runat="server" Text="Runs" /><br />
<asp:Label ID="Label3" runat="server" Text="From:" />
<asp:CheckBox ID="CheckBoxStartDate" runat="server" onclick="exp_maintainSchedulesManager.OnCheckBoxClick();" />
<ex:eTextBox ID="TextBoxStartDate" runat="server" onchange="exp_maintainSchedulesManager.OnStartCalClose();" />
<asp:CustomValidator ID="CustomValidatorStart" runat="server" Display="None" ClientValidationFunction="exp_maintainSchedulesManager.ValidateStart" ErrorMessage="Enter the start date as dd/mm/yyyy." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderStart" runat="server" TargetControlID="CustomValidatorStart" />
<asp:Image ID="ImagePickDateStart" runat="server" AlternateText="Pick a date" /><br />
<asp:Label ID="Label4" runat="server" Text="To:" />
<asp:CheckBox ID="CheckBoxEndDate" runat="server" onclick="exp_maintainSchedulesManager.OnCheckBoxClick();" />
<ex:eTextBox ID="TextBoxEndDate" runat="server" onchange="exp_maintainSchedulesManager.OnEndCalClose();" />
<asp:CustomValidator ID="CustomValidatorEnd" runat="server" Display="None" ClientValidationFunction="exp_maintainSchedulesManager.ValidateEnd" ErrorMessage="Enter the end date as dd/mm/yyyy." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderEnd" runat="server" TargetControlID="CustomValidatorEnd" />
<asp:Image ID="ImagePickDateEnd" runat="server" AlternateText="Pick a date" />
<asp:Label ID="Labelmm" runat="server" Text="(dd/mm/yyyy)" /><br />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
