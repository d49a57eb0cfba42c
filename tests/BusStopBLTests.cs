/*
 * Checks that LoadBusStopBL reports a failed load as a null table plus a nonempty message rather
 * than throwing; the database must be unreachable for the test to pass.
 */
using System.Data;
using BusMapProject.BUS.BusinessLogic;
using Xunit;

namespace BusMapProject.Tests
{
    public class BusStopBLTests
    {
        [Fact]
        public void LoadBusStopBL_ServerUnreachable_ReturnsNullWithMessage()
        {
            string strMessageLog = "";
            DataTable dtb = BusStopBL.LoadBusStopBL(ref strMessageLog);
            Assert.Null(dtb);
            Assert.NotEqual("", strMessageLog);
        }
    }
}
