/*
 * Each call takes a new client from the factory and reads the token at that moment, so the caller
 * gets whatever the session holds then. With no HTTP context, no session value or an empty token,
 * the client goes out without an Authorization header.
 */
using System.Net.Http.Headers;

namespace Web.Services
{
    /// <summary>
    /// Hands out the named "Api" client carrying the session's JWTToken as a Bearer header.
    /// </summary>
    public class AuthenticatedHttpClientService
    {
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IHttpContextAccessor _httpContextAccessor;

        public AuthenticatedHttpClientService(IHttpClientFactory httpClientFactory, IHttpContextAccessor httpContextAccessor)
        {
            _httpClientFactory = httpClientFactory;
            _httpContextAccessor = httpContextAccessor;
        }

        public HttpClient GetClient()
        {
            var client = _httpClientFactory.CreateClient("Api");
            var token = _httpContextAccessor.HttpContext?.Session.GetString("JWTToken");
            if (!string.IsNullOrEmpty(token))
            {
                // Default headers apply to every request sent on this client, and every call gets
                // its own instance, so one session's token does not reach another caller's client.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            return client;
        }
    }
}
