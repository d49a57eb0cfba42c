<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DefaultA.aspx.cs" Inherits="BusMapProject.BUS.GUI.AdminPackage.DefaultA" %>
<%@ Register Src="WC_BusRouteCreateUI.ascx" TagName="WC_BusRouteCreateUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusRouteViewDetailUI.ascx" TagName="WC_BusRouteViewDetailUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusRouteEditUI.ascx" TagName="WC_BusRouteEditUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusRouteViewListUI.ascx" TagName="WC_BusRouteViewListUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusStopCreateUI.ascx" TagName="WC_BusStopCreateUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusStopViewDetailUI.ascx" TagName="WC_BusStopViewDetailUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusStopEditUI.ascx" TagName="WC_BusStopEditUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusRouteSearchUI.ascx" TagName="WC_BusRouteSearchUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusStopSearchUI.ascx" TagName="WC_BusStopSearchUI" TagPrefix="uc" %>
<%@ Register Src="WC_BusStopViewListUI.ascx" TagName="WC_BusStopViewListUI" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Bus Map - Administration</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:WC_BusRouteCreateUI ID="routecreate" runat="server" />
        <uc:WC_BusRouteViewDetailUI ID="routedetailed" runat="server" />
        <uc:WC_BusRouteEditUI ID="routedetailed_enable" runat="server" />
        <uc:WC_BusRouteViewListUI ID="routeviewlist" runat="server" />
        <uc:WC_BusRouteSearchUI ID="routesearch" runat="server" />
        <uc:WC_BusStopCreateUI ID="stopcreate" runat="server" />
        <uc:WC_BusStopViewDetailUI ID="stopdetailed" runat="server" />
        <uc:WC_BusStopEditUI ID="stopdetailed_enable" runat="server" />
        <uc:WC_BusStopSearchUI ID="stopsearch" runat="server" />
        <uc:WC_BusStopViewListUI ID="stopviewlist" runat="server" />
    </form>
</body>
</html>
