/*
 * Code-behind for the contact user control; it adds no behavior, since its Page_Load handler is
 * empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BusMapProject.BUS.GUI.PCWebPackage
{
    public partial class WC_ContactUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
