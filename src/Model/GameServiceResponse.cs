/*
 * JSON response contract for getcardlist, serialized as an object with a cardList array.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace GameWebRole.Model
{
    [DataContract]
    public class GameServiceResponse
    {
        [DataMember(Name = "cardList")]
        public List<int> CardList { get; set; }
    }
}
