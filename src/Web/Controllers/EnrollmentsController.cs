/*
 * Serves the MVC pages for listing, viewing, creating, editing and deleting course enrollments,
 * plus a student self-enrollment action, without touching a database directly: every read and
 * write is a JSON call to the enrollment, course, user, userprofile, module, testattempt and
 * instructor API endpoints. Each action gets a client from the injected client service, loads the
 * records it needs, and passes them to the view as the model or through ViewBag lookups keyed by
 * id. Create and Edit come in GET/POST pairs. The POST halves rebuild the same ViewBag lists
 * before showing the form again, because ViewBag data does not carry over from the GET request.
 * Success and error text reaches the next page through TempData set just before a redirect.
 */
using Microsoft.AspNetCore.Mvc;
using Models;
using System.Net.Http.Json;
using Web.Filters;
using Web.Services;
using Web.ViewModels;

namespace Web.Controllers
{
    /// <summary>
    /// Every action in the controller carries this filter. Enroll also carries a role filter on top
    /// of it.
    /// </summary>
    [AuthorizeSession]
    public class EnrollmentsController : Controller
    {
        /// <summary>
        /// Supplies the HttpClient for all API calls. Each action calls GetClient when it needs
        /// one, including again when rebuilding form lists, rather than keeping a client in a
        /// field.
        /// </summary>
        private readonly AuthenticatedHttpClientService _httpClientService;
        /// <summary>
        /// Used only by Enroll, to send the notice that follows a successful enrollment.
        /// </summary>
        private readonly NotificationHelper _notificationHelper;

        public EnrollmentsController(AuthenticatedHttpClientService httpClientService, NotificationHelper notificationHelper)
        {
            _httpClientService = httpClientService;
            _notificationHelper = notificationHelper;
        }

        /// <summary>
        /// Loads all enrollments and the full course, user and profile lists one after another. It
        /// turns the three lookup lists into dictionaries so the view can resolve each enrollment's
        /// CourseId and StudentId without searching. Profiles are keyed by UserId rather than their
        /// own Id, which matches how Details fetches a profile by the student's id. A null list
        /// from the API becomes an empty dictionary, and a repeated key makes ToDictionary throw.
        /// </summary>
        public async Task<IActionResult> Index()
        {
            var httpClient = _httpClientService.GetClient();
            var enrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>("api/enrollment");
            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");
            var students = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Course>();
            ViewBag.Students = students?.ToDictionary(u => u.Id) ?? new Dictionary<Guid, User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View(enrollments);
        }

        /// <summary>
        /// Builds the details page by chaining lookups off the enrollment: its CourseId gives the
        /// course, and its StudentId gives both the user and the profile. Any missing piece ends
        /// the action with NotFound, so the view model never holds a null course, student or
        /// profile.
        /// </summary>
        public async Task<IActionResult> Details(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var enrollment = await httpClient.GetFromJsonAsync<Enrollment>($"api/enrollment/{id}");

            if (enrollment == null)
            {
                return NotFound();
            }

            var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{enrollment.CourseId}");
            if (course == null)
            {
                return NotFound();
            }

            var student = await httpClient.GetFromJsonAsync<User>($"api/user/{enrollment.StudentId}");
            if (student == null)
            {
                return NotFound();
            }

            var studentProfile = await httpClient.GetFromJsonAsync<UserProfile>($"api/userprofile/{enrollment.StudentId}");
            if (studentProfile == null)
            {
                return NotFound();
            }

            // Attempts are fetched by the profile's UserId and then filtered on the enrollment's
            // StudentId, so only attempts whose StudentId equals the enrolled student's reach the
            // view. A null list becomes an empty one.
            var testAttemptsRaw = await httpClient.GetFromJsonAsync<List<TestAttempt>>($"api/testattempt/GetByStudentId/{studentProfile.UserId}");
            var testAttempts = testAttemptsRaw?.Where(t => t.StudentId == enrollment.StudentId).ToList() ?? new List<TestAttempt>();

            var viewModel = new EnrollmentDetailsViewModel
            {
                Enrollment = enrollment,
                Course = course,
                Student = student,
                StudentProfile = studentProfile,
                TestAttempts = testAttempts
            };

            return View(viewModel);
        }

