/*
 * Code-behind for the home page; its load handler is empty.
 */
using System;
using System.Data.SqlClient;

namespace GameWebRole
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
