/*
 * Records one attempt as plain properties; Score is null until set, and nothing here derives
 * IsPassed from Score or computes TimeSpentMinutes from StartedAt and CompletedAt.
 */
namespace Models
{
    /// <summary>
    /// One attempt of a student at a test.
    /// </summary>
    public class TestAttempt
    {
        public Guid Id { get; set; }
        public Guid TestId { get; set; }
        public Guid StudentId { get; set; }
        public decimal? Score { get; set; }
        public bool IsCompleted { get; set; }
        public bool IsPassed { get; set; }
        public DateTime StartedAt { get; set; }
        public DateTime? CompletedAt { get; set; }
        public int TimeSpentMinutes { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
