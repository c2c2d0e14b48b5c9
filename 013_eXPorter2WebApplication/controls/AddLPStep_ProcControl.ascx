<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.AddLPStep_ProcControl" %>
<asp:RadioButton ID="RadioWait" runat="server" GroupName="Action" Text="Wait" />
<asp:RadioButton ID="RadioWaitSeconds" runat="server" GroupName="Wait" Text="for seconds:" />
<asp:TextBox ID="TextBoxSeconds" runat="server" />
<asp:RadioButton ID="RadioWaitUntil" runat="server" GroupName="Wait" Text="until:" />
<asp:TextBox ID="TextBoxHour" runat="server" />:<asp:TextBox ID="TextBoxMin" runat="server" />:<asp:TextBox ID="TextBoxSec" runat="server" />
<asp:DropDownList ID="ddlAmPm" runat="server" />
<asp:RadioButton ID="RadioGoto" runat="server" GroupName="Action" Text="Go to step:" />
<asp:DropDownList ID="ddlGotoStep" runat="server" />
