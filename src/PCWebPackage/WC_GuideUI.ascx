<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_GuideUI.ascx.cs" Inherits="BusMapProject.BUS.GUI.PCWebPackage.WC_GuideUI" %>
<h2>Guide</h2>
