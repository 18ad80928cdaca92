/*
 * Runs the real web app in memory through WebApplicationFactory and points its ApiSettings:BaseUrl
 * and OpenAI:Endpoint settings at an ApiStub app on a loopback port, so every outgoing call lands
 * on that app and its Store. StartAsync starts the stub before building the factory, because the
 * stub's URL is only known once it has bound its port. Each form post first fetches its page for
 * the antiforgery token, which is sent with the cookie the same client received on that fetch.
 */
using System.Net;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Stubs.Api;

namespace Web.Tests
{
    /// <summary>
    /// The real web app against a fresh API stand-in on a loopback port, with a browser-like client
    /// (cookies kept, redirects not followed).
    /// </summary>
    public sealed class TestApp : IAsyncDisposable
    {
        /// <summary>
        /// SignInAsync reads this only when no password is passed, so an unlisted user without a
        /// password throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, string> Passwords = new()
        {
            ["admin"] = "Admin123!",
            ["instructor"] = "Instructor123!",
            ["student"] = "Student123!"
        };

        // Seeded ids the test classes share.
        public const string StudentId = "b0000000-0000-0000-0000-000000000003";
        public const string InstructorUserId = "b0000000-0000-0000-0000-000000000002";
        public const string InstructorId = "d0000000-0000-0000-0000-000000000001";
        public const string CourseId = "e0000000-0000-0000-0000-000000000001";
        public const string OtherCourseId = "e0000000-0000-0000-0000-000000000002";
        public const string ModuleId = "e1000000-0000-0000-0000-000000000001";
        public const string TestId = "f0000000-0000-0000-0000-000000000001";

        public WebApplication Api { get; }
        public Store Store { get; }
        public WebApplicationFactory<Program> Factory { get; }
        public HttpClient Client { get; }

        /// <summary>
        /// Expects an already started api, since ApiStub.Url reads its bound address; StartAsync is
        /// the only caller.
        /// </summary>
        private TestApp(WebApplication api, Action<IWebHostBuilder>? configure)
        {
            Api = api;
            Store = api.Services.GetRequiredService<Store>();
            var apiUrl = ApiStub.Url(api);
            Factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
            {
                // These in-memory values are added after the app's own configuration sources and
                // so override them; configure runs afterwards, letting a test change settings or
                // services further.
                builder.ConfigureAppConfiguration((_, config) =>
                    config.AddInMemoryCollection(new Dictionary<string, string?> { ["ApiSettings:BaseUrl"] = apiUrl, ["OpenAI:Endpoint"] = apiUrl + "/v1" }));
                configure?.Invoke(builder);
            });
            // Redirects are not followed so tests can assert on the 302 status and its Location
            // header themselves.
            Client = Factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        }

        /// <summary>Starts both apps; signs in as <paramref name="user"/> when given.</summary>
        public static async Task<TestApp> StartAsync(string? user = null, Action<IWebHostBuilder>? configure = null)
        {
            // Port 0 lets the operating system choose a free port, so several instances can run at
            // once.
            var api = ApiStub.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await api.StartAsync();
            var app = new TestApp(api, configure);
            if (user != null)
            {
                var response = await app.SignInAsync(user);
                // A successful login answers with a redirect, so any other status fails the test
                // here rather than leaving it signed out.
                Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            }
            return app;
        }

        public Task<HttpResponseMessage> SignInAsync(string user, string? password = null) =>
            PostFormAsync("/Account/Login", new() { ["Username"] = user, ["Password"] = password ?? Passwords[user] });

        /// <summary>The antiforgery token of the form on the page.</summary>
        public async Task<string> GetTokenAsync(string page)
        {
            var html = await Client.GetStringAsync(page);
            // Matches only when the attributes appear in exactly this order; otherwise the
            // assertion below fails.
            var match = Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"");
            Assert.True(match.Success, $"no antiforgery token on {page}");
            return match.Groups[1].Value;
        }

        /// <summary>Posts a form as the browser would, with the token read from <paramref name="formPage"/> (default: the url).</summary>
        public async Task<HttpResponseMessage> PostFormAsync(string url, Dictionary<string, string> fields, string? formPage = null)
        {
            // Adds the token to the caller's dictionary, overwriting any token already there.
            fields["__RequestVerificationToken"] = await GetTokenAsync(formPage ?? url);
            return await Client.PostAsync(url, new FormUrlEncodedContent(fields));
        }

        /// <summary>The stand-in's record of <paramref name="entity"/> with that id.</summary>
        public JsonObject? Record(string entity, object id) => Store.First(entity, r => Json.Is(r, "id", id.ToString()));

        /// <summary>
        /// The null-forgiving operator assumes every record has an id.
        /// </summary>
        public static string Id(JsonObject record) => Json.Str(record, "id")!;

        /// <summary>
        /// Disposes in reverse order of creation: client, web host, then the api.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            Client.Dispose();
            await Factory.DisposeAsync();
            await Api.DisposeAsync();
        }
    }
}
