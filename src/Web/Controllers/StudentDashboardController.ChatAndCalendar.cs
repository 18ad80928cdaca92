/*
 * Serves a signed-in student's instructor chat page, two JSON endpoints that fetch and send chat
 * messages for one course, and a calendar page. Each action reads the student id from the session
 * key "UserId" and gets a client from _httpClientService. It pulls whole lists (enrollments,
 * courses, instructors and so on) from the API and filters them in memory by student and course.
 * The chat actions check for an active enrollment and find the recipient as the course's
 * instructor. The calendar merges course dates, active tests and server-side calendar items for
 * the student and their groups.
 */
using Microsoft.AspNetCore.Mvc;
using Web.Services;
using Web.ViewModels;
using Web.Filters;
using Models;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Http;

namespace Web.Controllers
{
    public partial class StudentDashboardController : Controller
    {
        /// <summary>
        /// Builds the chat page in one pass: one summary per enrolled course, group announcements,
        /// and, when courseId is given, that course's full thread and instructor. Any exception is
        /// caught and reported through ViewBag.Error, and the view is still rendered with whatever
        /// the model held at that point.
        /// </summary>
        public async Task<IActionResult> Chat(Guid? courseId = null)
        {
            var model = new StudentChatViewModel();

            try
            {
                var studentIdString = HttpContext.Session.GetString("UserId");
                // A missing or unparseable session value redirects to login before any API call is
                // made.
                if (!Guid.TryParse(studentIdString, out var studentId))
                {
                    return RedirectToAction("Login", "Account");
                }

                var httpClient = _httpClientService.GetClient();

                // Get enrolled courses
                var allEnrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>("api/enrollment") ?? new List<Enrollment>();
                // Only active enrollments count here, as in the message and send actions.
                var studentEnrollments = allEnrollments.Where(e => e.StudentId == studentId && e.IsActive).ToList();
                // Distinct keeps one id per course even when a student has several active
                // enrollment rows for it.
                var courseIds = studentEnrollments.Select(e => e.CourseId).Distinct().ToList();

                var allCourses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
                // An enrolled course id with no matching row in api/course simply produces no
                // conversation.
                var enrolledCourses = allCourses.Where(c => courseIds.Contains(c.Id)).ToList();

                // Get all chat messages for this student
                var allMessages = await httpClient.GetFromJsonAsync<List<InstructorChatMessage>>($"api/instructorchatmessage/student/{studentId}") ?? new List<InstructorChatMessage>();

                // Get all instructors
                var allInstructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor") ?? new List<Instructor>();

                // Profiles and users are fetched once here and reused for every instructor name
                // lookup below.
                var allProfiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile") ?? new List<UserProfile>();

                var allUsers = await httpClient.GetFromJsonAsync<List<User>>("api/user") ?? new List<User>();

                // Build conversations for each enrolled course
                model.Conversations = enrolledCourses.Select(course =>
                {
                    // Sorting newest first makes FirstOrDefault the latest message. The
                    // conversations are later ordered by that time, and courses with no messages
                    // fall back to DateTime.MinValue and sort last.
                    var courseMessages = allMessages
                        .Where(m => m.CourseId == course.Id)
                        .OrderByDescending(m => m.CreatedAt)
                        .ToList();

                    var instructor = allInstructors.FirstOrDefault(i => i.Id == course.InstructorId);
                    var instructorProfile = instructor != null ? allProfiles.FirstOrDefault(p => p.UserId == instructor.UserId) : null;
                    // The name comes from the profile when FirstName is non-empty, then from the
                    // instructor's UserName, then the literal "Instructor". For example, FirstName
                    // "Ana" with a null LastName gives "Ana " with a trailing space.
                    var instructorName = instructorProfile != null && !string.IsNullOrEmpty(instructorProfile.FirstName) 
                        ? $"{instructorProfile.FirstName} {instructorProfile.LastName}" 
                        : instructor != null ? allUsers.FirstOrDefault(u => u.Id == instructor.UserId)?.UserName ?? "Instructor" : "Instructor";

                    // UnreadCount counts only instructor-sent messages the student has not read,
                    // so the student's own messages never add to it.
                    return new StudentCourseConversation
                    {
                        Course = course,
                        LastMessage = courseMessages.FirstOrDefault(),
                        UnreadCount = courseMessages.Count(m => !m.IsReadByStudent && m.SenderRole == "Instructor"),
                        InstructorName = instructorName
                    };
                })
                .OrderByDescending(c => c.LastMessage?.CreatedAt ?? DateTime.MinValue)
                .ToList();

                // Get group memberships
                var allGroupMemberships = await httpClient.GetFromJsonAsync<List<StudentGroupMember>>("api/studentgroupmember") ?? new List<StudentGroupMember>();
                
                // Only active memberships are used here. This differs from Calendar, which filters
                // memberships by Status "Active".
                var studentGroups = allGroupMemberships.Where(m => m.StudentId == studentId && m.IsActive).Select(m => m.StudentGroupId).ToList();

                // Fetch group announcements for student's groups
                if (studentGroups.Any())
                {
                    // The group id list is the request body. With no groups, or a non-success
                    // response, GroupAnnouncements keeps whatever value the view model gives it by
                    // default.
                    var announcementResp = await httpClient.PostAsJsonAsync("api/groupannouncement/groups", studentGroups);
                    if (announcementResp.IsSuccessStatusCode)
                    {
                        model.GroupAnnouncements = await announcementResp.Content.ReadFromJsonAsync<List<GroupAnnouncement>>() ?? new List<GroupAnnouncement>();
                    }
                }

                // If courseId is not one of the student's enrolled courses, SelectedCourseId is
                // still set, but SelectedCourse stays null and no instructor or conversation is
                // loaded.
                if (courseId.HasValue)
                {
                    model.SelectedCourseId = courseId.Value;
                    model.SelectedCourse = enrolledCourses.FirstOrDefault(c => c.Id == courseId.Value);
                    
                    var selectedCourse = enrolledCourses.FirstOrDefault(c => c.Id == courseId.Value);
                    var instructor = selectedCourse != null ? allInstructors.FirstOrDefault(i => i.Id == selectedCourse.InstructorId) : null;
                    if (instructor != null)
                    {
                        // The thread comes from messages fetched before the mark-read call, so its
                        // IsReadByStudent flags and the summary unread counts show the state
                        // before this visit.
                        model.InstructorUserId = instructor.UserId;
                        var instructorProfile = allProfiles.FirstOrDefault(p => p.UserId == instructor.UserId);
                        model.InstructorName = instructorProfile != null && !string.IsNullOrEmpty(instructorProfile.FirstName)
                            ? $"{instructorProfile.FirstName} {instructorProfile.LastName}"
                            : allUsers.FirstOrDefault(u => u.Id == instructor.UserId)?.UserName ?? "Instructor";

                        // Get conversation for selected course (single instructor)
                        model.ActiveConversation = allMessages
                            .Where(m => m.CourseId == courseId.Value)
                            .OrderBy(m => m.CreatedAt)
                            .ToList();

                        // Mark messages as read
                        await httpClient.PutAsync($"api/instructorchatmessage/markread-conversation?instructorUserId={instructor.UserId}&studentId={studentId}&courseId={courseId.Value}&readerRole=Student", null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. Fields assigned before the failure stay in
                // the model.
                ViewBag.Error = "Error loading chat: " + ex.Message;
            }

            return View(model);
        }

        /// <summary>
        /// Returns one course thread as JSON. The checks run in order: 401 without a valid session,
        /// 403 without an active enrollment, and 404 when the course or its instructor cannot be
        /// found.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> GetStudentChatMessages(Guid courseId)
        {
            var studentIdString = HttpContext.Session.GetString("UserId");
            if (!Guid.TryParse(studentIdString, out var studentId))
            {
                return Unauthorized();
            }

            var httpClient = _httpClientService.GetClient();

            // Verify student is enrolled
            var allEnrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>("api/enrollment") ?? new List<Enrollment>();
            // Only an active enrollment row for the pair counts, with no Status filter.
            var enrollment = allEnrollments.FirstOrDefault(e => e.StudentId == studentId && e.CourseId == courseId && e.IsActive);

            if (enrollment == null)
            {
                return StatusCode(403);
            }

            // Get course and instructor
            var allCourses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
            var course = allCourses.FirstOrDefault(c => c.Id == courseId);

            var allInstructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor") ?? new List<Instructor>();
            // A missing course and a course whose instructor is absent both end up as a null
            // instructor and the same 404.
            var instructor = course != null ? allInstructors.FirstOrDefault(i => i.Id == course.InstructorId) : null;

            if (instructor == null)
            {
                return NotFound();
            }

            // Get conversation with this instructor
            var messages = await httpClient.GetFromJsonAsync<List<InstructorChatMessage>>($"api/instructorchatmessage/conversation/{instructor.UserId}/{studentId}/{courseId}") ?? new List<InstructorChatMessage>();

            // Mark as read
            await httpClient.PutAsync($"api/instructorchatmessage/markread-conversation?instructorUserId={instructor.UserId}&studentId={studentId}&courseId={courseId}&readerRole=Student", null);

            // The read field carries the value fetched before the mark-read request, so the caller
            // can still see which messages were new.
            return Json(messages.Select(m => new 
            {
                id = m.Id,
                text = m.MessageText,
                sender = m.SenderRole,
                time = m.CreatedAt,
                read = m.IsReadByStudent,
                readByInstructor = m.IsReadByInstructor
            }));
        }

        /// <summary>
        /// Stores a student message for a course. Only CourseId and MessageText come from the
        /// request. The instructor is resolved from the course on the server side, using the same
        /// enrollment, course and instructor checks as the fetch endpoint.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> SendStudentMessage([FromBody] StudentSendMessageRequest request)
        {
            var studentIdString = HttpContext.Session.GetString("UserId");
            if (!Guid.TryParse(studentIdString, out var studentId))
            {
                return Unauthorized();
            }

            var httpClient = _httpClientService.GetClient();

            // Verify student is enrolled
            var allEnrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>("api/enrollment") ?? new List<Enrollment>();
            var enrollment = allEnrollments.FirstOrDefault(e => e.StudentId == studentId && e.CourseId == request.CourseId && e.IsActive);

            if (enrollment == null)
            {
                return StatusCode(403);
            }

            // Get instructor for this course
            var allCourses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
            var course = allCourses.FirstOrDefault(c => c.Id == request.CourseId);

            var allInstructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor") ?? new List<Instructor>();
            var instructor = course != null ? allInstructors.FirstOrDefault(i => i.Id == course.InstructorId) : null;

            if (instructor == null)
            {
                return NotFound();
            }

            // Id, CreatedAt and the read flags are left for the API to assign, and the created
            // record is read back from the response.
            var chatMessage = new InstructorChatMessage
            {
                CourseId = request.CourseId,
                InstructorUserId = instructor.UserId,
                StudentId = studentId,
                SenderRole = "Student",
                MessageText = request.MessageText
            };

            var resp = await httpClient.PostAsJsonAsync("api/instructorchatmessage", chatMessage);

            if (!resp.IsSuccessStatusCode)
            {
                // Any non-success status from the API is reported to the caller as 500 with a
                // fixed text.
                return StatusCode(500, "Failed to send message");
            }

            var created = await resp.Content.ReadFromJsonAsync<InstructorChatMessage>();

            // If the response body deserializes to null, success is still true while messageId and
            // timestamp are null.
            return Json(new { success = true, messageId = created?.Id, timestamp = created?.CreatedAt });
        }

        /// <summary>
        /// Builds the calendar from approved enrollments, active tests in the modules of those
        /// courses, and the API's calendar items. Errors are logged, and the page still renders
        /// with the events gathered up to the failure.
        /// </summary>
        public async Task<IActionResult> Calendar()
        {
            var userId = HttpContext.Session.GetString("UserId");
            if (string.IsNullOrEmpty(userId) || !Guid.TryParse(userId, out var parsedUserId))
                return RedirectToAction("Login", "Account");

            // UserId is set outside the try block, so the view has it even when loading fails.
            var model = new StudentCalendarViewModel { UserId = parsedUserId };

            try
            {
                var httpClient = _httpClientService.GetClient();

                // Fetch enrollments
                var allEnrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>("api/enrollment") ?? new List<Enrollment>();
                // Enrollments count here by Status "Approved", and IsActive is not checked, unlike
                // the chat actions.
                var studentEnrollments = allEnrollments.Where(e => e.StudentId == parsedUserId && e.Status == "Approved").ToList();
                
                // Fetch all courses
                var allCourses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();

                // A course appears once no matter how many approved enrollments point at it.
                model.CourseSchedule = allCourses.Where(c => studentEnrollments.Any(e => e.CourseId == c.Id)).ToList();

                // Fetch tests only for enrolled courses (via their modules)
                var allTests = await httpClient.GetFromJsonAsync<List<Test>>("api/test") ?? new List<Test>();
                var enrolledCourseIds = model.CourseSchedule.Select(c => c.Id).ToHashSet();

                // Fetch modules to map courses
                var allModules = await httpClient.GetFromJsonAsync<List<Module>>("api/module") ?? new List<Module>();
                // Tests link to courses only through modules, so a test whose module belongs to no
                // enrolled course is left out.
                var enrolledModuleIds = allModules.Where(m => enrolledCourseIds.Contains(m.CourseId)).Select(m => m.Id).ToHashSet();

                // Filter tests from enrolled course modules only
                model.UpcomingTests = allTests.Where(t => enrolledModuleIds.Contains(t.ModuleId) && t.IsActive).ToList();

                // Build calendar events
                foreach (var course in model.CourseSchedule)
                {
                    // Each course adds at most two events: a Medium-priority start and a
                    // High-priority end. Missing dates add nothing.
                    if (course.StartDate.HasValue)
                        model.Events.Add(new CalendarEvent { Date = course.StartDate.Value, Title = $"{course.Title} – Starts", Type = "Course Start", Priority = "Medium" });
                    if (course.EndDate.HasValue)
                        model.Events.Add(new CalendarEvent { Date = course.EndDate.Value, Title = $"{course.Title} – Ends", Type = "Course End", Priority = "High" });
                }

                foreach (var test in model.UpcomingTests)
                {
                    // Tests without a StartDate stay in UpcomingTests but add no event. No date
                    // filter is applied to tests, so past tests are included too.
                    if (test.StartDate.HasValue)
                    {
                        model.Events.Add(new CalendarEvent { Date = test.StartDate.Value, Title = test.Title ?? "Test", Type = "Test", Priority = "High" });
                    }
                }

                // Fetch calendar events for student
                var allGroupMembers = await httpClient.GetFromJsonAsync<List<StudentGroupMember>>("api/studentgroupmember") ?? new List<StudentGroupMember>();
                // The request is still sent when the student has no groups, so the API can return
                // the student's personal items.
                var groupIds = allGroupMembers.Where(m => m.StudentId == parsedUserId && m.Status == "Active").Select(m => m.StudentGroupId).ToList();
                
                var calendarRequest = new
                {
                    StudentId = parsedUserId,
                    StudentGroupIds = groupIds
                };
                var calendarResponse = await httpClient.PostAsJsonAsync("api/calendarevent/student", calendarRequest);
                if (calendarResponse.IsSuccessStatusCode)
                {
                    model.CalendarItems = await calendarResponse.Content.ReadFromJsonAsync<List<CalendarEventItem>>() ?? new List<CalendarEventItem>();
                }
            }
            catch (Exception ex)
            {
                // The error is only logged. Events added before the failure remain, and
                // CalendarItems keeps its default.
                _logger.LogError(ex, "Error loading student calendar");
            }

            return View(model);
        }
    }
}
