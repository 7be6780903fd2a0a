using Xunit;

namespace GameWebRole.Tests
{
    [Collection("site")]
    public class WebRoleTests
    {
        private readonly Site site;

        public WebRoleTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void OnStartLetsTheRoleHostServe()
        {
            Assert.True(new WebRole().OnStart());
            using (var response = site.Client().GetAsync("/").Result)
            {
                Assert.True(response.Headers.Contains("X-AspNet-Version"));
            }
        }
    }
}
