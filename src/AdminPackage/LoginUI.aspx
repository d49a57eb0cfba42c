<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LoginUI.aspx.cs" Inherits="BusMapProject.BUS.GUI.AdminPackage.LoginUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>Bus Map - Login</title>
</head>
<body>
    <a href="DefaultA.aspx">Administration</a>
</body>
</html>
