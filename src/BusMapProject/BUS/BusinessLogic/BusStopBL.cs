using System;
using System.Data;
using BusMapProject.BUS.DataAccess;

namespace BusMapProject.BUS.BusinessLogic
{
    public class BusStopBL
    {
        #region _____________METHOD______________
        /// <summary>
        /// Loads the list of bus stops.
        /// </summary>
        /// <param name="strMessageLog">The error message when the list cannot be loaded.</param>
        /// <returns> The bus stops (0 id, 1 name, 2 CoorX, 3 CoorY), or null on error </returns>
        public static DataTable LoadBusStopBL(ref string strMessageLog)
        {
            return BusStopDA.LoadBusStopDA(ref strMessageLog);
        }
        #endregion
    }
}
