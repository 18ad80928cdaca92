/*
 * Builds the student's course pages from data the API returns whole, filtered here by the
 * session's UserId. My courses and grades share one enrollment listing, and the catalogue shows
 * only active courses. Course content checks enrollment first, then joins modules, active
 * materials, active tests, the student's attempts and their progress into a view model with
 * per-module and overall completion. Viewing a material records its completion before the page
 * renders. Each action catches any failure, logs it, puts the message in TempData["Error"] and
 * redirects to another page.
 */
using Microsoft.AspNetCore.Mvc;
using Models;
using Web.ViewModels;

namespace Web.Controllers
{
    public partial class StudentDashboardController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// MyCourses and Grades pass the same model and differ only in the error label. Each still
        /// renders its own view, because View() takes the name of the action being run.
        /// </summary>
        public Task<IActionResult> MyCourses() => EnrolledCourses("your courses");

        public Task<IActionResult> Grades() => EnrolledCourses("grades");

        /// <summary>
        /// The student's enrollments (any status) with a lookup of the courses, for the action's view.
        /// </summary>
        private async Task<IActionResult> EnrolledCourses(string what)
        {
            try
            {
                var userIdString = HttpContext.Session.GetString("UserId");
                if (string.IsNullOrEmpty(userIdString) || !Guid.TryParse(userIdString, out var currentUserId))
                {
                    return RedirectToAction("Login", "Account");
                }

                var httpClient = _httpClientService.GetClient();
                // All enrollments and all courses are fetched, and the student's own enrollments
                // are picked out here rather than by the API.
                var enrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>("api/enrollment") ?? [];
                var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? [];

                // The dictionary is keyed by course id so the view can find each enrollment's
                // course. Duplicate ids would make ToDictionary throw, and the catch below turns
                // that into a redirect to Index.
                ViewBag.Courses = courses.ToDictionary(c => c.Id);
                return View(enrollments.Where(e => e.StudentId == currentUserId).ToList());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading student enrollments");
                // For MyCourses the message reads "Error loading your courses: " followed by the
                // exception text.
                TempData["Error"] = $"Error loading {what}: " + ex.Message;
                return RedirectToAction("Index");
            }
        }

        public async Task<IActionResult> AllCourses()
        {
            try
            {
                var httpClient = _httpClientService.GetClient();
                var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? [];
                // Inactive courses are dropped, so the catalogue lists only IsActive ones.
                return View(courses.Where(c => c.IsActive).ToList());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading courses");
                TempData["Error"] = "Error loading courses: " + ex.Message;
                return RedirectToAction("Index");
            }
        }

        public async Task<IActionResult> CourseDetails(Guid id)
        {
            try
            {
                var httpClient = _httpClientService.GetClient();
                var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{id}");
                if (course == null)
                {
                    // A null body gives 404, while a failed request throws and lands in the catch,
                    // which returns to AllCourses.
                    return NotFound();
                }
                return View(course);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading course details");
                TempData["Error"] = "Error loading course: " + ex.Message;
                return RedirectToAction("AllCourses");
            }
        }

