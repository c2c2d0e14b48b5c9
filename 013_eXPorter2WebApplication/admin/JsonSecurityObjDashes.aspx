<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.JsonSecurityObjDashes" %>
