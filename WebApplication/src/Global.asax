<%@ Application Language="C#" Inherits="WebApplication.Global" %>
