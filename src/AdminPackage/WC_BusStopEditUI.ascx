<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_BusStopEditUI.ascx.cs" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopEditUI" %>
<h3>Edit a bus stop</h3>
