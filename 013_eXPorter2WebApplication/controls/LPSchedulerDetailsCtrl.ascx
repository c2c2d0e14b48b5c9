<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.LPSchedulerDetailsCtrl" %>
<asp:HiddenField ID="HiddenFieldDStartDate" runat="server" />
<asp:HiddenField ID="HiddenFieldDEndDate" runat="server" />
<asp:HiddenField ID="HiddenFieldWStartDate" runat="server" />
<asp:HiddenField ID="HiddenFieldWEndDate" runat="server" />
<asp:HiddenField ID="HiddenFieldMStartDate" runat="server" />
<asp:HiddenField ID="HiddenFieldMEndDate" runat="server" />
<asp:HiddenField ID="HiddenFieldOStartDate" runat="server" />
<table id="TableMain" runat="server"><tr><td>
  <asp:Label ID="lblSchedulerDetails" runat="server" Text="Schedule details" /><br />
  <asp:Label ID="lblLPName" runat="server" Text="LP:" />
  <ex:eTextBox ID="TextBoxLPName" runat="server" ReadOnly="true" /><br />
  <asp:Label ID="lblPerformTask" runat="server" Text="Perform this task:" />
  <ex:bDropDownList ID="ddlTask" runat="server" onchange="exp_lpSchedulerDetailsManager.OnTaskChange();">
    <asp:ListItem Text="Daily" Value="0" /><asp:ListItem Text="Weekly" Value="1" /><asp:ListItem Text="Monthly" Value="2" /><asp:ListItem Text="One time only" Value="3" />
  </ex:bDropDownList><br />
  <asp:Label ID="lblSelectTimeDay" runat="server" Text="Select the time and day you want this task to start:" />
  <asp:Panel ID="PanelDaily" runat="server">
    <asp:Label ID="lblDStartTime" runat="server" Text="Start time:" />
    <ex:bDropDownList ID="ddlDHours" runat="server" />
    <ex:bDropDownList ID="ddlDMin" runat="server" DataTextFormatString="{0:00}" />
    <ex:bDropDownList ID="ddlDAMPM" runat="server"><asp:ListItem Text="AM" Value="AM" /><asp:ListItem Text="PM" Value="PM" /></ex:bDropDownList>
    <asp:Label ID="lblDEg" runat="server" Text="(e.g. 9:30 AM)" /><br />
    <asp:Label ID="lblDStartDate" runat="server" Text="Start date:" />
    <ex:eTextBox ID="TextBoxDStartDate" runat="server" />
    <asp:Image ID="ImagePickDateDStart" runat="server" AlternateText="Pick a date" /><br />
    <asp:Label ID="lblDEndDate" runat="server" Text="End date:" />
    <ex:eTextBox ID="TextBoxDEndDate" runat="server" />
    <asp:Image ID="ImagePickDateDEnd" runat="server" AlternateText="Pick a date" /><br />
    <asp:CustomValidator ID="CustomValidatorDay" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateDay" ErrorMessage="The end date must be later than the start date and time." />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDay" runat="server" TargetControlID="CustomValidatorDay" />
    <asp:CustomValidator ID="CustomValidatorDay3" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateDay3" ErrorMessage="The start date and time must be later than now." OnServerValidate="CustomValidatorDay3_ServerValidate" />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDay3" runat="server" TargetControlID="CustomValidatorDay3" />
  </asp:Panel>
  <asp:Panel ID="PanelWeekly" runat="server">
    <asp:Label ID="lblWStartTime" runat="server" Text="Start time:" />
    <ex:bDropDownList ID="ddlWHours" runat="server" />
    <ex:bDropDownList ID="ddlWMin" runat="server" DataTextFormatString="{0:00}" />
    <ex:bDropDownList ID="ddlWAMPM" runat="server"><asp:ListItem Text="AM" Value="AM" /><asp:ListItem Text="PM" Value="PM" /></ex:bDropDownList>
    <asp:Label ID="lblWEg" runat="server" Text="(e.g. 9:30 AM)" /><br />
    <asp:Label ID="lblWStartDate" runat="server" Text="Start date:" />
    <ex:eTextBox ID="TextBoxWStartDate" runat="server" />
    <asp:Image ID="ImagePickDateWStart" runat="server" AlternateText="Pick a date" /><br />
    <asp:Label ID="lblWEndDate" runat="server" Text="End date:" />
    <ex:eTextBox ID="TextBoxWEndDate" runat="server" />
    <asp:Image ID="ImagePickDateWEnd" runat="server" AlternateText="Pick a date" /><br />
    <asp:Label ID="lblSelectWeekDays" runat="server" Text="Select the day(s) of the week:" /><br />
    <asp:CheckBox ID="chkMonday" runat="server" Text="Monday" />
    <asp:CheckBox ID="chkTuesday" runat="server" Text="Tuesday" />
    <asp:CheckBox ID="chkWednesday" runat="server" Text="Wednesday" />
    <asp:CheckBox ID="chkThursday" runat="server" Text="Thursday" />
    <asp:CheckBox ID="chkFriday" runat="server" Text="Friday" />
    <asp:CheckBox ID="chkSaturday" runat="server" Text="Saturday" />
    <asp:CheckBox ID="chkSunday" runat="server" Text="Sunday" />
    <asp:CustomValidator ID="CustomValidatorWeek" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateWeek" ErrorMessage="The end date must be later than the start date and time." />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderWeek" runat="server" TargetControlID="CustomValidatorWeek" />
    <asp:CustomValidator ID="CustomValidatorWeek2" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateWeek2" ErrorMessage="None of the chosen days of the week falls between the start and end dates." OnServerValidate="CustomValidatorWeek2_ServerValidate" />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderWeek2" runat="server" TargetControlID="CustomValidatorWeek2" />
    <asp:CustomValidator ID="CustomValidatorWeek3" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateWeek3" ErrorMessage="The start date and time must be later than now." OnServerValidate="CustomValidatorWeek3_ServerValidate" />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderWeek3" runat="server" TargetControlID="CustomValidatorWeek3" />
    <asp:CustomValidator ID="CustomValidatorWeek4" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateWeek4" ErrorMessage="Choose at least one day of the week." />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderWeek4" runat="server" TargetControlID="CustomValidatorWeek4" />
  </asp:Panel>
  <asp:Panel ID="PanelMonthly" runat="server">
    <asp:Label ID="lblRunOn" runat="server" Text="Run on day" />
    <ex:bDropDownList ID="ddlMonthDate" runat="server"><asp:ListItem Text="1" Value="1" /><asp:ListItem Text="2" Value="2" /><asp:ListItem Text="3" Value="3" /><asp:ListItem Text="4" Value="4" /><asp:ListItem Text="5" Value="5" /><asp:ListItem Text="6" Value="6" /><asp:ListItem Text="7" Value="7" /><asp:ListItem Text="8" Value="8" /><asp:ListItem Text="9" Value="9" /><asp:ListItem Text="10" Value="10" /><asp:ListItem Text="11" Value="11" /><asp:ListItem Text="12" Value="12" /><asp:ListItem Text="13" Value="13" /><asp:ListItem Text="14" Value="14" /><asp:ListItem Text="15" Value="15" /><asp:ListItem Text="16" Value="16" /><asp:ListItem Text="17" Value="17" /><asp:ListItem Text="18" Value="18" /><asp:ListItem Text="19" Value="19" /><asp:ListItem Text="20" Value="20" /><asp:ListItem Text="21" Value="21" /><asp:ListItem Text="22" Value="22" /><asp:ListItem Text="23" Value="23" /><asp:ListItem Text="24" Value="24" /><asp:ListItem Text="25" Value="25" /><asp:ListItem Text="26" Value="26" /><asp:ListItem Text="27" Value="27" /><asp:ListItem Text="28" Value="28" /><asp:ListItem Text="29" Value="29" /><asp:ListItem Text="30" Value="30" /><asp:ListItem Text="31" Value="31" /></ex:bDropDownList>
    <asp:Label ID="lblEveryMonth" runat="server" Text="of every month" /><br />
    <asp:Label ID="lblMStartTime" runat="server" Text="Start time:" />
    <ex:bDropDownList ID="ddlMHours" runat="server" />
    <ex:bDropDownList ID="ddlMMin" runat="server" DataTextFormatString="{0:00}" />
    <ex:bDropDownList ID="ddlMAMPM" runat="server"><asp:ListItem Text="AM" Value="AM" /><asp:ListItem Text="PM" Value="PM" /></ex:bDropDownList>
    <asp:Label ID="lblMEg" runat="server" Text="(e.g. 9:30 AM)" /><br />
    <asp:Label ID="lblMStartDate" runat="server" Text="Start date:" />
    <ex:eTextBox ID="TextBoxMStartDate" runat="server" />
    <asp:Image ID="ImagePickDateMStart" runat="server" AlternateText="Pick a date" /><br />
    <asp:Label ID="lblMEndDate" runat="server" Text="End date:" />
    <ex:eTextBox ID="TextBoxMEndDate" runat="server" />
    <asp:Image ID="ImagePickDateMEnd" runat="server" AlternateText="Pick a date" /><br />
    <asp:CustomValidator ID="CustomValidatorMonth" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateMonth" ErrorMessage="The end date must be later than the start date and time." />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderMonth" runat="server" TargetControlID="CustomValidatorMonth" />
    <asp:CustomValidator ID="CustomValidatorMonth2" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateMonth2" ErrorMessage="The chosen day of the month does not fall between the start and end dates." OnServerValidate="CustomValidatorMonth2_ServerValidate" />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderMonth2" runat="server" TargetControlID="CustomValidatorMonth2" />
    <asp:CustomValidator ID="CustomValidatorMonth3" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateMonth3" ErrorMessage="The start date and time must be later than now." OnServerValidate="CustomValidatorMonth3_ServerValidate" />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderMonth3" runat="server" TargetControlID="CustomValidatorMonth3" />
  </asp:Panel>
  <asp:Panel ID="PanelOneTimeOnly" runat="server">
    <asp:Label ID="lblOStartTime" runat="server" Text="Start time:" />
    <ex:bDropDownList ID="ddlOHours" runat="server" />
    <ex:bDropDownList ID="ddlOMin" runat="server" DataTextFormatString="{0:00}" />
    <ex:bDropDownList ID="ddlOAMPM" runat="server"><asp:ListItem Text="AM" Value="AM" /><asp:ListItem Text="PM" Value="PM" /></ex:bDropDownList>
    <asp:Label ID="lblOEg" runat="server" Text="(e.g. 9:30 AM)" /><br />
    <asp:Label ID="lblOStartDate" runat="server" Text="Start date:" />
    <ex:eTextBox ID="TextBoxOStartDate" runat="server" />
    <asp:Image ID="ImagePickDateOStart" runat="server" AlternateText="Pick a date" /><br />
    <asp:CustomValidator ID="CustomValidatorOneTime3" runat="server" Display="None" ClientValidationFunction="exp_lpSchedulerDetailsManager.ValidateOneTime3" ErrorMessage="The start date and time must be later than now." OnServerValidate="CustomValidatorOneTime3_ServerValidate" />
    <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderOneTime3" runat="server" TargetControlID="CustomValidatorOneTime3" />
  </asp:Panel>
  <asp:Panel ID="PanelRepeat" runat="server">
    <asp:CheckBox ID="chkRepeat" runat="server" Text="Repeat task every" onclick="exp_lpSchedulerDetailsManager.OnChkRepeatClick();" />
    <asp:TextBox ID="txtRepeatTaskEvery" runat="server" Columns="4" />
    <asp:DropDownList ID="ddlRepeatTaskEveryUnit" runat="server" />
    <asp:Label ID="lblDuration" runat="server" Text="for a duration of" />
    <asp:TextBox ID="txtRepeatForADurationOf" runat="server" Columns="4" />
    <asp:DropDownList ID="ddlRepeatForADurationOfUnit" runat="server" />
    <asp:CheckBox ID="chkRepeatForever" runat="server" Text="Repeat forever" onclick="exp_lpSchedulerDetailsManager.OnChkRepeatClick();" />
  </asp:Panel>
</td></tr></table>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <asp:Panel ID="PanelButtons" runat="server">
      <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
      <asp:Button ID="ButtonDelete" runat="server" Text="Back to the schedules" OnClick="ButtonDelete_Click" CausesValidation="false" />
      <asp:Button ID="ButtonSave" runat="server" Text="Next" OnClick="ButtonSave_Click" OnClientClick="exp_lpSchedulerDetailsManager.OnSaveClick();" />
    </asp:Panel>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="PanelButtons" />
