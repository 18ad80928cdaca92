namespace Models
{
    /// <summary>
    /// A message between a student and the instructor of a course.
    /// </summary>
    public class InstructorChatMessage
    {
        public Guid Id { get; set; }
        public Guid CourseId { get; set; }
        public Guid InstructorUserId { get; set; }
        public Guid StudentId { get; set; }
        public string? SenderRole { get; set; }
        public string? MessageText { get; set; }
        public bool IsReadByStudent { get; set; }
        public bool IsReadByInstructor { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
