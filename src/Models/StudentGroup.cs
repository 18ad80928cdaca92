/*
 * Holds a student group record as plain properties; CourseId, ModuleId and InstructorId are
 * nullable so a group can stand alone, while CreatedBy is required. CurrentMemberCount is a stored
 * number that nothing here recounts from member rows or checks against MaxMembers.
 */
namespace Models
{
    /// <summary>
    /// A group of students, optionally tied to a course, module and instructor.
    /// </summary>
    public class StudentGroup
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string? Description { get; set; }
        public Guid? CourseId { get; set; }
        public Guid? ModuleId { get; set; }
        public Guid? InstructorId { get; set; }
        public int? MaxMembers { get; set; }
        public bool IsPublic { get; set; }
        public bool AllowSelfEnrollment { get; set; }
        public bool RequireApproval { get; set; }
        public string? GroupType { get; set; }
        public string? Color { get; set; }
        public string? Icon { get; set; }
        public Guid ClientInformationId { get; set; }
        public Guid CreatedBy { get; set; }
        public int CurrentMemberCount { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
