<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AddTablesViewsCtrl" %>
<asp:HiddenField ID="HiddenFieldSelection" runat="server" />
<asp:HiddenField ID="HiddenFieldRemovedIndexes" runat="server" />
<asp:Label ID="lblAddTables" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <asp:Panel ID="Panel1" runat="server" DefaultButton="ButtonSearch">
      <table id="TableTop" runat="server">
        <tr id="TrSchema" runat="server">
          <td><asp:Label ID="LabelSchema" runat="server" /></td>
          <td><ex:bDropDownList ID="ddlSchema" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSchema_SelectedIndexChanged" />
              <ajaxToolkit:ListSearchExtender ID="ListSearchExtender3" runat="server" TargetControlID="ddlSchema" /></td>
        </tr>
        <tr>
          <td><asp:Label ID="lblSearch" runat="server" /></td>
          <td><asp:TextBox ID="TextBoxSearch" runat="server" /> <asp:Button ID="ButtonSearch" runat="server" OnClick="ButtonSearch_Click" /></td>
        </tr>
      </table>
      <asp:Label ID="lblAvailable" runat="server" />
      <div id="Div_ajax" runat="server">
        <asp:Label ID="lblTableAdd" runat="server" />
        <asp:Label ID="Label1" runat="server" />
        <asp:GridView ID="GridViewSrc" runat="server" AutoGenerateColumns="false" ShowHeader="false" AllowPaging="true" PageSize="15" OnPageIndexChanging="GridViewSrc_PageIndexChanging">
          <Columns>
            <asp:TemplateField>
              <ItemTemplate><a href="javascript:void(0);" onclick="<%# string.Format("exp_addTablesViews.AddItem({0}, {1}, '{2}', -1, -1, null, '{3}');", (bool)Eval("IsView") ? "true" : "false", Eval("IDItem"), eXPorter2Common.Common.EscapeValueForJavascript((string)Eval("Name")), eXPorter2Common.Common.EscapeValueForJavascript(Eval("DictTableName") as string ?? "")) %>"><%# Server.HtmlEncode((string)Eval("Name")) %></a></ItemTemplate>
            </asp:TemplateField>
          </Columns>
        </asp:GridView>
      </div>
    </asp:Panel>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<table id="TableSpace" runat="server"><tr><td></td></tr></table>
<asp:Label ID="lblSelected" runat="server" />
<asp:Label ID="lblClick" runat="server" />
<table>
  <tr><th><asp:Label ID="lblATable" runat="server" /></th></tr>
  <tr><td><asp:Image ID="ImageRemove1" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove1" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove2" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove2" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove3" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove3" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove4" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove4" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove5" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove5" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove6" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove6" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove7" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove7" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove8" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove8" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove9" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove9" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove10" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove10" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove11" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove11" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove12" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove12" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove13" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove13" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove14" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove14" runat="server" /></td></tr>
  <tr><td><asp:Image ID="ImageRemove15" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" /><asp:Label ID="LabelRemove15" runat="server" /></td></tr>
  <tr><td id="TDPaging" runat="server"></td></tr>
</table>
<asp:LinkButton ID="lnkTableEnquiry" runat="server" OnClick="lnkTableEnquiry_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
<asp:Button ID="btnDone" runat="server" OnClick="btnDone_Click" />
