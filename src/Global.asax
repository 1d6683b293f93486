<%@ Application Codebehind="Global.asax.cs" Inherits="SweetSurvey.MvcApplication" Language="C#" %>
