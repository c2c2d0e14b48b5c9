<%@ WebHandler Language="C#" Class="eXPorter2WebApplication.scorecards.GenSpeedo" %>
