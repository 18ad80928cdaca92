/*
 * Reads the ClientInformationId, UserId and UserRole session keys for the current request. A
 * missing or unparsable id becomes Guid.Empty and a missing role becomes an empty string. The role
 * then decides which systems fetched from the API the caller sees.
 */
using Models;

namespace Web.Services
{
    /// <summary>
    /// Reads the signed-in user's ids and role from the session.
    /// </summary>
    public class UserContextService : IUserContextService
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly AuthenticatedHttpClientService _httpClientService;

        public UserContextService(IHttpContextAccessor httpContextAccessor, AuthenticatedHttpClientService httpClientService)
        {
            _httpContextAccessor = httpContextAccessor;
            _httpClientService = httpClientService;
        }

        private Guid GetSessionGuid(string key)
        {
            var value = _httpContextAccessor.HttpContext?.Session.GetString(key);
            // TryParse fails on null, so outside a request or before sign-in both id getters give
            // Guid.Empty.
            return Guid.TryParse(value, out var id) ? id : Guid.Empty;
        }

        public Guid GetCurrentSystemId() => GetSessionGuid("ClientInformationId");

        public Guid GetCurrentUserId() => GetSessionGuid("UserId");

        public string GetCurrentUserRole() => _httpContextAccessor.HttpContext?.Session.GetString("UserRole") ?? string.Empty;

        /// <summary>
        /// The comparison is exact and case-sensitive, so a stored role of "admin" does not count.
        /// </summary>
        public bool IsAdmin() => GetCurrentUserRole() == "Admin";

        public async Task<List<ClientInformation>> GetAvailableSystemsAsync()
        {
            // A JSON null body becomes an empty list. For a non-admin with no session id, the
            // filter matches only a record whose Id is Guid.Empty.
            var systems = await _httpClientService.GetClient().GetFromJsonAsync<List<ClientInformation>>("api/clientinformation") ?? new List<ClientInformation>();
            // Only an admin may switch between systems; everyone else sees their own.
            return IsAdmin() ? systems : systems.Where(s => s.Id == GetCurrentSystemId()).ToList();
        }
    }
}
