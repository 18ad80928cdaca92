/*
 * Signs users in and out of the web front end by sending credentials or a one-time link token to a
 * backend API and keeping the returned token, role and ids in the ASP.NET Core session. Both login
 * paths copy the API response into session keys, then try a bearer-authenticated profile fetch to
 * cache the profile image URL and first name; a failed profile fetch is only logged. The session
 * is committed before redirecting, first to a local return or target path, otherwise to a
 * dashboard chosen by role. The GET Login reads the same keys to skip the form, and Logout records
 * an activity event from them before clearing them.
 */
using System.Net.Http.Json;
using Web.Services;

using Microsoft.AspNetCore.Mvc;

namespace Web.Controllers
{
    public class AccountController : Controller
    {
        /// <summary>
        /// Created from the named client "Api", so the relative paths used below such as
        /// "api/auth/login" resolve against the base address registered for that name.
        /// </summary>
        private readonly HttpClient _http;
        private readonly IActivityLogService _activityLogService;
        private readonly ILogger<AccountController> _logger;

        public AccountController(IHttpClientFactory httpClientFactory, IActivityLogService activityLogService, ILogger<AccountController> logger)
        {
            _http = httpClientFactory.CreateClient("Api");
            _activityLogService = activityLogService;
            _logger = logger;
        }

        // GET: Show login page
        [HttpGet]
        public IActionResult Login(string? returnUrl = null)
        {
            // Check if user is already logged in
            var existingToken = HttpContext.Session.GetString("JWTToken");
            // Both the token and the role must be non-empty to count as logged in; a session
            // holding only one of them falls through to the login form.
            var userRole = HttpContext.Session.GetString("UserRole");

          

            if (!string.IsNullOrEmpty(existingToken) && !string.IsNullOrEmpty(userRole))
            {
                // User is already logged in, redirect to appropriate dashboard
                _logger.LogInformation("User already logged in with role: {Role}. Redirecting to appropriate dashboard.", userRole);

                // IsLocalUrl rejects absolute URLs to other hosts, so an off-site returnUrl is
                // ignored and the role-based redirect is used instead.
                if (!string.IsNullOrEmpty(returnUrl) && Url.IsLocalUrl(returnUrl))
                {
                    return Redirect(returnUrl);
                }

                // Admins land on Home here but on AdminDashboard after a fresh login; any
                // unrecognised role also goes to Home.
                return userRole switch
                {
                    "Student" => RedirectToAction("Index", "StudentDashboard"),
                    "Instructor" => RedirectToAction("Index", "InstructorDashboard"),
                    "Admin" => RedirectToAction("Index", "Home"),
                    _ => RedirectToAction("Index", "Home")
                };
            }

            // Handed to the view so the form can post the same returnUrl back to the POST action.
            ViewData["ReturnUrl"] = returnUrl;
            return View();
        }

