<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableValueListByHand" %>
<asp:HiddenField ID="HiddenFieldValues" runat="server" />
<asp:Label ID="lblDefaultValue" runat="server" Text="Value:" />
<ex:eTextBox ID="TextBoxValue" runat="server" />
<asp:CustomValidator ID="CustomValidatorAdd" runat="server" Display="Dynamic" ErrorMessage="The value does not match the data type." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="CustomValidatorAdd" />
<asp:Image ID="ImagePickDateForValue" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
<button id="ButtonJSAdd" runat="server" type="button">Add</button>
<button id="ButtonJSDel" runat="server" type="button">Remove</button><br />
<ex:bListBox ID="ListBoxValues" runat="server" Rows="6" SelectionMode="Multiple" />
<asp:CustomValidator ID="CustomValidatorList" runat="server" Display="Dynamic" ErrorMessage="Add at least one value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderList" runat="server" TargetControlID="CustomValidatorList" />
