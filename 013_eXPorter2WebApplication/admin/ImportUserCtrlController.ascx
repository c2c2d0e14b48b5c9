<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserCtrl" %>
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
<asp:Label ID="Label1" runat="server" Text="(users export files end in .xus)" />
</div>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Cancel" />
<asp:Button ID="ButtonNext" runat="server" OnClick="ButtonNext_Click" Text="Next" />
