/*
 * Integration tests that run the real app in memory against a test database and check pages by
 * scraping their HTML. Each test posts forms with Post, which returns the listing page reached
 * after the redirect. Rows then reduces the table rows to compact strings for comparison. The
 * database keeps rows between runs, so tests either use unique names or count matches before and
 * after.
 */
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace VcelarskySpolekWebovaAplikace.Tests
{
    public class PagesTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient _client;

        public PagesTests(WebApplicationFactory<Program> factory)
        {
            // Overrides the connection string so the app under test uses a separate database.
            _client = factory.WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:VcelarskySpolek",
                "Server=localhost;Database=vcelarskyspolek_test;User=vcelar;Password=vcelar")).CreateClient();
        }

        private async Task<string> Post(string url, params (string, string)[] fields)
        {
            // The test client follows redirects by default, so a POST answered with
            // RedirectToAction yields the listing page's body.
            var response = await _client.PostAsync(url, new FormUrlEncodedContent(
                fields.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2))));
            return await response.Content.ReadAsStringAsync();
        }

        private static List<string> Rows(string html)
        {
            // Each row's inner HTML has whitespace between tags removed, is trimmed and is
            // HTML-decoded; e.g. "<tr>\n  <td>A</td>\n  <td>B</td>\n</tr>" gives
            // "<td>A</td><td>B</td>".
            return Regex.Matches(html, "<tr>(.*?)</tr>", RegexOptions.Singleline)
                .Select(m => WebUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value, @">\s+<", "><").Trim()))
                .ToList();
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

        [Fact]
        public async Task QueenIsAddedEditedAndMarkedDead()
        {
            var name = "Matka " + Guid.NewGuid().ToString("N");
            var list = await Post("/Login/Mother", ("NazevMatky", name), ("Puvod", "Kranka"), ("Linie", "Sklenar"), ("Uhyn", "false"));
            var row = Assert.Single(Rows(list), r => r.Contains(name));
            Assert.Contains("<td>Kranka</td><td>Sklenar</td><td>Ne</td>", row);
            var id = Regex.Match(row, "idMatky=(\\d+)").Groups[1].Value;

            var edit = await _client.GetStringAsync("/Login/MotherEdit?idMatky=" + id);
            // Checks only text from "Upravit matku" onward, so values found earlier on the page do
            // not count.
            var form = edit.Substring(edit.IndexOf("Upravit matku"));
            Assert.Contains($"value=\"{id}\"", form);
            Assert.Contains($"value=\"{name}\"", form);
            Assert.Contains("value=\"Sklenar\"", form);

            // Uhyn is sent twice, the way a checked checkbox and its hidden false field arrive;
            // binding keeps the first value, so Uhyn becomes true.
            list = await Post("/Login/MotherEditEdit", ("IdMatky", id), ("NazevMatky", name), ("Puvod", "Kranka"), ("Linie", "Troiseck"), ("Uhyn", "true"), ("Uhyn", "false"));
            row = Assert.Single(Rows(list), r => r.Contains(name));
            Assert.Contains("<td>Kranka</td><td>Troiseck</td><td>Ano</td>", row);
            Assert.DoesNotContain("Upravit", row);
        }

        [Fact]
        public async Task HoneySaleIsAddedAndListed()
        {
            var sale = $"<td>Lipový</td><td>2.5</td><td>300</td><td>{new DateOnly(2026, 5, 1)}</td>";
            // Counts matching rows already present, since earlier runs leave identical entries
            // behind.
            var before = Rows(await _client.GetStringAsync("/Login/HoneySale")).Count(r => r == sale);

            var list = await Post("/Login/HoneySale", ("DruhMedu", "Lipový"), ("Mnozstvi", "2.5"), ("Cena", "300"), ("DatumProdeje", "2026-05-01"));
            Assert.Equal(before + 1, Rows(list).Count(r => r == sale));
        }
    }
}
