/*
 * Holds a user's display details, linked to the account by UserId; the User navigation is nullable
 * and need not be filled in. CoursesController builds a dictionary keyed by UserId, so two
 * profiles for one user make that load throw.
 */
namespace Models
{
    /// <summary>
    /// The profile of a user, found by its UserId.
    /// </summary>
    public class UserProfile
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? DisplayName { get; set; }
        public string? ProfileImageUrl { get; set; }
        public string? Headline { get; set; }
        public string? Bio { get; set; }
        public string? Occupation { get; set; }
        public int TotalPoints { get; set; }
        public int CurrentLevel { get; set; }
        public int? YearsOfExperience { get; set; }
        public User? User { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
