<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DSNLoginCtrl" %>
<script type="text/javascript" src="DSNLogin.js"></script>
<table>
<tr><td>User name</td><td><ex:eTextBox ID="TextBoxUserName" runat="server" /></td></tr>
<tr><td>Password</td><td><ex:eTextBox ID="TextBoxPassword" runat="server" TextMode="Password" /></td></tr>
<tr id="TRErrorMsgHide" runat="server"><td colspan="2"><a href="#" onclick="return exp_DSNLogin.ToggleError();">Show the error of the last login</a></td></tr>
<tr><td colspan="2"><asp:Label ID="LabelErrorMessage" runat="server" /></td></tr>
</table>
<asp:CustomValidator ID="CustomFieldValidator1" runat="server" Display="None" />
<asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
