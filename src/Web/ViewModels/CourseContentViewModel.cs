/*
 * Carries one course page: the course and its instructor, each module with its materials, tests
 * and completion state, and course-wide totals. Nothing here computes counts or progress. Whoever
 * fills the model must keep TotalModules, CompletedModules, TotalItems and CompletedItems
 * consistent with the lists.
 */
using Models;

namespace Web.ViewModels
{
    public class CourseContentViewModel
    {
        public Course Course { get; set; } = new Course();
        /// <summary>
        /// Both instructor properties are nullable, unlike Course, so the page must check them
        /// before use.
        /// </summary>
        public User? InstructorUser { get; set; }
        public UserProfile? InstructorProfile { get; set; }
        public List<ModuleContentItem> ModuleContents { get; set; } = new List<ModuleContentItem>();
        public int TotalModules { get; set; }
        public int CompletedModules { get; set; }
        public decimal OverallProgress { get; set; }
        /// <summary>
        /// Minutes; the page shows it in hours.
        /// </summary>
        public int TotalTimeSpent { get; set; }
    }

    public class ModuleContentItem
    {
        public Module Module { get; set; } = new Module();
        public List<MaterialItem> Materials { get; set; } = new List<MaterialItem>();
        public List<TestItem> Tests { get; set; } = new List<TestItem>();
        public bool IsLocked { get; set; }
        public int TotalItems { get; set; }
        public int CompletedItems { get; set; }
    }

    public class MaterialItem
    {
        public Guid Id { get; set; }
        public string Title { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public int Duration { get; set; }
        public bool IsCompleted { get; set; }
    }

    public class TestItem
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Title may be null here, whereas MaterialItem.Title defaults to an empty string.
        /// </summary>
        public string? Title { get; set; }
        public decimal TotalMarks { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public decimal? BestScore { get; set; }
        public decimal? LastAttemptScore { get; set; }
        public bool IsPassed { get; set; }
    }
}
