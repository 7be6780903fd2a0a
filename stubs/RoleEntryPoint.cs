// Stand-in for Azure's Microsoft.WindowsAzure.ServiceRuntime, which no registry here serves and
// whose role host cannot run here: only the member that WebRole calls.
namespace Microsoft.WindowsAzure.ServiceRuntime
{
    public abstract class RoleEntryPoint
    {
        /// <summary>
        /// Lets the role host go on to serve the role.
        /// </summary>
        public virtual bool OnStart()
        {
            return true;
        }
    }
}