        /// <summary>
        /// Form setup only. It supplies every course, only the users whose RoleId equals the
        /// student role constant, and profiles keyed by UserId for display beside those users.
        /// </summary>
        public async Task<IActionResult> Create()
        {
            var httpClient = _httpClientService.GetClient();
            ViewBag.Courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
            var allUsers = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            ViewBag.Students = allUsers?.Where(u => u.RoleId == Models.Constants.RoleIds.Student).ToList() ?? new List<User>();
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Create(Enrollment enrollment)
        {
            // Lifecycle fields are set here rather than taken from the form, so anything posted
            // for status, progress or completion is overwritten. A new enrollment from this form
            // always starts Active and IsActive, at 0 percent, with no completed modules and no
            // certificate.
            if (ModelState.IsValid)
            {
                enrollment.Id = Guid.NewGuid();
                enrollment.CreatedAt = DateTime.UtcNow;
                enrollment.UpdatedAt = DateTime.UtcNow;
                enrollment.EnrolledAt = DateTime.UtcNow;
                enrollment.Status = "Active";
                enrollment.ProgressPercent = 0;
                enrollment.CompletedModules = 0;
                enrollment.IsCompleted = false;
                enrollment.CertificateIssued = false;
                enrollment.IsActive = true;

                var httpClient = _httpClientService.GetClient();
                var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{enrollment.CourseId}");
                // TotalModules is found by fetching every module and counting those whose CourseId
                // matches. For example, a course owning 3 of 10 returned modules gets TotalModules
                // 3, and a null module list gives 0.
                var modules = await httpClient.GetFromJsonAsync<List<Models.Module>>("api/module");
                var courseModules = modules?.Where(m => m.CourseId == enrollment.CourseId).ToList() ?? new List<Models.Module>();

                enrollment.TotalModules = courseModules.Count;

                var response = await httpClient.PostAsJsonAsync("api/enrollment", enrollment);

                if (response.IsSuccessStatusCode)
                {
                    // The redirect uses the id from the API's response body, not the Guid
                    // generated above. If the body deserializes to null, the id is null and
                    // Details answers NotFound.
                    var created = await response.Content.ReadFromJsonAsync<Enrollment>();
                    TempData["SuccessMessage"] = "Enrollment created successfully!";
                    return RedirectToAction(nameof(Details), new { id = created?.Id });
                }

                // A failed POST keeps the user on the form and shows the raw response body as a
                // model-level error.
                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, $"Error creating enrollment: {error}");
            }

            // Reached both on invalid model state and after a failed POST. The dropdown data must
            // be reloaded here because the view reads it from ViewBag on every render.
            var client = _httpClientService.GetClient();
            ViewBag.Courses = await client.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
            var allUsers = await client.GetFromJsonAsync<List<User>>("api/user");
            ViewBag.Students = allUsers?.Where(u => u.RoleId == Models.Constants.RoleIds.Student).ToList() ?? new List<User>();
            var profiles = await client.GetFromJsonAsync<List<UserProfile>>("api/userprofile");
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();
            return View(enrollment);
        }

