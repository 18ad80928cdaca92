/*
 * Holds a student's calendar page: dated events, upcoming tests, scheduled courses and
 * CalendarEventItem records, each list starting empty. CalendarEvent keeps Type and Priority as
 * free strings that nothing here checks.
 */
using Models;

namespace Web.ViewModels
{
    public class StudentCalendarViewModel
    {
        public Guid UserId { get; set; }
        public List<CalendarEvent> Events { get; set; } = new List<CalendarEvent>();
        public List<Test> UpcomingTests { get; set; } = new List<Test>();
        public List<Course> CourseSchedule { get; set; } = new List<Course>();
        public List<CalendarEventItem> CalendarItems { get; set; } = new List<CalendarEventItem>();
    }

    public class CalendarEvent
    {
        public DateTime Date { get; set; }
        public string Title { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public string Priority { get; set; } = string.Empty;
    }
}
