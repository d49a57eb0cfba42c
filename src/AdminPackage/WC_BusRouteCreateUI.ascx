<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_BusRouteCreateUI.ascx.cs" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusRouteCreateUI" %>
<h3>Create a bus route</h3>
