<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SelectEP" %>
<asp:Label ID="lblSelectEPType" runat="server" Text="EP type:" />
<ex:eDropDownList ID="ddlSelectEPType" runat="server" onchange="exp_selectEP.Search();" />
<asp:Label ID="LblSearch" runat="server" />
<asp:TextBox ID="TextBoxSearch" runat="server" onkeyup="exp_selectEP.Search();" />
<asp:Label ID="LabelNoEPs" runat="server" Visible="false" Text="There are no EPs." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <input type="button" id="SearchTrigger" runat="server" style="display:none" onserverclick="SearchTrigger_Click" />
    <div id="div_Ajax" runat="server">
      <ex:RadioGridView ID="GridViewOpenEP" runat="server" AutoGenerateColumns="false" IDFieldName="IDReport" OnRowCommand="GridViewEPs_RowCommand">
        <Columns>
          <asp:BoundField DataField="EPName" SortExpression="EPName" />
          <asp:BoundField DataField="EPTypeName" SortExpression="EPTypeName" />
          <asp:BoundField DataField="Owner" SortExpression="Owner" />
          <asp:BoundField DataField="DateCreated" SortExpression="DateCreated" />
          <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkOpen" runat="server" CommandName="OpenEP" CommandArgument='<%# Eval("IDReport") %>' Text="Open" /></ItemTemplate></asp:TemplateField>
          <asp:BoundField DataField="DateModified" SortExpression="DateModified" />
        </Columns>
      </ex:RadioGridView>
      <ex:CheckBoxGridView ID="GridViewLPStep" runat="server" AutoGenerateColumns="false" IDFieldName="IDReport" Visible="false" OnRowCommand="GridViewEPs_RowCommand">
        <Columns>
          <asp:BoundField DataField="EPName" HeaderText="EP" SortExpression="EPName" />
          <asp:BoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" />
          <asp:BoundField DataField="EPTypeName" HeaderText="Type" SortExpression="EPTypeName" />
        </Columns>
      </ex:CheckBoxGridView>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<script type="text/javascript">
var exp_selectEP = { timer: null, Search: function () { clearTimeout(this.timer); this.timer = setTimeout(function () { __doPostBack('<%= SearchTrigger.UniqueID %>', ''); }, 400); } };
</script>
