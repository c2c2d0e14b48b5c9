<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveDictionaryCtrl" %>
<%@ Register Src="~/controls/DictDependencyList.ascx" TagName="DictDependencyList" TagPrefix="uc" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Label ID="lblCreateDict" runat="server" Text="Save the dictionary" />
<asp:Panel ID="pnlCreateDict" runat="server">
<asp:Label ID="lblHeading" runat="server" Text="Give the dictionary a name and save it." />
<asp:Label ID="lblDictonaryName" runat="server" Text="Dictionary name" />
<ex:eTextBox ID="TextBoxName" runat="server" MaxLength="50" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxName" Display="None" ErrorMessage="Enter the dictionary's name." />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxName" Display="None" ValidationExpression="<%$ Resources:RegexStrings, ValidDictName %>" ErrorMessage="A dictionary name begins with a letter or an underscore and holds only letters, digits and underscores." />
<asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="TextBoxName" Display="None" OnServerValidate="CustomValidator1_ServerValidate" />
<asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<uc:DictDependencyList ID="DictDependencyList1" runat="server" Visible="false" />
<table>
<tr id="TRButtons" runat="server"><td id="Td1" runat="server"></td><td id="Td2" runat="server">
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" CausesValidation="false" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
<asp:Button ID="ButtonRepair" runat="server" Text="Repair" Visible="false" CausesValidation="false" OnClick="ButtonRepair_Click" />
</td><td id="Td3" runat="server"></td></tr>
<tr id="TRLabelFinished" runat="server" visible="false"><td id="Td4" runat="server"></td><td id="Td5" runat="server">
<asp:Label ID="LabelFinished" runat="server" Text="The dictionary has been created." />
<asp:Label ID="LabelFinishedUpdate" runat="server" Text="The dictionary has been updated." />
<asp:Label ID="LabelFinishedUpdateDemoDict" runat="server" Text="The demo dictionary's data source changed: it was saved under its own name." />
</td><td id="Td6" runat="server"></td></tr>
<tr id="TRButtonFinished" runat="server" visible="false"><td id="Td7" runat="server"></td><td id="Td8" runat="server">
<asp:Button ID="ButtonFinish" runat="server" Text="Finish" CausesValidation="false" OnClick="ButtonFinish_Click" />
</td><td id="Td9" runat="server"></td></tr>
</table>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="pnlCreateDict" />