        /// <summary>
        /// Loads the enrollment to edit along with the same course, student and profile lists that
        /// Create uses. It returns NotFound when the id is absent or the API gives back a null
        /// enrollment.
        /// </summary>
        public async Task<IActionResult> Edit(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var enrollment = await httpClient.GetFromJsonAsync<Enrollment>($"api/enrollment/{id}");

            if (enrollment == null)
            {
                return NotFound();
            }

            ViewBag.Courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
            var allUsers = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            ViewBag.Students = allUsers?.Where(u => u.RoleId == Models.Constants.RoleIds.Student).ToList() ?? new List<User>();
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View(enrollment);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Edit([FromRoute] Guid id, Enrollment enrollment)
        {
            // The route id must match the posted Id. A mismatch is answered with NotFound instead
            // of updating a different record.
            if (id != enrollment.Id)
            {
                return NotFound();
            }

            if (ModelState.IsValid)
            {
                enrollment.UpdatedAt = DateTime.UtcNow;

                // Check if enrollment is completed
                if (enrollment.ProgressPercent >= 100 && !enrollment.IsCompleted)
                {
                    // Completion is set once. At ProgressPercent 100 with IsCompleted false, both
                    // the flag and CompletedAt are set. If IsCompleted is already true,
                    // CompletedAt stays as posted. This action does not clear the flag when
                    // progress drops below 100.
                    enrollment.IsCompleted = true;
                    enrollment.CompletedAt = DateTime.UtcNow;
                }

                var httpClient = _httpClientService.GetClient();
                var response = await httpClient.PutAsJsonAsync($"api/enrollment/{id}", enrollment);

                if (response.IsSuccessStatusCode)
                {
                    var updated = await response.Content.ReadFromJsonAsync<Enrollment>();
                    TempData["SuccessMessage"] = "Enrollment updated successfully!";
                    // After a successful update the user goes back to the list, not to Details.
                    return RedirectToAction(nameof(Index));
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, $"Error updating enrollment: {error}");
            }

            // Same list reload as in Create, needed whenever the form is shown again.
            var client = _httpClientService.GetClient();
            ViewBag.Courses = await client.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
            var allUsers = await client.GetFromJsonAsync<List<User>>("api/user");
            ViewBag.Students = allUsers?.Where(u => u.RoleId == Models.Constants.RoleIds.Student).ToList() ?? new List<User>();
            var profiles = await client.GetFromJsonAsync<List<UserProfile>>("api/userprofile");
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();
            return View(enrollment);
        }

        /// <summary>
        /// Shows a confirmation page where only the enrollment itself is required. Course, student
        /// and profile go into ViewBag exactly as returned, so the view may receive null for any of
        /// them.
        /// </summary>
        public async Task<IActionResult> Delete(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var enrollment = await httpClient.GetFromJsonAsync<Enrollment>($"api/enrollment/{id}");

            if (enrollment == null)
            {
                return NotFound();
            }

            var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{enrollment.CourseId}");
            var student = await httpClient.GetFromJsonAsync<User>($"api/user/{enrollment.StudentId}");
            var profile = await httpClient.GetFromJsonAsync<UserProfile>($"api/userprofile/{enrollment.StudentId}");
            ViewBag.Course = course;
            ViewBag.Student = student;
            ViewBag.Profile = profile;

            return View(enrollment);
        }

        /// <summary>
        /// ActionName maps this POST to the Delete route, so it shares the URL with the GET
        /// confirmation page despite its different C# name.
        /// </summary>
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteConfirmed(Guid id)
        {
            var httpClient = _httpClientService.GetClient();
            
            // Get enrollment and course details for the message
            var enrollment = await httpClient.GetFromJsonAsync<Enrollment>($"api/enrollment/{id}");
            // The enrollment holding the CourseId is read before it is deleted, because the course
            // title is wanted for the message. When either lookup yields null, the message falls
            // back to the word course.
            var course = enrollment != null ? 
                await httpClient.GetFromJsonAsync<Course>($"api/course/{enrollment.CourseId}") : null;
            
            // The outcome only chooses which TempData message is set. Both branches redirect to
            // Index.
            var response = await httpClient.DeleteAsync($"api/enrollment/{id}");

            if (response.IsSuccessStatusCode)
            {
                TempData["SuccessMessage"] = $"Enrollment for '{course?.Title ?? "course"}' deleted successfully!";
            }
            else
            {
                TempData["ErrorMessage"] = "Error deleting enrollment.";
            }

            return RedirectToAction(nameof(Index));
        }

        /// <summary>
        /// Restricted to the Student role on top of the class-level filter. The student is
        /// identified from the session's UserId and never from the form, and the course comes from
        /// the posted courseId.
        /// </summary>
        [AuthorizeRoles("Student")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Enroll(Guid courseId)
        {
            try
            {
                var httpClient = _httpClientService.GetClient();
                
                // Get student ID from session
                var studentIdString = HttpContext.Session.GetString("UserId");
                if (string.IsNullOrEmpty(studentIdString))
                {
                    TempData["ErrorMessage"] = "User session not found. Please log in again.";
                    return RedirectToAction("Login", "Account");
                }
                
                // Guid.Parse throws on a malformed session value. The outer handler catches that
                // exception and reports it as an error message.
                var studentId = Guid.Parse(studentIdString);
                
                // Check if student is already enrolled
                var existingEnrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>($"api/enrollment");
                // The duplicate check scans every enrollment and matches only on student and
                // course. An existing Pending or inactive enrollment therefore also blocks a new
                // one.
                var existingEnrollment = existingEnrollments?.FirstOrDefault(e => 
                    e.StudentId == studentId && e.CourseId == courseId);

                if (existingEnrollment != null)
                {
                    TempData["InfoMessage"] = "You are already enrolled in this course.";
                    return RedirectToAction("CourseDetails", "StudentDashboard", new { id = courseId });
                }
                
                // Check course capacity
                var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{courseId}");
                if (course == null)
                {
                    TempData["ErrorMessage"] = "Course not found.";
                    return RedirectToAction("AllCourses", "StudentDashboard");
                }

                if (!course.IsActive)
                {
                    TempData["ErrorMessage"] = "This course is currently not available for enrollment.";
                    return RedirectToAction("Details", "Courses", new { id = courseId });
                }

                // Capacity is enforced only when MaxStudents has a value. With MaxStudents 30, a
                // CurrentEnrollments of 30 is rejected and 29 is allowed. A null MaxStudents sets
                // no limit here.
                if (course.MaxStudents.HasValue && course.CurrentEnrollments >= course.MaxStudents.Value)
                {
                    TempData["ErrorMessage"] = "This course has reached its maximum enrollment capacity.";
                    return RedirectToAction("Details", "Courses", new { id = courseId });
                }
                
                // Get course modules count
                var modules = await httpClient.GetFromJsonAsync<List<Models.Module>>("api/module");
                var courseModules = modules?.Where(m => m.CourseId == courseId).ToList() ?? new List<Models.Module>();
                
                // Create enrollment
                bool autoApprove = course.AutoEnrollmentApproval;
                // AutoEnrollmentApproval sets two fields together. True gives Status Active with
                // IsActive true, and false gives Status Pending with IsActive false until
                // approval.
                var enrollment = new Enrollment
                {
                    Id = Guid.NewGuid(),
                    CourseId = courseId,
                    StudentId = studentId,
                    EnrolledAt = DateTime.UtcNow,
                    Status = autoApprove ? "Active" : "Pending",
                    ProgressPercent = 0,
                    CompletedModules = 0,
                    TotalModules = courseModules.Count,
                    IsCompleted = false,
                    CertificateIssued = false,
                    IsActive = autoApprove,
                    CreatedAt = DateTime.UtcNow,
                    UpdatedAt = DateTime.UtcNow
                };

                // Only the status code is checked; the response body is never read on this path.
                var response = await httpClient.PostAsJsonAsync("api/enrollment", enrollment);

                if (response.IsSuccessStatusCode)
                {
                    if (autoApprove)
                    {
                        TempData["SuccessMessage"] = $"Successfully enrolled in {course.Title}!";
                    }
                    else
                    {
                        TempData["InfoMessage"] = $"Enrollment request submitted for \"{course.Title}\". You will be notified once approved.";
                    }

                    // Best-effort notification; failures are ignored
                    try
                    {
                        // The client id comes from the session's ClientInformationId, with a fixed
                        // id used when that key is missing. A malformed value throws into the
                        // empty catch below. In that case no notice is sent, but the enrollment
                        // still stands and the success redirect still happens.
                        var clientId = Guid.Parse(HttpContext.Session.GetString("ClientInformationId") ?? "00000000-0000-0000-0000-000000000001");
                        if (autoApprove)
                        {
                            // For auto-approved enrollments the student is the recipient, and the
                            // link points to the student's page for the course.
                            await _notificationHelper.SendAsync(clientId, studentId, null,
                                "Enrolled", "Enrolled Successfully",
                                $"You have been enrolled in \"{course.Title}\".",
                                $"/StudentDashboard/CourseDetails/{courseId}",
                                "Course", courseId, "Normal");
                        }
                        else
                        {
                            // Notify course instructor for pending approval
                            if (course.InstructorId != Guid.Empty)
                            {
                                // An empty InstructorId skips the notice entirely. The instructor
                                // is found by scanning the full instructor list for the course's
                                // InstructorId. The notice goes to that instructor's UserId, with
                                // the student's id passed as the third argument.
                                var allInstructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor");
                                var instructor = (allInstructors ?? new List<Instructor>()).FirstOrDefault(i => i.Id == course.InstructorId);
                                if (instructor is not null)
                                {
                                    await _notificationHelper.SendAsync(clientId, instructor.UserId, studentId,
                                        "Enrolled", "New Enrollment Request",
                                        $"A student has requested enrollment in \"{course.Title}\".",
                                        $"/InstructorDashboard/PendingEnrollments",
                                        "Course", courseId, "Normal");
                                }
                            }
                        }
                    }
                    catch { }

                    // Success always redirects to the student's course page, whether the
                    // enrollment is Active or Pending.
                    return RedirectToAction("CourseDetails", "StudentDashboard", new { id = courseId });
                }
                else
                {
                    // A non-success status from the enrollment POST sends the student back to the
                    // course details page with a generic message.
                    TempData["ErrorMessage"] = "Failed to enroll in the course. Please try again.";
                    return RedirectToAction("Details", "Courses", new { id = courseId });
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled above, including a failed API call during the checks,
                // shows its message and sends the student to the full course list.
                TempData["ErrorMessage"] = $"An error occurred: {ex.Message}";
                return RedirectToAction("AllCourses", "StudentDashboard");
            }
        }
    }
}
