<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SaveEP_Xml" %>
<asp:CheckBox ID="CheckBoxXml" runat="server" Text="Export to XML" onclick="exp_saveEP_XmlManager.OnLoad();" />
<table>
  <tr><td><asp:Label ID="xmllblDestinationFolder" runat="server" Text="Destination folder:" /></td>
      <td><ex:eTextBox ID="TextBoxDestinationFolder" runat="server" /> <asp:Button ID="ButtonBrowseFolder" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFolder_Click" /></td></tr>
  <tr><td><asp:Label ID="xmllblFileName" runat="server" Text="File name:" /></td>
      <td><ex:eTextBox ID="TextBoxFileName" runat="server" /> <asp:Button ID="ButtonBrowseFile" runat="server" Text="..." CausesValidation="false" OnClick="ButtonBrowseFile_Click" />
        <asp:CustomValidator ID="CustomValidatorFileName" runat="server" ValidationGroup="SaveEP" Display="Dynamic" ClientValidationFunction="exp_saveEP_XmlManager.ValidateFileName" ErrorMessage="Enter the file name." />
        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFileName" runat="server" TargetControlID="CustomValidatorFileName" /></td></tr>
  <tr><td colspan="2"><asp:CheckBox ID="CheckBoxMakeCopy" runat="server" Text="Make a copy named" /> <asp:Image ID="imgInfoHelp" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" />
      <ex:eTextBox ID="txtCopyFileName" runat="server" /> <asp:Image ID="imgArrowVar" runat="server" ImageUrl="~/images/blank.gif" AlternateText="variables" /></td></tr>
</table>
