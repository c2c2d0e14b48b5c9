<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.DrilldownSetDisplayGridSelect" %>
<select id="ddlDisplayGrid" runat="server" class="js_displayGrid">
<option value="0">1 x 1</option><option value="1">1 x 2</option><option value="2">1 x 3</option><option value="3">1 x 4</option>
<option value="4">2 x 1</option><option value="5">2 x 2</option><option value="6">2 x 3</option><option value="7">2 x 4</option>
<option value="8">3 x 1</option><option value="9">3 x 2</option><option value="10">3 x 3</option><option value="11">3 x 4</option>
<option value="12">4 x 1</option><option value="13">4 x 2</option><option value="14">4 x 3</option><option value="15">4 x 4</option>
</select>
