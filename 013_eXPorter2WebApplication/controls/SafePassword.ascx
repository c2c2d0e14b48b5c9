<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SafePassword" %>
<script type="text/javascript">
// The password box shows what hfPasswordOrRandom holds (a stand-in number for a stored password, or the
// password typed before a postback), so an untouched box posts that value back unchanged.
function EXP_MyDataBindSafePassword(scopeId) {
  var inputs = document.getElementById(scopeId).getElementsByTagName('input'), box = null, value = null;
  for (var i = 0; i < inputs.length; i++) {
    if (/txtPassword$/.test(inputs[i].id)) box = inputs[i];
    if (/hfPasswordOrRandom$/.test(inputs[i].id)) value = inputs[i].value;
  }
  if (box) box.value = value;
}
</script>
<asp:Label ID="lblScope" runat="server">
<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
<asp:HiddenField ID="hfPasswordOrRandom" runat="server" />
<asp:HiddenField ID="hfRandom" runat="server" />
<asp:HiddenField ID="hfLblScopeId" runat="server" />
</asp:Label>
