<%@ Application Codebehind="Global.asax.cs" Inherits="Seltevan.Global" Language="C#" %>
