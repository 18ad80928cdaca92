using Models;
using Models.Authentication;
using System.Security.Claims;

namespace Web.Services
{
    /// <summary>
    /// Interface for accessing current user context and authentication information
    /// </summary>
    public interface IUserContextService
    {
        /// <summary>
        /// A user may reach several systems; this returns the one currently selected.
        /// </summary>
        Guid GetCurrentSystemId();
        Guid GetCurrentUserId();
        string GetCurrentUserRole();
        bool IsAdmin();
        /// <summary>
        /// Lists the client systems the current user may switch between.
        /// </summary>
        Task<List<ClientInformation>> GetAvailableSystemsAsync();
    }
}
