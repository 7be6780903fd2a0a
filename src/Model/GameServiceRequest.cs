/*
 * Empty JSON request contract for getcardlist that carries no fields.
 */
using System.Runtime.Serialization;
using System.Web;

namespace GameWebRole.Model
{
    [DataContract]
    public class GameServiceRequest
    {
    }
}
