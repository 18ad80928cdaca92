/*
 * Holds an instructor record whose UserId leads to the User and, through UserProfile.UserId, to
 * the profile; CoursesController loads all three to show instructor names in its selects.
 */
namespace Models
{
    /// <summary>
    /// An instructor, tied to a user.
    /// </summary>
    public class Instructor
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public string? Specialization { get; set; }
        public string? Bio { get; set; }
        public decimal Rating { get; set; }
        public int TotalStudents { get; set; }
        public int TotalCourses { get; set; }
        public int TotalReviews { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
