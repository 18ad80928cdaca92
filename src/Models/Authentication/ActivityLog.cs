/*
 * Holds one logged event as plain settable properties with no behavior; only EventType is required
 * text, defaulting to an empty string, while the entity, user, client and address fields may stay
 * null.
 */
namespace Models.Authentication
{
    /// <summary>
    /// One entry of the activity log.
    /// </summary>
    public class ActivityLog
    {
        public Guid Id { get; set; }
        public string EventType { get; set; } = string.Empty;
        public string? EntityType { get; set; }
        public Guid? EntityId { get; set; }
        public string? EntityName { get; set; }
        public string? Description { get; set; }
        public string? AdditionalData { get; set; }
        public Guid? UserId { get; set; }
        public Guid? ClientInformationId { get; set; }
        public string? IpAddress { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
