/*
 * Links one student to one group by StudentGroupId and StudentId; nothing in this class stops two
 * rows for the same pair. AddedBy, ApprovedBy and ApprovedAt are nullable and can stay empty.
 */
namespace Models
{
    /// <summary>
    /// A student's membership of a group.
    /// </summary>
    public class StudentGroupMember
    {
        public Guid Id { get; set; }
        public Guid StudentGroupId { get; set; }
        public Guid StudentId { get; set; }
        public string? Role { get; set; }
        public string? Status { get; set; }
        public DateTime JoinedAt { get; set; }
        public Guid? AddedBy { get; set; }
        public Guid? ApprovedBy { get; set; }
        public DateTime? ApprovedAt { get; set; }
        public bool IsActive { get; set; }
        public bool ReceiveNotifications { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
