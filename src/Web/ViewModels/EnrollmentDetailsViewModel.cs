/*
 * One enrollment with its course, student, profile and attempts; every property starts non-null,
 * so unfilled views show defaults.
 */
using Models;

namespace Web.ViewModels
{
    public class EnrollmentDetailsViewModel
    {
        public Enrollment Enrollment { get; set; } = new Enrollment();
        public Course Course { get; set; } = new Course();
        public User Student { get; set; } = new User();
        public UserProfile StudentProfile { get; set; } = new UserProfile();
        public List<TestAttempt> TestAttempts { get; set; } = new List<TestAttempt>();
    }
}
