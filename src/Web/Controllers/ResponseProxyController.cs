/*
 * Relays a student's single assessment answer from the browser to the backend API and sends it on
 * with the JWT held in the session as a bearer token. The save action first validates the bound
 * body. It then checks the session through GetAuthenticationInfo, builds a client with
 * CreateAuthenticatedClient and posts to the API base URL taken from configuration. The caller
 * gets back either the API's deserialized answer or the API's status code and raw error text.
 * Nothing is kept between requests beyond the injected services and the session.
 */
using Microsoft.AspNetCore.Mvc;
using System.Net.Http.Json;
using System.Text.Json;
using Web.Filters;
using Models;

namespace Web.Controllers
{
    /// <summary>
    /// Simple proxy controller for student responses
    /// Uses the JWT token from session for authentication
    /// </summary>
    [AuthorizeSession]
    [Route("api")]
    public class ResponseProxyController : Controller
    {
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IConfiguration _configuration;
        private readonly ILogger<ResponseProxyController> _logger;

        public ResponseProxyController(
            IHttpClientFactory httpClientFactory,
            IConfiguration configuration,
            ILogger<ResponseProxyController> logger)
        {
            _httpClientFactory = httpClientFactory;
            _configuration = configuration;
            _logger = logger;
        }

        /// <summary>
        /// Check if current user is authenticated as a student
        /// </summary>
        private (bool isAuthenticated, string token) GetAuthenticationInfo()
        {
            // Both session values are read here, and the token is returned even when the role
            // check fails, so callers must test the flag before using the token.
            var jwtToken = HttpContext.Session.GetString("JWTToken");
            var userRole = HttpContext.Session.GetString("UserRole");

            // Only a role string exactly equal to "Student" passes, so a user with a valid token
            // and any other role gets false.
            var isAuthenticated = !string.IsNullOrEmpty(jwtToken) && userRole == "Student";
            return (isAuthenticated, jwtToken);
        }

        /// <summary>
        /// Create HTTP client with Bearer token for API calls
        /// </summary>
        private HttpClient CreateAuthenticatedClient(string token)
        {
            // Each call gets a new client from the factory, so the authorization header set on it
            // applies only to this request's client.
            var client = _httpClientFactory.CreateClient();
            client.DefaultRequestHeaders.Authorization =
                new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            return client;
        }



        /// <summary>
        /// Save an individual assessment answer (called after each question is answered)
        /// </summary>
        [HttpPost("AssessmentAnswer")]
        public async Task<IActionResult> SaveAssessmentAnswer([FromBody] AssessmentAnswer answerData)
        {
            // Validation runs before the session check, so an unauthenticated caller who sends a
            // malformed body gets 400, not 401.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var (isAuthenticated, token) = GetAuthenticationInfo();
            if (!isAuthenticated || string.IsNullOrEmpty(token))
            {
                _logger.LogWarning("Unauthorized access attempt to SaveAssessmentAnswer");
                return Unauthorized(new { error = "Authentication required" });
            }

            try
            {
                // With no ApiSettings:BaseUrl configured, the localhost fallback is used, and
                // "/api/AssessmentAnswer" is appended directly to whichever value applies.
                var baseUrl = _configuration["ApiSettings:BaseUrl"] ?? "https://localhost:5001";
                var client = CreateAuthenticatedClient(token);

                _logger.LogInformation("Proxying AssessmentAnswer to API for Attempt {AttemptId} / Question {QuestionId} / Type {Type}",
                    answerData.TestAttemptId, answerData.QuestionId, answerData.QuestionType);

                var response = await client.PostAsJsonAsync($"{baseUrl}/api/AssessmentAnswer", answerData);

                if (response.IsSuccessStatusCode)
                {
                    // On success the API's body is read back and returned as 200 whatever success
                    // code the API used, so a 201 from the API reaches the browser as 200.
                    var result = await response.Content.ReadFromJsonAsync<AssessmentAnswer>();
                    return Ok(result);
                }
                else
                {
                    var error = await response.Content.ReadAsStringAsync();
                    _logger.LogWarning("API returned {StatusCode} for AssessmentAnswer: {Error}", response.StatusCode, error);
                    // A failure status and body pass through unchanged, so a 404 with text from
                    // the API reaches the browser as the same 404 and text.
                    return StatusCode((int)response.StatusCode, error);
                }
            }
            catch (Exception ex)
            {
                // Any thrown exception, such as a network failure or a JSON read error, becomes a
                // 500 whose details carry the exception message.
                _logger.LogError(ex, "Error proxying AssessmentAnswer for Question {QuestionId}", answerData.QuestionId);
                return StatusCode(500, new { error = "Failed to save assessment answer", details = ex.Message });
            }
        }


    }
}
