namespace Models
{
    /// <summary>
    /// A student's completion of one study material; StudentId is the student's user id.
    /// </summary>
    public class StudentMaterialProgress
    {
        public Guid Id { get; set; }
        public Guid StudentId { get; set; }
        public Guid StudyMaterialId { get; set; }
        public bool IsCompleted { get; set; }
        public DateTime? CompletedAt { get; set; }
    }
}
