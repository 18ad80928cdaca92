namespace Models
{
    /// <summary>
    /// An announcement to a student group.
    /// </summary>
    public class GroupAnnouncement
    {
        public Guid Id { get; set; }
        public Guid StudentGroupId { get; set; }
        public string? Title { get; set; }
        public string? Message { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
