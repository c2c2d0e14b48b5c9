<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictCtrl" %>
<asp:Label ID="LabelTitle" runat="server" />
<div>
<asp:Label ID="lblUploadIn" runat="server" Text="Give the export file to import in one of two ways." />
</div>
<div>
<asp:Label ID="lblUseThis" runat="server" Text="A file in your folders:" />
<asp:Label ID="lblFileName" runat="server" Text="File:" />
<ex:eTextBox ID="TextBoxFileName" runat="server" />
<asp:Button ID="ButtonBrowseFile" runat="server" OnClick="ButtonBrowseFile_Click" Text="Browse..." />
</div>
<div>
<asp:Label ID="Label2" runat="server" Text="or" />
<asp:Label ID="lblUpload" runat="server" Text="A file from your computer:" />
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Label ID="Label1" runat="server" Text="(dictionary export files end in .xdi)" />
</div>
<div>
<asp:CheckBox ID="chkAllowPartialImport" runat="server" Text="Allow partial import" />
<asp:Image ID="imgInfoHelp" runat="server" AlternateText="?" ToolTip="Import a dictionary even where some of its tables or columns are missing in the database; they are left out." />
</div>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonNext" runat="server" OnClick="ButtonNext_Click" Text="Next" />
