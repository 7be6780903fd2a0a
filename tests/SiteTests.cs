/*
 * End-to-end tests drive the site that the shared Site fixture starts once for the class, through
 * fresh HttpClients that each keep their own cookies, plus direct calls to WebRole.OnStart and
 * DataHelper in the test process. Account tests register a new GUID-named user each time, so tests
 * sharing the running site never collide over a name. LogIn and Register build on Open and Submit,
 * and SignedInAs detects a sign-in from the layout's welcome span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GameWebRole.Data;
using Xunit;
using static GameWebRole.Tests.Site;

namespace GameWebRole.Tests
{
    public class SiteTests : IClassFixture<Site>
    {
        private const string Password = "Passw0rd!";
        private readonly Site site;

        public SiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void RoleHostServesAfterOnStart()
        {
            Assert.True(new WebRole().OnStart());
            Assert.True(site.Client().GetAsync("/").Result.Headers.Contains("X-AspNet-Version"));
        }

        [Fact]
        public void DealsCardsThenListsThemSorted()
        {
            var client = site.Client();
            var dealt = new List<int>();
            for (int i = 0; i < 5; i++)
            {
                // getcard answers with a bare number as text, so it parses directly and must lie
                // in 1–9.
                dealt.Add(int.Parse(client.GetStringAsync("GameService.svc/getcard").Result));
                Assert.InRange(dealt[i], 1, 9);
            }
            var list = client.PostAsync("GameService.svc/getcardlist", new StringContent("{}", Encoding.UTF8, "application/json")).Result;
            // The list is fetched with the same client as the deals and must hold exactly those
            // five cards in ascending order, e.g. deals 5,2,9,2,1 give {"cardList":[1,2,2,5,9]}.
            Assert.Equal("{\"cardList\":[" + string.Join(",", dealt.OrderBy(card => card)) + "]}", list.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void SelectCardGivesASortedCopy()
        {
            Assert.Empty(DataHelper.SelectCard());
            DataHelper.SaveCard(7);
            DataHelper.SaveCard(2);
            // Clearing the returned list must leave the stored cards intact, so SelectCard is
            // expected to return a copy.
            DataHelper.SelectCard().Clear();
            Assert.Equal(new[] { 2, 7 }, DataHelper.SelectCard());
            // Of 100000 iterations, the 100 with i divisible by 1000 only read while saves run
            // concurrently, so 99900 cards of 1 are saved.
            Parallel.For(0, 100000, i => { if (i % 1000 == 0) DataHelper.SelectCard(); else DataHelper.SaveCard(1); });
            Assert.Equal(2 + 99900, DataHelper.SelectCard().Count);
        }

        private static bool SignedInAs(string user, Page page)
        {
            // The user name is a GUID in hex digits, so it is used as a pattern without escaping.
            return Regex.IsMatch(page.Html, "Welcome <span[^>]*>" + user + "</span>!");
        }

        private static Page LogIn(HttpClient client, string user, string password)
        {
            return Submit(client, Open(client, "Account/Login.aspx"), "LoginButton", "UserName", user, "Password", password);
        }

        private static Page Register(HttpClient client, string user, string returnUrl = "/")
        {
            // Submit matches the button by the end of its name, so the wizard's next-step button
            // is picked by this suffix.
            return Submit(client, Open(client, "Account/Register.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl)), "StepNextButtonButton",
                "UserName", user, "Password", Password, "ConfirmPassword", Password, "Email", user + "@example.com");
        }

        [Fact]
        public void HomeAndAboutOpenOnTheLayoutWithLogIn()
        {
            Assert.Contains("<a href=\"Account/Login.aspx\">Log In</a>", Open(site.Client(), "/").Html);
            Assert.Contains("<a href=\"Account/Login.aspx\">Log In</a>", Open(site.Client(), "About.aspx").Html);
        }

        [Theory]
        [InlineData("/About.aspx", "/About.aspx")]
        [InlineData("~/About.aspx", "/About.aspx")]
        [InlineData("//example.com/", "/")]
        [InlineData("/\\example.com/", "/")]
        public void RegisteringSignsInAndContinuesOnlyToALocalReturnUrl(string returnUrl, string reached)
        {
            string user = Guid.NewGuid().ToString("N");
            Page page = Register(site.Client(), user, returnUrl);
            Assert.Equal(site.Root + reached.Substring(1), page.Uri.ToString());
            Assert.True(SignedInAs(user, page));
        }

        [Fact]
        public void LogInLinksToRegisterWithTheReturnUrlEncoded()
        {
            // The return URL /About.aspx?a=1&b=2 must stay encoded in the link, so a and b remain
            // part of ReturnUrl rather than becoming Register's own parameters.
            Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b%3d2\"",
                Open(site.Client(), "Account/Login.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b%3d2").Html);
        }

        [Fact]
        public void LogInChecksThePasswordAndLogOutSignsOut()
        {
            string user = Guid.NewGuid().ToString("N");
            Register(site.Client(), user);
            var client = site.Client();
            Assert.False(SignedInAs(user, LogIn(client, user, "wrong" + Password)));
            Page page = LogIn(client, user, Password);
            Assert.True(SignedInAs(user, page));
            // The Log Out link posts back through script with HTML-encoded quotes; this captures
            // its event target.
            string logOut = Regex.Match(page.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Log Out<").Groups[1].Value;
            // The button suffix "-" is meant to match no button, so, as with a link click, only
            // the event target drives the postback.
            Assert.False(SignedInAs(user, Submit(client, page, "-", "__EVENTTARGET", logOut)));
            Assert.Contains(">Log In</a>", Open(client, "About.aspx").Html);
        }

        [Fact]
        public void ChangePasswordNeedsASignInThenTheNewPasswordReplacesTheOld()
        {
            Assert.Equal("/Account/Login.aspx", Open(site.Client(), "Account/ChangePassword.aspx").Uri.AbsolutePath);
            string user = Guid.NewGuid().ToString("N");
            var client = site.Client();
            Register(client, user);
            Page page = Submit(client, Open(client, "Account/ChangePassword.aspx"), "ChangePasswordPushButton",
                "CurrentPassword", Password, "NewPassword", "New" + Password, "ConfirmNewPassword", "New" + Password);
            page = Submit(client, page, "ContinuePushButton");
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", page.Uri.AbsolutePath);
            // Fresh clients carry no session cookie, so each login is judged by the password
            // alone.
            Assert.False(SignedInAs(user, LogIn(site.Client(), user, Password)));
            Assert.True(SignedInAs(user, LogIn(site.Client(), user, "New" + Password)));
        }
    }
}
