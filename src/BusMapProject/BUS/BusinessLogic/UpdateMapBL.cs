using System;
using System.Data;
using BusMapProject.BUS.DataAccess;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.BusinessLogic
{
    public class UpdateMapBL
    {
        #region _____________METHOD______________
        /// <summary>
        /// Views the bus stops within the radius of a bus stop.
        /// </summary>
        /// <param name="strMessageLog">The error message when the stops cannot be loaded.</param>
        /// <param name="UpdateMapDTOObject">The center (BusStopCoorX, BusStopCoorY) and the radius.</param>
        /// <returns> The bus stops in the circle, or null on error </returns>
        public static DataTable ViewBusStopInCircleBL(ref string strMessageLog, UpdateMapDTO UpdateMapDTOObject)
        {
            return UpdateMapDA.ViewBusStopInCircleDA(ref strMessageLog, UpdateMapDTOObject);
        }

        /// <summary>
        /// Checks whether two bus stops are in the same bus route.
        /// </summary>
        /// <param name="strMessageLog">The error message when the check fails.</param>
        /// <param name="strBusStopID_Begin">The bus stop ID begin.</param>
        /// <param name="strBusStopID_End">The bus stop ID end.</param>
        /// <returns> 1 when the two bus stops share a bus route, 0 when not, -1 on error </returns>
        public static int CheckBusStopInLineBL(ref string strMessageLog, string strBusStopID_Begin, string strBusStopID_End)
        {
            return UpdateMapDA.CheckBusStopInLineDA(ref strMessageLog, strBusStopID_Begin, strBusStopID_End);
        }

        /// <summary>
        /// Creates the walking route between two bus stops.
        /// </summary>
        /// <param name="strBusStopID_Begin">The bus stop ID begin.</param>
        /// <param name="strBusStopID_End">The bus stop ID end.</param>
        /// <param name="strDistance">The walking distance.</param>
        /// <param name="strTimeTravel">The walking time.</param>
        public static void CreateWalkingRouteBL(string strBusStopID_Begin, string strBusStopID_End, string strDistance, string strTimeTravel)
        {
            string strMessageLog = "";
            UpdateMapDA.CreateWalkingRouteDA(ref strMessageLog, strBusStopID_Begin, strBusStopID_End, strDistance, strTimeTravel);
        }
        #endregion
    }
}
