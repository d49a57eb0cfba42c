<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DefaultU.aspx.cs" Inherits="BusMapProject.BUS.GUI.PCWebPackage.DefaultU" %>
<%@ Register Src="WC_MobileUI.ascx" TagName="WC_MobileUI" TagPrefix="uc" %>
<%@ Register Src="WC_GuideUI.ascx" TagName="WC_GuideUI" TagPrefix="uc" %>
<%@ Register Src="WC_ContactUI.ascx" TagName="WC_ContactUI" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Bus Map</title>
    <script type="text/javascript" src="<%= System.Configuration.ConfigurationManager.AppSettings["GoogleMapsScript"] %>"></script>
    <script type="text/javascript">
        //show the route map or one of the tabs
        function showTab(strTab) {
            var arrTab = ['tabDuongDi', 'tabDiDong', 'tabHuongDan', 'tabLienHe'];
            for (var i = 0; i < arrTab.length; i++) {
                document.getElementById(arrTab[i]).style.display = (arrTab[i] == strTab) ? '' : 'none';
            }
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
        <asp:Panel ID="pn_tabmenutd" runat="server"><asp:ImageButton ID="td" runat="server" AlternateText="Route map" /></asp:Panel>
        <asp:Panel ID="pn_tabmenutt_hover" runat="server"><asp:ImageButton ID="tt_hover" runat="server" AlternateText="Information" /></asp:Panel>
        <asp:Panel ID="pn_tabmenutd_hover" runat="server"><asp:ImageButton ID="td_hover" runat="server" AlternateText="Route map" /></asp:Panel>
        <asp:Panel ID="pn_tabmenutt" runat="server"><asp:ImageButton ID="tt" runat="server" AlternateText="Information" /></asp:Panel>
        <asp:Panel ID="pnLeftMenu2" runat="server">
            <asp:LinkButton ID="lbtnDuongDi2" runat="server" Text="Route map" OnClientClick="return showTab('tabDuongDi');" />
            <asp:LinkButton ID="lbtnDiDong2" runat="server" Text="Mobile" OnClientClick="return showTab('tabDiDong');" />
            <asp:LinkButton ID="lbtnHuongDan2" runat="server" Text="Guide" OnClientClick="return showTab('tabHuongDan');" />
            <asp:LinkButton ID="lbtnLienHe2" runat="server" Text="Contact" OnClientClick="return showTab('tabLienHe');" />
        </asp:Panel>
        <div id="tabDuongDi">
            <asp:Panel ID="pnLeftMenu" runat="server">
                <asp:ImageButton ID="default" runat="server" AlternateText="Default" OnClick="Default_Click" />
                <asp:ImageButton ID="lookup" runat="server" AlternateText="Look up bus stops" OnClick="LookUp_Click" />
                <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Update map" OnClick="UpdateMap_Click" />
                <input type="button" value="Calculate walking routes" onclick="calSimulatedRoute();" />
            </asp:Panel>
            <div id="mapDiv" style="width: 800px; height: 600px;"></div>
        </div>
        <div id="tabDiDong" style="display: none;"><uc:WC_MobileUI ID="tabdidong" runat="server" /></div>
        <div id="tabHuongDan" style="display: none;"><uc:WC_GuideUI ID="tabhuongdan" runat="server" /></div>
        <div id="tabLienHe" style="display: none;"><uc:WC_ContactUI ID="tablienhe" runat="server" /></div>
        <asp:Panel ID="pnFootertd" runat="server"><asp:Label ID="lblDistance" runat="server" /></asp:Panel>
    </form>
</body>
</html>
