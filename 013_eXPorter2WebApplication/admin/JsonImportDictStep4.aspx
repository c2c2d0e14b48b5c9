<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.JsonImportDictStep4" %>
