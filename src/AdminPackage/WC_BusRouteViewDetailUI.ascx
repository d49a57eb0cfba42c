<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_BusRouteViewDetailUI.ascx.cs" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusRouteViewDetailUI" %>
<h3>Bus route detail</h3>
