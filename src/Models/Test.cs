/*
 * Holds a test of one module as plain properties. The AI assessment flow creates it with Status
 * "Draft", ShowResults on and TotalMarks equal to the number of requested questions, leaving
 * Duration, PassingMarks and MaxAttempts at zero and the dates null.
 */
namespace Models
{
    /// <summary>
    /// A test of a module.
    /// </summary>
    public class Test
    {
        public Guid Id { get; set; }
        public Guid ModuleId { get; set; }
        public string? Title { get; set; }
        public string? Description { get; set; }
        public string? TestType { get; set; }
        public string? Difficulty { get; set; }
        public string? Status { get; set; }
        public int Duration { get; set; }
        public decimal TotalMarks { get; set; }
        public decimal PassingMarks { get; set; }
        public int MaxAttempts { get; set; }
        public bool IsActive { get; set; }
        public bool ShuffleQuestions { get; set; }
        public bool ShowResults { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
