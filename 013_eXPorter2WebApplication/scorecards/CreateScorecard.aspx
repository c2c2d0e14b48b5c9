<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.CreateScorecard" MasterPageFile="~/eXPorter2Scorecard.master" Title="Create Scorecard" %>
<%@ Register Src="~/scorecards/Edit_Scorecard.ascx" TagName="EditScorecardCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="Create Scorecard" /></h2>
<uc:EditScorecardCtrl ID="EditScorecardCtrl1" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClientClick="return sc_save($('.js_scError').attr('id'));" UseSubmitBehavior="false" />
</asp:Content>
