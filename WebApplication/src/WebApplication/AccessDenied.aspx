<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AccessDenied.aspx.cs" Inherits="WebApplication.AccessDenied" %>
<!DOCTYPE html>
<html>
<head><title>Access denied</title></head>
<body>
    <h1>Access denied</h1>
    <p>You are not allowed to see this tab. <a href="DefaultPage.aspx">Back to the home page</a></p>
</body>
</html>
