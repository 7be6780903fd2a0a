/*
 * Login page code-behind that points the register link at the same return address this page
 * received.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace GameWebRole.Account
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // URL-encoding keeps the whole ReturnUrl as one query value, even when it holds its
            // own ? or &.
            RegisterHyperLink.NavigateUrl =
                "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
