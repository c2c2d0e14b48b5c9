<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableValueListByHand" %>
<asp:HiddenField ID="HiddenFieldValues" runat="server" />
<asp:Label ID="lblDefaultValue" runat="server" Text="Value:" />
<ex:eTextBox ID="TextBoxValue" runat="server" />
<asp:CustomValidator ID="CustomValidatorAdd" runat="server" ControlToValidate="TextBoxValue" ValidateEmptyText="true" Display="Dynamic" Text="Enter a value of the variable's type." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="CustomValidatorAdd" />
<asp:Image ID="ImagePickDateForValue" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
<button id="ButtonJSAdd" runat="server" type="button">Add</button>
<button id="ButtonJSDel" runat="server" type="button">Remove</button>
<ex:bListBox ID="ListBoxValues" runat="server" SelectionMode="Multiple" />
<asp:CustomValidator ID="CustomValidatorList" runat="server" ValidateEmptyText="true" Display="Dynamic" Text="Enter at least one value." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderList" runat="server" TargetControlID="CustomValidatorList" />
