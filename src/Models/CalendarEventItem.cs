namespace Models
{
    /// <summary>
    /// A calendar item that a user keeps, optionally for a student group.
    /// </summary>
    public class CalendarEventItem
    {
        public Guid Id { get; set; }
        public string? Title { get; set; }
        public string? Description { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public Guid CreatedByUserId { get; set; }
        public Guid? StudentGroupId { get; set; }
        public Guid ClientInformationId { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
