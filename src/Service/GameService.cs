/*
 * Implements the card service over DataHelper. Each getcard call draws a card and records it, and
 * getcardlist returns all recorded cards, sorted.
 */
using System.Web;
using System.ServiceModel.Activation;
using GameWebRole.Data;
using GameWebRole.Model;

namespace GameWebRole.Service
{
    /// <summary>
    /// Hosting must enable ASP.NET compatibility mode, or the service fails to activate.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    public class GameService : IGameService
    {
        public int GetCard()
        {
            int card = DataHelper.GetCard();
            DataHelper.SaveCard(card);

            return card;
        }

        public GameServiceResponse GetCardList(GameServiceRequest request)
        {
            GameServiceResponse response = new GameServiceResponse();

            response.CardList = DataHelper.SelectCard();

            return response;
        }
    }
}
