/*
 * Code-behind for a Web Forms user control; Page_Load runs in the control's load phase on each
 * request and performs no work there.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public partial class WC_BusRouteSearchUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
