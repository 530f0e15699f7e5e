using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace VcelarskySpolekWebovaAplikace.Tests
{
    public class PagesTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient _client;

        public PagesTests(WebApplicationFactory<Program> factory)
        {
            _client = factory.CreateClient();
        }

        [Fact]
        public async Task HomePageLinksToMyBees()
        {
            var home = await _client.GetStringAsync("/");
            Assert.Contains("href=\"/Login/MyBees\"", home);

            var myBees = await _client.GetStringAsync("/Login/MyBees");
            Assert.Contains("Moje včely", myBees);
            Assert.Contains("href=\"/Login/Mother\"", myBees);
            Assert.Contains("href=\"/Login/HoneySale\"", myBees);
        }
    }
}
