/*
 * Holds a user account as plain properties, with RoleId a role Guid of the kind RoleIds lists.
 * CoursesController keys users by Id, so duplicate ids in a fetched list make that load throw.
 */
namespace Models
{
    /// <summary>
    /// A user account.
    /// </summary>
    public class User
    {
        public Guid Id { get; set; }
        public string? UserName { get; set; }
        public string? Email { get; set; }
        public string? PhoneNumber { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string? Country { get; set; }
        public string? Language { get; set; }
        public Guid RoleId { get; set; }
        public Guid ClientInformationId { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
