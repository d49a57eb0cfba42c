<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_BusStopViewListUI.ascx.cs" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopViewListUI" %>
<h3>List of bus stops</h3>
