using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using GameWebRole.Data;
using Xunit;

namespace GameWebRole.Tests
{
    [Collection("site")]
    public class GameServiceTests
    {
        private readonly Site site;

        public GameServiceTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void DealsCardsThenListsThemSorted()
        {
            var client = site.Client();
            var dealt = new List<int>();
            for (int i = 0; i < 5; i++)
            {
                int card = int.Parse(client.GetStringAsync("GameService.svc/getcard").Result);
                Assert.InRange(card, 1, 9);
                dealt.Add(card);
            }
            var body = new StringContent("{}", Encoding.UTF8, "application/json");
            string list = client.PostAsync("GameService.svc/getcardlist", body).Result.Content.ReadAsStringAsync().Result;
            Assert.Equal("{\"cardList\":[" + string.Join(",", dealt.OrderBy(card => card)) + "]}", list);
        }

        [Fact]
        public void SelectCardGivesASortedCopy()
        {
            Assert.Empty(DataHelper.SelectCard());
            DataHelper.SaveCard(7);
            DataHelper.SaveCard(2);
            var cards = DataHelper.SelectCard();
            Assert.Equal(new[] { 2, 7 }, cards);
            cards.Clear();
            Assert.Equal(new[] { 2, 7 }, DataHelper.SelectCard());
        }
    }
}
