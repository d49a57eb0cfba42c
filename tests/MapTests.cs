/*
 * Drives the started site through SiteClient and checks what the pages write against the database,
 * read directly with SqlClient through the BUS_demo_site connection string. The assertions depend
 * on the seeded data: stop 1 at 10.77,106.69, with stops 2, 3 and 5 placed relative to it by route
 * and distance.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Text;
using Xunit;

namespace BusMapProject.Tests
{
    public class MapTests
    {
        /// <summary>Reads the started site's database through SqlClient.</summary>
        private static DataTable Query(string strSql)
        {
            DataTable dtb = new DataTable();
            // The adapter opens and closes its own connection from the connection string; any
            // database error throws and fails the test.
            new SqlDataAdapter(strSql, ConfigurationManager.ConnectionStrings["BUS_demo_site"].ConnectionString).Fill(dtb);
            return dtb;
        }

        [Fact]
        public void LookUp_WritesEveryBusStopIntoTheMapScript()
        {
            SiteClient site = new SiteClient();
            site.Get("/PCWebPackage/DefaultU.aspx");
            string strPage = site.PostBack("lookup");
            DataTable dtb = Query("SELECT CoorX, CoorY FROM BusStop");
            Assert.NotEmpty(dtb.Rows);
            for (int i = 0; i < dtb.Rows.Count; i++)
                Assert.Contains("_BusCoorX[" + i + "]='" + Convert.ToString(dtb.Rows[i][0], CultureInfo.InvariantCulture) + "';_BusCoorY[" + i + "]='" + Convert.ToString(dtb.Rows[i][1], CultureInfo.InvariantCulture) + "';", strPage);
        }

        [Fact]
        public void UpdateMap_WritesVirtualRoutesOnlyForSameRouteStopsWithinRadius()
        {
            SiteClient site = new SiteClient();
            site.Get("/PCWebPackage/DefaultU.aspx");
            string strPage = site.PostBack("ImageButton1");
            Assert.Contains("org[0]= new google.maps.LatLng(10.77,106.69);", strPage);
            // Only stop 2 is within the radius and on a shared route with stop 1, so it is the one
            // pair that gets a distance request.
            Assert.Contains("PageMethods.GetDistanceAndTimeTravel('1','2',String(distance),String(time),OnSuccess, OnError);", strPage);
            Assert.DoesNotContain("GetDistanceAndTimeTravel('1','5'", strPage); // within the radius, on different routes
            Assert.DoesNotContain("GetDistanceAndTimeTravel('1','3'", strPage); // on one route, beyond the radius
            Assert.DoesNotContain("GetDistanceAndTimeTravel('1','1'", strPage); // a stop with itself
        }

        [Fact]
        public void GetDistanceAndTimeTravel_StoresTheWalkingRoute()
        {
            string strSql = "SELECT * FROM WalkingRoute WHERE BusStopID_Begin = 2 AND BusStopID_End = 3 AND Distance = 0.25 AND TimeTravel = 3.5";
            // Matching rows are counted before the post, so the test still holds when earlier runs
            // stored the same route; it expects exactly one new row.
            int count = Query(strSql).Rows.Count;
            // The JSON keys are the page method's parameter names, which ASP.NET uses to bind the
            // posted values.
            StringContent json = new StringContent("{\"BusStopID_Begin\":\"2\",\"BusStopID_End\":\"3\",\"strDistance\":\"0.25\",\"strTimeTravel\":\"3.5\"}", Encoding.UTF8, "application/json");
            new HttpClient().PostAsync(SiteClient.strSite + "/PCWebPackage/DefaultU.aspx/GetDistanceAndTimeTravel", json).Result.EnsureSuccessStatusCode();
            Assert.Equal(count + 1, Query(strSql).Rows.Count);
        }
    }
}
