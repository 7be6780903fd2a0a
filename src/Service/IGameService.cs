/*
 * Declares the WCF REST contract for the card service.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using GameWebRole.Model;


namespace GameWebRole.Service
{
    [ServiceContract]
    public interface IGameService
    {
        /// <summary>
        /// GET getcard returns a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json, UriTemplate = "getcard")]
        int GetCard();

        /// <summary>
        /// POST getcardlist takes a JSON body and returns {"cardList":[...]}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "getcardlist")]
        GameServiceResponse GetCardList(GameServiceRequest request);
    }
}
