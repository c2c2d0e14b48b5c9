<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.iBuilder.LoginIBuilder" MasterPageFile="~/eXPorter2Install.Master" Title="Login" %>
