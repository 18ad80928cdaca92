/*
 * Builds an ActivityLog record from the caller's values, adds the current request's remote IP and
 * a UTC timestamp, and posts it to the API's activitylog resource through the authenticated
 * client. A non-success status and an exception are each written as a warning with the event type.
 * LogPageOpenedAsync fills in a fixed event type and description and goes through LogAsync.
 */
using Models.Authentication;

namespace Web.Services
{
    /// <summary>
    /// Posts activity-log records to the API; a failed post is logged and never fails the caller.
    /// </summary>
    public class ActivityLogService : IActivityLogService
    {
        private readonly AuthenticatedHttpClientService _httpClientService;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly ILogger<ActivityLogService> _logger;

        public ActivityLogService(AuthenticatedHttpClientService httpClientService, IHttpContextAccessor httpContextAccessor, ILogger<ActivityLogService> logger)
        {
            _httpClientService = httpClientService;
            _httpContextAccessor = httpContextAccessor;
            _logger = logger;
        }

        public async Task LogAsync(
            string eventType,
            string? entityType = null,
            Guid? entityId = null,
            string? entityName = null,
            string? description = null,
            string? additionalData = null,
            Guid? userId = null,
            Guid? clientInformationId = null)
        {
            // The IP is null when there is no current HttpContext or no remote address.
            var log = new ActivityLog
            {
                EventType = eventType,
                EntityType = entityType,
                EntityId = entityId,
                EntityName = entityName,
                Description = description,
                AdditionalData = additionalData,
                UserId = userId,
                ClientInformationId = clientInformationId,
                IpAddress = _httpContextAccessor.HttpContext?.Connection.RemoteIpAddress?.ToString(),
                CreatedAt = DateTime.UtcNow
            };

            // The record is built before the try, so only the post and its status check are
            // guarded; a refusal logs its status code with the event type.
            try
            {
                var response = await _httpClientService.GetClient().PostAsJsonAsync("api/activitylog", log);
                if (!response.IsSuccessStatusCode)
                {
                    _logger.LogWarning("Activity log {EventType} was refused: {Status}", eventType, response.StatusCode);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Could not write activity log {EventType}", eventType);
            }
        }

        public Task LogPageOpenedAsync(
            string pageName,
            string? entityType = null,
            Guid? entityId = null,
            string? entityName = null)
        {
            // For pageName "Grades" the description is "Opened Grades", with event type PageOpened
            // and no user or client id.
            return LogAsync("PageOpened", entityType, entityId, entityName, $"Opened {pageName}");
        }
    }
}
