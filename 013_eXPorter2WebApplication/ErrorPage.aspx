<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ErrorPage" MasterPageFile="~/eXPorter2Install.Master" Title="Error" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelMessage" runat="server" />
<asp:TextBox ID="TextBoxMailContents" runat="server" />
<asp:LinkButton ID="LinkButtonSendMail" runat="server" OnClick="LinkButtonSendMail_Click" Text="Button Send Mail" />
</asp:Content>
