/*
 * Azure role entry point; startup adds nothing and returns the base result.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.WindowsAzure.ServiceRuntime;

namespace GameWebRole
{
	public class WebRole : RoleEntryPoint
	{
		public override bool OnStart()
		{
			return base.OnStart();
		}
	}
}
