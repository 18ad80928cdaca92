namespace Models
{
    /// <summary>
    /// A message of a student's chat with the AI course assistant; MessageType is User or Bot.
    /// </summary>
    public class CourseChatMessage
    {
        public Guid Id { get; set; }
        public Guid StudentId { get; set; }
        public Guid CourseId { get; set; }
        public string MessageType { get; set; } = string.Empty;
        public string? MessageText { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
