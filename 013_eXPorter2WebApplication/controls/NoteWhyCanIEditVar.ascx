<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.NoteWhyCanIEditVar" %>
<asp:Label ID="lblWhyCanIEdit" runat="server" Text="You can edit this variable because you may edit the {0} &quot;{1}&quot; of dictionary &quot;{2}&quot;, which uses it." />
