<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SecurityRemoveLPDashCtrl" %>
<asp:Image ID="ImageWarning" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Warning" />
<asp:Label ID="LabelDependency1" runat="server" Text="The {0} {1} can't be taken from the {2} {3}{4}." />
