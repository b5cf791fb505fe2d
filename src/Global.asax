<%@ Application Codebehind="Global.asax.cs" Inherits="adfsToShibMetadata.MvcApplication" Language="C#" %>
