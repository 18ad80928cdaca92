/*
 * Declares asynchronous activity logging: a general event logger and a narrower call for recording
 * page opens.
 */
using Models.Authentication;
using System.Text.Json;

namespace Web.Services
{
    public interface IActivityLogService
    {
        /// <summary>
        /// Only the event type is required; every entity, description, extra data, user and client
        /// argument defaults to null.
        /// </summary>
        Task LogAsync(
            string eventType,
            string? entityType = null,
            Guid? entityId = null,
            string? entityName = null,
            string? description = null,
            string? additionalData = null,
            Guid? userId = null,
            Guid? clientInformationId = null);
        Task LogPageOpenedAsync(
            string pageName,
            string? entityType = null,
            Guid? entityId = null,
            string? entityName = null);
    }
}
