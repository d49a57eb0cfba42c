/*
 * Runs three stored procedures on the database named by the BUS_demo connection string: one finds
 * the stops within a radius of a point, one tests whether two stops share a route, and one stores
 * a walking route. Each method builds its own connection and a stored-procedure command with
 * AddWithValue parameters. None throws on database errors: the exception text goes into the ref
 * message and the method returns null or -1. The UpdateMapBL wrappers hand this back to their
 * callers, except CreateWalkingRouteBL, which drops both.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.DataAccess
{
    public class UpdateMapDA
    {
        /// <summary>
        /// Read once, when the class is first used. If the config has no BUS_demo entry, the
        /// indexer gives null and the ConnectionString access throws, so every later call fails
        /// with a TypeInitializationException instead of filling the message.
        /// </summary>
        private static string strConn = System.Configuration.ConfigurationManager.ConnectionStrings["BUS_demo"].ConnectionString;
        #region _____________METHOD______________
        public static DataTable ViewBusStopInCircleDA(ref string strMessageLog, UpdateMapDTO UpdateMapDTOObject)
        {
            DataTable dtb = new DataTable();
            SqlConnection conn = new SqlConnection(strConn);
            SqlCommand cmd = new SqlCommand("SP_VIEWBUSSTOPINCIRCLE");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            // The DTO holds strings, so all three values go as NVARCHAR and the procedure must
            // convert them. A null property leaves its parameter unsent, and the call then fails
            // into the catch.
            cmd.Parameters.AddWithValue("@CoorX", UpdateMapDTOObject.BusStopCoorX);
            cmd.Parameters.AddWithValue("@CoorY", UpdateMapDTOObject.BusStopCoorY);
            cmd.Parameters.AddWithValue("@Radius", UpdateMapDTOObject.Radius);

            SqlDataAdapter da = new SqlDataAdapter(cmd);

            try
            {
                // Fill opens the closed connection itself and closes it again, so unlike the two
                // methods below this one needs no Open call and no finally.
                da.Fill(dtb);
            }
            catch (Exception ex)
            {
                strMessageLog = ex.Message;
                // Null rather than an empty table, so a caller can tell a failed query from a
                // circle with no stops in it.
                return null;
            }
            return dtb;
        }

        public static int CheckBusStopInLineDA(ref string strMessageLog, string strBusStopID_Begin, string strBusStopID_End)
        {
            SqlConnection conn = new SqlConnection(strConn);
            SqlCommand cmd = new SqlCommand("SP_CHECKBUSSTOPINLINE");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@BusStopID_Begin", strBusStopID_Begin);
            cmd.Parameters.AddWithValue("@BusStopID_End", strBusStopID_End);

            try
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row. If there are no rows it
                // gives null, which Convert.ToInt32 turns into 0, while a DBNull value throws and
                // ends as -1.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                strMessageLog = ex.Message;
                return -1;
            }
            finally
            {
                conn.Close();
            }
        }

        public static int CreateWalkingRouteDA(ref string strMessageLog, string strBusStopID_Begin, string strBusStopID_End, string strDistance, string strTimeTravel)
        {
            SqlConnection conn = new SqlConnection(strConn);
            SqlCommand cmd = new SqlCommand("SP_CREATEWALKINGROUTE");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@BusStopID_Begin", strBusStopID_Begin);
            cmd.Parameters.AddWithValue("@BusStopID_End", strBusStopID_End);
            cmd.Parameters.AddWithValue("@Distance", strDistance);
            cmd.Parameters.AddWithValue("@TimeTravel", strTimeTravel);

            try
            {
                conn.Open();
                // The count of affected rows. SQL Server reports -1 here when the procedure sets
                // NOCOUNT ON, the same value the catch returns, so only strMessageLog separates
                // the two cases.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                strMessageLog = ex.Message;
                return -1;
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion
    }

}
