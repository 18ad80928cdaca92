/*
 * Builds a notification that is always unread and stamped with the current UTC time, then posts it
 * to api/notification. The post goes through the session-authenticated client, so it carries the
 * signed-in user's token, not the recipient's. A non-success status makes SendAsync throw
 * HttpRequestException. No argument is checked, so null, empty or Guid.Empty values go out as
 * given.
 */
namespace Web.Services
{
    /// <summary>
    /// Posts a notification for a user to the API.
    /// </summary>
    public class NotificationHelper
    {
        private readonly AuthenticatedHttpClientService _httpClientService;

        public NotificationHelper(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        public async Task SendAsync(Guid clientInformationId, Guid userId, Guid? senderUserId,
            string type, string title, string message, string? actionUrl,
            string? relatedEntityType, Guid? relatedEntityId, string priority)
        {
            // PostAsJsonAsync serializes with web defaults, so these property names go out
            // camelCased, for example ClientInformationId as clientInformationId.
            var notification = new
            {
                ClientInformationId = clientInformationId,
                UserId = userId,
                SenderUserId = senderUserId,
                Type = type,
                Title = title,
                Message = message,
                ActionUrl = actionUrl,
                RelatedEntityType = relatedEntityType,
                RelatedEntityId = relatedEntityId,
                Priority = priority,
                IsRead = false,
                CreatedAt = DateTime.UtcNow
            };

            var response = await _httpClientService.GetClient().PostAsJsonAsync("api/notification", notification);
            response.EnsureSuccessStatusCode();
        }
    }
}