        // POST: Handle login
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Login(LoginRequest loginRequest, string? returnUrl = null)
        {
            // When model binding or validation fails, the form is shown again with the entered
            // values and the API is not called.
            if (!ModelState.IsValid)
            {
                return View(loginRequest);
            }

            try
            {
                _logger.LogInformation("Attempting login for user: {Username}", loginRequest.Username);

                // The whole LoginRequest, username and password, is serialized as the JSON body.
                var response = await _http.PostAsJsonAsync("api/auth/login", loginRequest);

                _logger.LogInformation("API Response Status: {StatusCode}", response.StatusCode);

                // Any non-2xx status, whatever its code, is handled by the else branch as bad
                // credentials.
                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadFromJsonAsync<LoginResponse>();

                    // Store token in session
                    HttpContext.Session.SetString("JWTToken", result.Token);
                    HttpContext.Session.SetString("UserRole", result.Role);
                    HttpContext.Session.SetString("UserId", result.UserId.ToString());
                    // The API may return no username, in which case the name typed into the form
                    // is stored instead.
                    HttpContext.Session.SetString("UserName", result.Username ?? loginRequest.Username);
                    HttpContext.Session.SetString("ClientInformationId", result.ClientInformationId.ToString());

                    // Cache profile image URL so JS doesn't re-fetch on every page load
                    try
                    {
                        // The new token is set on this request explicitly, since at this point it
                        // exists only in the login result and the session.
                        var profileRequest = new HttpRequestMessage(HttpMethod.Get, $"api/userprofile/{result.UserId}");
                        profileRequest.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", result.Token);
                        var profileResponse = await _http.SendAsync(profileRequest);
                        if (profileResponse.IsSuccessStatusCode)
                        {
                            var profile = await profileResponse.Content.ReadFromJsonAsync<global::Models.UserProfile>();
                            // A null profile or missing fields are stored as empty strings; if the
                            // profile call returns a failure status, neither key is written.
                            HttpContext.Session.SetString("ProfileImageUrl", profile?.ProfileImageUrl ?? "");
                            HttpContext.Session.SetString("FirstName", profile?.FirstName ?? "");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the profile step is logged and swallowed, so sign-in
                        // still completes without the cached profile data.
                        _logger.LogWarning(ex, "Could not load profile image at login for user {UserId}", result.UserId);
                    }

                    // Writes the session to its store now, before the activity log and the
                    // redirect; a failure here is caught by the outer handlers and the form is
                    // redisplayed.
                    await HttpContext.Session.CommitAsync();

                    // Log login activity
                    await _activityLogService.LogAsync(
                        eventType: "UserLoggedIn",
                        userId: result.UserId,
                        clientInformationId: result.ClientInformationId,
                        entityType: null,
                        additionalData: null,
                        description: $"User {loginRequest.Username} logged in with role {result.Role}");

                    _logger.LogInformation("Login successful for user: {Username}, Role: {Role}, ClientInformationId: {ClientInformationId}. Token stored in session.", loginRequest.Username, result.Role, result.ClientInformationId);

                    // The stored token is read back only for this log entry, which records whether
                    // it is present and its length, not its value.
                    var verifyToken = HttpContext.Session.GetString("JWTToken");
                    _logger.LogInformation("Token verification - Stored: {Stored}, Length: {Length}",
                        !string.IsNullOrEmpty(verifyToken),
                        verifyToken?.Length ?? 0);

                    // A valid local returnUrl takes precedence over the role-based destination.
                    if (!string.IsNullOrEmpty(returnUrl) && Url.IsLocalUrl(returnUrl))
                    {
                        return Redirect(returnUrl);
                    }

                    // Redirect based on user role
                    if (result.Role == "Student")
                    {
                        return RedirectToAction("Index", "StudentDashboard");
                    }
                    else if (result.Role == "Instructor")
                    {
                        return RedirectToAction("Index", "InstructorDashboard");
                    }
                    else if (result.Role == "Admin")
                    {
                        return RedirectToAction("Index", "AdminDashboard");
                    }

                    return RedirectToAction("Index", "Home");
                }
                else
                {
                    // The API error body is read only for the log; the user always sees the same
                    // generic credentials message.
                    var errorContent = await response.Content.ReadAsStringAsync();
                    _logger.LogWarning("Login failed for user: {Username}. Status: {Status}, Error: {Error}",
                        loginRequest.Username, response.StatusCode, errorContent);
                    ModelState.AddModelError(string.Empty, "Invalid username or password");
                    return View(loginRequest);
                }
            }
            catch (HttpRequestException httpEx)
            {
                // Raised when the API cannot be reached or the request fails at the transport
                // level, so the message points to the API server.
                _logger.LogError(httpEx, "HTTP error during login for user: {Username}. Message: {Message}",
                    loginRequest.Username, httpEx.Message);
                ModelState.AddModelError(string.Empty, "Cannot connect to the API server. Please ensure the API is running.");
                return View(loginRequest);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Unexpected error during login for user: {Username}", loginRequest.Username);
                // Any other failure, such as reading the login result or writing the session,
                // shows the exception message in the form.
                ModelState.AddModelError(string.Empty, "An error occurred during login: " + ex.Message);
                return View(loginRequest);
            }
        }

        /// <summary>
        /// Logout is a plain GET that always ends on the login page, whether or not a session
        /// existed.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> Logout()
        {
            // The session is cleared after this call, so it is the last point where the user and
            // client ids can still be read.
            await _activityLogService.LogAsync(
                eventType: "UserLoggedOut",
                userId: Guid.TryParse(HttpContext.Session.GetString("UserId"), out var userId) ? userId : null,
                clientInformationId: Guid.TryParse(HttpContext.Session.GetString("ClientInformationId"), out var clientId) ? clientId : null,
                entityType: null,
                additionalData: null,
                description: $"User logged out");

            // Clear empties the session data, CommitAsync persists that, and deleting
            // ".AspNetCore.Session" removes the cookie under the default session cookie name.
            HttpContext.Session.Clear();
            await HttpContext.Session.CommitAsync();
            Response.Cookies.Delete(".AspNetCore.Session");
            
            // With the session keys gone, the GET Login action shows the form instead of
            // redirecting.
            return RedirectToAction("Login");
        }

        [HttpGet]
        public  IActionResult AccessDenied()
        {
            return View();
        }

