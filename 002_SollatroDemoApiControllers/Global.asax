<%@ Application Inherits="SollatroDemoApi.MvcApplication" Language="C#" %>
