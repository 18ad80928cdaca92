/*
 * Tests how the web app starts and its anonymous behaviour without the test store's session
 * helper. The app is built through WebApplicationFactory with only ApiSettings:BaseUrl replaced.
 * The tests check that options validation refuses a bad base URL when the host starts, that a
 * protected page sends an anonymous user to login with the full return URL, and that every
 * stylesheet and script on the login page is served by the app itself.
 */
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace Web.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Adds the base URL as an in-memory source on top of the app's own configuration, so this
        /// value is the one the options see.
        /// </summary>
        private static WebApplicationFactory<Program> WithBaseUrl(string baseUrl) =>
            new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
                builder.ConfigureAppConfiguration((_, config) =>
                    config.AddInMemoryCollection(new Dictionary<string, string?> { ["ApiSettings:BaseUrl"] = baseUrl })));

        /// <summary>
        /// Validation runs when the host starts, and CreateClient starts it, so the exception
        /// surfaces from CreateClient. An empty value and a relative path each give their own
        /// message.
        /// </summary>
        [Theory]
        [InlineData("", "ApiSettings:BaseUrl is required")]
        [InlineData("/api/v1", "ApiSettings:BaseUrl must be a valid URL")]
        public void Start_RefusesMissingOrRelativeBaseUrl(string baseUrl, string message)
        {
            using var factory = WithBaseUrl(baseUrl);
            var ex = Assert.Throws<OptionsValidationException>(() => factory.CreateClient());
            Assert.Contains(message, ex.Message);
        }

        [Fact]
        public async Task ProtectedPage_WithoutSession_RedirectsToLoginWithReturnUrl()
        {
            using var factory = WithBaseUrl("http://127.0.0.1:9");
            // Automatic redirects are turned off, so the 302 and its Location can be read
            // directly.
            var client = factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

            var response = await client.GetAsync("/Roles?page=2");

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            // The return URL keeps both path and query, percent-encoded, for example /Roles?page=2
            // becomes %2FRoles%3Fpage%3D2.
            Assert.Equal("/Account/Login?returnUrl=%2FRoles%3Fpage%3D2", response.Headers.Location?.OriginalString);
        }

        [Fact]
        public async Task Pages_LoadTheirStylesAndScriptsFromTheAppItself()
        {
            using var factory = WithBaseUrl("http://127.0.0.1:9");
            var client = factory.CreateClient();

            var page = await client.GetStringAsync("/Account/Login");

            // Collects the href or src of every link and script tag. Each must be a root-relative
            // path that the app answers with 200, so the page needs no outside host.
            var files = Regex.Matches(page, "<(?:link|script)[^>]*(?:href|src)=\"([^\"]+)\"").Select(m => m.Groups[1].Value).ToList();
            Assert.Contains("/lib/bootstrap/dist/js/bootstrap.bundle.min.js", files);
            foreach (var file in files)
            {
                Assert.StartsWith("/", file);
                Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(file)).StatusCode);
            }
        }
    }
}
