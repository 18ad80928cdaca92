/*
 * Holds an enrollment record as plain properties; nothing here computes ProgressPercent from
 * CompletedModules and TotalModules or keeps IsCompleted, CompletedAt and CertificateIssued in
 * step, so they hold whatever the sender sets.
 */
namespace Models
{
    /// <summary>
    /// A student's enrollment in a course; StudentId is the student's user id.
    /// </summary>
    public class Enrollment
    {
        public Guid Id { get; set; }
        public Guid CourseId { get; set; }
        public Guid StudentId { get; set; }
        public DateTime EnrolledAt { get; set; }
        public string? Status { get; set; }
        public decimal ProgressPercent { get; set; }
        public int CompletedModules { get; set; }
        public int TotalModules { get; set; }
        public bool IsCompleted { get; set; }
        public DateTime? CompletedAt { get; set; }
        public bool CertificateIssued { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
