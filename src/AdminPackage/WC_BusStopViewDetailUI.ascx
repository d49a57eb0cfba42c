<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_BusStopViewDetailUI.ascx.cs" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopViewDetailUI" %>
<h3>Bus stop detail</h3>
