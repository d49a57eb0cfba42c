<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_BusRouteEditUI.ascx.cs" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusRouteEditUI" %>
<h3>Edit a bus route</h3>