        // GET: One-time token login from WhatsApp link
        [HttpGet]
        public async Task<IActionResult> TokenLogin(string token)
        {
            // A missing or whitespace-only token goes straight to the login page without calling
            // the API.
            if (string.IsNullOrWhiteSpace(token))
                return RedirectToAction("Login");

            try
            {
                // The anonymous object serializes as {"token": "..."} under the web defaults used
                // by PostAsJsonAsync.
                var response = await _http.PostAsJsonAsync("api/auth/token-login", new { token });

                // Every failure status produces the same expired-or-used message; TempData keeps
                // it across the redirect to Login.
                if (!response.IsSuccessStatusCode)
                {
                    _logger.LogWarning("Token login failed. Status: {Status}", response.StatusCode);
                    TempData["Error"] = "This link has expired or has already been used. Please request a new one via WhatsApp.";
                    return RedirectToAction("Login");
                }

                var result = await response.Content.ReadFromJsonAsync<TokenLoginResponse>();
                // ReadFromJsonAsync yields null when the response body is the JSON literal null.
                if (result == null)
                {
                    TempData["Error"] = "Could not process your login link. Please try again.";
                    return RedirectToAction("Login");
                }

                HttpContext.Session.SetString("JWTToken", result.Token);
                HttpContext.Session.SetString("UserRole", result.Role);
                HttpContext.Session.SetString("UserId", result.UserId.ToString());
                // Unlike the password login, there is no typed name to fall back on, so a missing
                // username is stored as an empty string.
                HttpContext.Session.SetString("UserName", result.Username ?? "");
                HttpContext.Session.SetString("ClientInformationId", result.ClientInformationId.ToString());

                try
                {
                    var profileRequest = new HttpRequestMessage(HttpMethod.Get, $"api/userprofile/{result.UserId}");
                    profileRequest.Headers.Authorization =
                        new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", result.Token);
                    var profileResponse = await _http.SendAsync(profileRequest);
                    if (profileResponse.IsSuccessStatusCode)
                    {
                        var profile = await profileResponse.Content.ReadFromJsonAsync<global::Models.UserProfile>();
                        HttpContext.Session.SetString("ProfileImageUrl", profile?.ProfileImageUrl ?? "");
                        HttpContext.Session.SetString("FirstName", profile?.FirstName ?? "");
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "Could not load profile at token-login for user {UserId}", result.UserId);
                }

                await HttpContext.Session.CommitAsync();

                _logger.LogInformation("Token-login session created. UserId: {UserId}, Role: {Role}, Target: {Target}",
                    result.UserId, result.Role, result.TargetPath);

                // The API-supplied TargetPath is followed only when it is a local URL; otherwise
                // the role decides, as in the password login.
                if (!string.IsNullOrWhiteSpace(result.TargetPath) && Url.IsLocalUrl(result.TargetPath))
                    return Redirect(result.TargetPath);

                return result.Role switch
                {
                    "Student"    => RedirectToAction("Index", "StudentDashboard"),
                    "Instructor" => RedirectToAction("Index", "InstructorDashboard"),
                    "Admin"      => RedirectToAction("Index", "AdminDashboard"),
                    _            => RedirectToAction("Index", "Home")
                };
            }
            catch (Exception ex)
            {
                // Any exception, including network failures and session commit errors, ends with a
                // generic message on the login page.
                _logger.LogError(ex, "Error during token-login");
                TempData["Error"] = "Something went wrong. Please try logging in normally.";
                return RedirectToAction("Login");
            }
        }
    }

    /// <summary>
    /// Bound from the posted login form and forwarded unchanged as the JSON body of the API login
    /// call.
    /// </summary>
    public class LoginRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Shape of the login API's success body; ReadFromJsonAsync matches property names
    /// case-insensitively under its web defaults.
    /// </summary>
    public class LoginResponse
    {
        public string Token { get; set; }
        public string Role { get; set; }
        /// <summary>
        /// Stored in the session as the default Guid string, for example
        /// 00000000-0000-0000-0000-000000000000 format, and parsed back with Guid.TryParse in
        /// Logout.
        /// </summary>
        public Guid UserId { get; set; }
        public Guid ClientInformationId { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public bool IsEmailVerified { get; set; }
        public bool TwoFactorEnabled { get; set; }
    }

    /// <summary>
    /// Shape of the token-login API's success body; Token and Role default to empty strings, so
    /// fields absent from the JSON never leave them null.
    /// </summary>
    public class TokenLoginResponse
    {
        public string Token { get; set; } = string.Empty;
        public string Role { get; set; } = string.Empty;
        public Guid UserId { get; set; }
        public Guid ClientInformationId { get; set; }
        public string? Username { get; set; }
        public string? Email { get; set; }
        /// <summary>
        /// Optional path the API asks the user to land on after a link login; it is used only when
        /// non-blank and local.
        /// </summary>
        public string? TargetPath { get; set; }
    }
}
