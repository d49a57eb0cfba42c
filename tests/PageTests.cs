/*
 * Opens pages of the started site and checks the HTML for markers: the default map's info-window
 * text, the page method call, the tab headings, the count of admin sections and the login page's
 * link to the admin page.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace BusMapProject.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Present only while the map is in default mode, so its absence after a lookup shows that
        /// the mode changed.
        /// </summary>
        private const string strDefaultMap = "content: 'Test hien thi !'";

        [Fact]
        public void DefaultU_Opens_InDefaultModeWithPageMethodsAndTabs()
        {
            string strPage = new SiteClient().Get("/PCWebPackage/DefaultU.aspx");
            Assert.Contains("<div id=\"mapDiv\"", strPage);
            Assert.Contains(strDefaultMap, strPage);
            Assert.Contains("PageMethods.GetDistanceAndTimeTravel", strPage);
            Assert.Contains("<h2>Bus map on your mobile</h2>", strPage);
            Assert.Contains("<h2>Guide</h2>", strPage);
            Assert.Contains("<h2>Contact</h2>", strPage);
        }

        [Fact]
        public void DefaultButton_AfterLookUp_GivesDefaultMapAgain()
        {
            SiteClient site = new SiteClient();
            site.Get("/PCWebPackage/DefaultU.aspx");
            Assert.DoesNotContain(strDefaultMap, site.PostBack("lookup"));
            // Both postbacks run in one SiteClient session, so this one sends the hidden fields of
            // the page the lookup returned.
            Assert.Contains(strDefaultMap, site.PostBack("default"));
        }

        [Fact]
        public void DefaultA_Opens_WithItsTenControls()
        {
            string strPage = new SiteClient().Get("/AdminPackage/DefaultA.aspx");
            // Counts the h3 headings as a measure of the controls on the admin page, so each
            // control must render exactly one.
            Assert.Equal(10, Regex.Matches(strPage, "<h3>").Count);
        }

        [Fact]
        public void LoginUI_Opens_AndLinksToAdminPage()
        {
            Assert.Contains("href=\"DefaultA.aspx\"", new SiteClient().Get("/AdminPackage/LoginUI.aspx"));
        }
    }
}
