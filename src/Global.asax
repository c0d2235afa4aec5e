<%@ Application Inherits="ClientSideValidationBug001.MvcApplication" Language="C#" %>
