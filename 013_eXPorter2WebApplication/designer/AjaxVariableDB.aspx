<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.designer.AjaxVariableDB" EnableViewState="false" EnableSessionState="ReadOnly" %>
