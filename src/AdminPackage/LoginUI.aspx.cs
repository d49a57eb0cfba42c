using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BusMapProject.BUS.DataTransferObject;
using BusMapProject.BUS.BusinessLogic;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    /// <summary>
    /// This is the login package to lead the admin to GUI package.
    /// </summary>
    public partial class LoginUI : System.Web.UI.Page
    {
        /// <summary>
        /// Nothing runs on load, so the page renders only what its markup declares, with no checks
        /// in code-behind.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
