/*
 * Backs a student's chat page: one summary per course conversation with its latest message and
 * unread count, group announcements, and the selected conversation's messages. The selection
 * fields stay null until a course is chosen. StudentSendMessageRequest carries only the course and
 * the text, not the sender or the instructor.
 */
using Models;

namespace Web.ViewModels
{
    public class StudentChatViewModel
    {
        public List<StudentCourseConversation> Conversations { get; set; } = new List<StudentCourseConversation>();
        public List<GroupAnnouncement> GroupAnnouncements { get; set; } = new List<GroupAnnouncement>();
        public Guid? SelectedCourseId { get; set; }
        public Course? SelectedCourse { get; set; }
        public Guid? InstructorUserId { get; set; }
        public string? InstructorName { get; set; }
        public List<InstructorChatMessage> ActiveConversation { get; set; } = new List<InstructorChatMessage>();
    }

    public class StudentCourseConversation
    {
        public Course Course { get; set; } = new Course();
        public InstructorChatMessage? LastMessage { get; set; }
        public int UnreadCount { get; set; }
        public string InstructorName { get; set; } = string.Empty;
    }

    public class StudentSendMessageRequest
    {
        public Guid CourseId { get; set; }
        public string MessageText { get; set; } = string.Empty;
    }
}
