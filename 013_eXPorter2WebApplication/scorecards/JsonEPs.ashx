<%@ WebHandler Language="C#" Class="eXPorter2WebApplication.scorecards.JsonEPs" %>
