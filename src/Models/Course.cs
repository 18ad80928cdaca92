/*
 * Carries a course record between the web controllers and the API as plain properties with no
 * validation or logic. CoursesController assigns Id and both timestamps before posting a new
 * course and restamps UpdatedAt on edit, and the course assistant reads Title and Description to
 * build its prompt.
 */
namespace Models
{
    /// <summary>
    /// A course, offered by one instructor in one client system.
    /// </summary>
    public class Course
    {
        public Guid Id { get; set; }
        public Guid ClientInformationId { get; set; }
        /// <summary>
        /// Title defaults to an empty string, so it is never null on a freshly built object; the
        /// assistant's prompt prints it on the "Course:" line.
        /// </summary>
        public string Title { get; set; } = string.Empty;
        public string? ShortDescription { get; set; }
        public string? Description { get; set; }
        public string? Subtitle { get; set; }
        public Guid InstructorId { get; set; }
        public Guid? ProgramDesignerId { get; set; }
        public string? Level { get; set; }
        public string? Language { get; set; }
        public string? Category { get; set; }
        public string? EnrollmentType { get; set; }
        public bool AutoEnrollmentApproval { get; set; }
        public int? MaxStudents { get; set; }
        public int CurrentEnrollments { get; set; }
        public decimal? EstimatedDurationHours { get; set; }
        public decimal? EffortPerWeekHours { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? EnrollmentDeadline { get; set; }
        public string? Prerequisites { get; set; }
        public string? RequiredSkills { get; set; }
        public string? ThumbnailUrl { get; set; }
        public string? PromoVideoUrl { get; set; }
        public string? LearningOutcomes { get; set; }
        public string? TargetAudience { get; set; }
        public string? Requirements { get; set; }
        public bool OfferCertificate { get; set; }
        public string? CertificateTemplateUrl { get; set; }
        public string? Status { get; set; }
        public bool IsFeatured { get; set; }
        public bool IsPublic { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedAt { get; set; }
        /// <summary>
        /// The controller sets this to UTC now on every create and edit post, overwriting whatever
        /// the form sent.
        /// </summary>
        public DateTime UpdatedAt { get; set; }
    }
}
