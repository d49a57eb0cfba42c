/*
 * Code-behind for an ASP.NET page whose load handler takes no action on any request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BusMapProject.BUS.BusinessLogic;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public partial class DefaultA : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {  
        }           
    }
}