        public async Task<IActionResult> CourseContent(Guid id)
        {
            try
            {
                var userIdString = HttpContext.Session.GetString("UserId");
                if (string.IsNullOrEmpty(userIdString) || !Guid.TryParse(userIdString, out var currentUserId))
                {
                    return RedirectToAction("Login", "Account");
                }

                var httpClient = _httpClientService.GetClient();
                var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{id}");
                if (course == null)
                {
                    return NotFound();
                }

                var enrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>("api/enrollment") ?? [];
                // Only a student enrolled in this course, in any enrollment status, sees its
                // content; anyone else goes back to MyCourses with a message.
                if (!enrollments.Any(e => e.CourseId == id && e.StudentId == currentUserId))
                {
                    TempData["Error"] = "You are not enrolled in this course.";
                    return RedirectToAction("MyCourses");
                }

                var instructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor") ?? [];
                var users = await httpClient.GetFromJsonAsync<List<User>>("api/user") ?? [];
                var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile") ?? [];
                // The instructor row links the course to a UserId. The user and the profile for
                // the view are both looked up by that UserId, and both stay null when no
                // instructor matches.
                var instructor = instructors.FirstOrDefault(i => i.Id == course.InstructorId);

                var modules = await httpClient.GetFromJsonAsync<List<Module>>("api/module") ?? [];
                var materials = await httpClient.GetFromJsonAsync<List<StudyMaterial>>("api/studymaterial") ?? [];
                var tests = await httpClient.GetFromJsonAsync<List<Models.Test>>("api/test") ?? [];
                // Attempts are fetched for this student only, so every score computed below is the
                // student's own.
                var attempts = await httpClient.GetFromJsonAsync<List<TestAttempt>>($"api/testattempt/GetByStudentId/{currentUserId}") ?? [];
                var progress = await httpClient.GetFromJsonAsync<List<StudentMaterialProgress>>("api/studentmaterialprogress") ?? [];
                // These are the ids of materials this student has completed, and they set each
                // MaterialItem's IsCompleted.
                var completedIds = progress.Where(p => p.StudentId == currentUserId && p.IsCompleted).Select(p => p.StudyMaterialId).ToHashSet();

                var model = new CourseContentViewModel
                {
                    Course = course,
                    InstructorUser = instructor == null ? null : users.FirstOrDefault(u => u.Id == instructor.UserId),
                    InstructorProfile = instructor == null ? null : profiles.FirstOrDefault(p => p.UserId == instructor.UserId)
                };

                // Only this course's modules are used, in SequenceOrder. Within each module,
                // materials are the active ones in their own SequenceOrder, and tests are the
                // active ones in API order.
                foreach (var module in modules.Where(m => m.CourseId == id).OrderBy(m => m.SequenceOrder))
                {
                    var moduleMaterials = materials.Where(m => m.ModuleId == module.Id && m.IsActive).OrderBy(m => m.SequenceOrder)
                        .Select(m => new MaterialItem
                        {
                            Id = m.Id,
                            Title = m.Title,
                            Type = m.Type ?? string.Empty,
                            Duration = m.Duration,
                            IsCompleted = completedIds.Contains(m.Id)
                        }).ToList();

                    var moduleTests = tests.Where(t => t.ModuleId == module.Id && t.IsActive).Select(t =>
                    {
                        // LastAttemptScore comes from the attempt with the latest StartedAt and is
                        // null when there are none. IsPassed is true once any attempt has passed.
                        var testAttempts = attempts.Where(a => a.TestId == t.Id).ToList();
                        return new TestItem
                        {
                            Id = t.Id,
                            Title = t.Title,
                            TotalMarks = t.TotalMarks,
                            StartDate = t.StartDate,
                            EndDate = t.EndDate,
                            BestScore = testAttempts.Max(a => a.Score),
                            LastAttemptScore = testAttempts.OrderByDescending(a => a.StartedAt).FirstOrDefault()?.Score,
                            IsPassed = testAttempts.Any(a => a.IsPassed)
                        };
                    }).ToList();

                    // CompletedItems counts completed materials plus passed tests. For example, 2
                    // of 3 materials done and 1 of 2 tests passed gives 3 of 5.
                    model.ModuleContents.Add(new ModuleContentItem
                    {
                        Module = module,
                        Materials = moduleMaterials,
                        Tests = moduleTests,
                        TotalItems = moduleMaterials.Count + moduleTests.Count,
                        CompletedItems = moduleMaterials.Count(m => m.IsCompleted) + moduleTests.Count(t => t.IsPassed)
                    });
                }

                // A module is done when it has items and all are done: materials completed, tests passed.
                model.TotalModules = model.ModuleContents.Count;
                // A module with no items is never counted complete, even though 0 equals 0.
                model.CompletedModules = model.ModuleContents.Count(m => m.TotalItems > 0 && m.CompletedItems == m.TotalItems);
                var totalItems = model.ModuleContents.Sum(m => m.TotalItems);
                // The sum is cast to decimal before multiplying, so 3 completed of 8 items gives
                // 37.5 rather than a truncated 37. With no items at all, progress is 0.
                model.OverallProgress = totalItems > 0
                    ? (decimal)model.ModuleContents.Sum(m => m.CompletedItems) * 100 / totalItems
                    : 0;
                // Minutes: completed materials' durations plus the time of attempts at this course's tests.
                var testIds = model.ModuleContents.SelectMany(m => m.Tests).Select(t => t.Id).ToHashSet();
                // Only attempts at active tests count, since testIds is built from the tests kept
                // in ModuleContents.
                model.TotalTimeSpent = model.ModuleContents.SelectMany(m => m.Materials).Where(m => m.IsCompleted).Sum(m => m.Duration)
                    + attempts.Where(a => testIds.Contains(a.TestId)).Sum(a => a.TimeSpentMinutes);

                return View(model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading course content");
                TempData["Error"] = "Error loading course content: " + ex.Message;
                return RedirectToAction("MyCourses");
            }
        }

        /// <summary>
        /// Shows one study material and records, once, that this student completed it.
        /// </summary>
        public async Task<IActionResult> ViewMaterial(Guid id)
        {
            try
            {
                var userIdString = HttpContext.Session.GetString("UserId");
                if (string.IsNullOrEmpty(userIdString) || !Guid.TryParse(userIdString, out var currentUserId))
                {
                    return RedirectToAction("Login", "Account");
                }

                var httpClient = _httpClientService.GetClient();
                var material = await httpClient.GetFromJsonAsync<StudyMaterial>($"api/studymaterial/{id}");
                // The module is fetched only to learn the course id for the view. A missing
                // material or module gives 404.
                var module = material == null ? null : await httpClient.GetFromJsonAsync<Module>($"api/module/{material.ModuleId}");
                if (material == null || module == null)
                {
                    return NotFound();
                }

                var progress = await httpClient.GetFromJsonAsync<List<StudentMaterialProgress>>("api/studentmaterialprogress") ?? [];
                // A completion record is posted only when none exists for this student and
                // material, so reopening a material adds no duplicate.
                if (!progress.Any(p => p.StudentId == currentUserId && p.StudyMaterialId == id && p.IsCompleted))
                {
                    var response = await httpClient.PostAsJsonAsync("api/studentmaterialprogress", new StudentMaterialProgress
                    {
                        StudentId = currentUserId,
                        StudyMaterialId = id,
                        IsCompleted = true,
                        CompletedAt = DateTime.UtcNow
                    });
                    // A refused post throws here, so the catch sends the student to MyCourses and
                    // the material is not shown.
                    response.EnsureSuccessStatusCode();
                }

                ViewBag.CourseId = module.CourseId;
                return View(material);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading study material");
                TempData["Error"] = "Error loading study material: " + ex.Message;
                return RedirectToAction("MyCourses");
            }
        }
    }
}
