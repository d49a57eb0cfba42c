/*
 * Loads every row returned by the SP_VIEWLISTBUSSTOP stored procedure into a new DataTable, using
 * the BUS_demo connection string read once into a static field. The adapter opens and closes the
 * connection itself around Fill. On any exception the message goes into the ref argument and null
 * is returned instead of a table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.DataAccess
{
    public class BusStopDA
    {
        private static string strConn = System.Configuration.ConfigurationManager.ConnectionStrings["BUS_demo"].ConnectionString;
        #region _____________METHOD______________
        public static DataTable LoadBusStopDA(ref string strMessageLog)
        {
            DataTable dtb = new DataTable();
            SqlConnection conn = new SqlConnection(strConn);
            SqlCommand cmd = new SqlCommand("SP_VIEWLISTBUSSTOP");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter da = new SqlDataAdapter(cmd);

            try
            {
                da.Fill(dtb);
            }
            catch (Exception ex)
            {
                strMessageLog = ex.Message;
                return null;
            }
            return dtb;
            
        }
        #endregion
    }

}
