/*
 * Checks sign-in, one-time token login, logout and role checks by sending requests through
 * TestApp's client and then reading the redirects, pages and activity-log records that result;
 * every test starts its own TestApp and disposes it when done.
 */
using System.Net;
using Stubs.Api;

namespace Web.Tests
{
    public class AccountTests
    {
        [Theory]
        [InlineData("admin", "/AdminDashboard")]
        [InlineData("instructor", "/InstructorDashboard")]
        [InlineData("student", "/StudentDashboard")]
        public async Task SignIn_RedirectsEachRoleToItsPage(string user, string page)
        {
            await using var app = await TestApp.StartAsync();

            // Called with the user name alone; the password is left to SignInAsync.
            var response = await app.SignInAsync(user);

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal(page, response.Headers.Location?.OriginalString);
            // Requesting the redirect target by hand proves the signed-in role may open its own
            // dashboard.
            Assert.Equal(HttpStatusCode.OK, (await app.Client.GetAsync(page)).StatusCode);
            // Single means the sign-in must be the only activity logged since this app started.
            var log = Assert.Single(app.Store.All("activitylog"));
            Assert.Equal("UserLoggedIn", Json.Str(log, "eventType"));
            // The log's userId must match the id of the user record whose userName was signed in.
            Assert.Equal(Json.Str(app.Store.First("user", u => Json.Str(u, "userName") == user)!, "id"), Json.Str(log, "userId"));
        }

        [Theory]
        [InlineData("student", "wrong", "Invalid username or password")]
        [InlineData("", "x", "The Username field is required.")]
        public async Task SignIn_RefusedShowsTheReason(string user, string password, string message)
        {
            await using var app = await TestApp.StartAsync();

            var response = await app.SignInAsync(user, password);

            // A refused sign-in re-renders the form with 200 instead of redirecting, and the
            // reason appears in its HTML.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains(message, await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task TokenLogin_SignsInOnceThenSaysExpired()
        {
            await using var app = await TestApp.StartAsync();

            var first = await app.Client.GetAsync("/Account/TokenLogin?token=seed-one-time-token");
            Assert.Equal("/StudentDashboard/Index", first.Headers.Location?.OriginalString);
            // Signing out first makes the second attempt depend on the token alone, not on a live
            // session.
            await app.Client.GetAsync("/Account/Logout");

            var second = await app.Client.GetAsync("/Account/TokenLogin?token=seed-one-time-token");
            Assert.Equal("/Account/Login", second.Headers.Location?.OriginalString);
            // The expiry message is not in the redirect itself; it shows on the Login page
            // requested next.
            var login = await app.Client.GetStringAsync("/Account/Login");
            Assert.Contains("This link has expired or has already been used.", login);
        }

        [Fact]
        public async Task Logout_LogsAndEndsTheSession()
        {
            await using var app = await TestApp.StartAsync("admin");

            var response = await app.Client.GetAsync("/Account/Logout");

            Assert.Equal("/Account/Login", response.Headers.Location?.OriginalString);
            Assert.Contains(app.Store.All("activitylog"), l => Json.Str(l, "eventType") == "UserLoggedOut");
            // A signed-in user who opens Login is sent on; after sign-out the form shows.
            Assert.Equal(HttpStatusCode.OK, (await app.Client.GetAsync("/Account/Login")).StatusCode);
        }

        [Fact]
        public async Task StudentOnAdminPage_IsSentToAccessDenied()
        {
            await using var app = await TestApp.StartAsync("student");

            // The student is redirected to AccessDenied rather than getting an error status.
            var response = await app.Client.GetAsync("/SecurityTest");

            Assert.Equal("/Account/AccessDenied", response.Headers.Location?.OriginalString);
        }
    }
}
