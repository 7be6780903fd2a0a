/*
 * Code-behind for the page shown after a password change; it has no load logic.
 */
using System;
using System.Web.UI;

namespace GameWebRole.Account
{
    public partial class ChangePasswordSuccess : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
