using System;

namespace BusMapProject.BUS.DataTransferObject
{
    public class UpdateMapDTO
    {
        #region _____________MEMBER_______________
        private string strBusStopCoorX;
        private string strBusStopCoorY;
        private string strRadius;
        #endregion

        #region ____________PROPERTIES____________

        /// <summary>
        /// Gets or sets the bus stop coor X (latitude).
        /// </summary>
        public string BusStopCoorX
        {
            get { return strBusStopCoorX; }
            set { strBusStopCoorX = value; }
        }

        /// <summary>
        /// Gets or sets the bus stop coor Y (longitude).
        /// </summary>
        public string BusStopCoorY
        {
            get { return strBusStopCoorY; }
            set { strBusStopCoorY = value; }
        }

        /// <summary>
        /// Gets or sets the radius in degrees.
        /// </summary>
        public string Radius
        {
            get { return strRadius; }
            set { strRadius = value; }
        }

        #endregion
    }
}
