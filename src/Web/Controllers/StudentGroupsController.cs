/*
 * MVC controller for student groups that serves pages by calling a backend JSON API over HTTP and
 * does no local data access. Each action fetches an HttpClient from the injected service, awaits
 * its API calls one after another, and hands lookup lists or dictionaries to the views through
 * ViewBag. The POST actions fill server-side fields, send the entity to the API, and then either
 * redirect to Index or ManageMembers with a TempData message or re-show the form with the API
 * error text. Create and Edit rebuild the same dropdown data on a failed POST that their GET
 * actions build.
 */
#nullable disable
using Microsoft.AspNetCore.Mvc;
using System.Net.Http.Json;
using System.Security.Claims;
using Web.Services;
using Web.Filters;
using Models;

namespace Web.Controllers
{
    /// <summary>
    /// The same two roles are repeated on several actions below, so changing the role set means
    /// editing each attribute, not just this one.
    /// </summary>
    [AuthorizeSession]
    [AuthorizeRoles("Admin", "Instructor")]
    public class StudentGroupsController : BaseController
    {
        /// <summary>
        /// Source of the HttpClient. GetClient is called once per action, and once per request in
        /// the repopulate blocks.
        /// </summary>
        private readonly AuthenticatedHttpClientService _httpClientService;

        public StudentGroupsController(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        // GET: StudentGroups
        public async Task<IActionResult> Index()
        {
            var httpClient = _httpClientService.GetClient();
            // GetFromJsonAsync throws HttpRequestException on a non-success status, so the null
            // checks below only cover a response whose JSON body is null.
            var groups = await httpClient.GetFromJsonAsync<List<StudentGroup>>("api/studentgroup/active");
            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");
            var modules = await httpClient.GetFromJsonAsync<List<Module>>("api/module");
            var instructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor");
            var users = await httpClient.GetFromJsonAsync<List<User>>("api/user");

            // The lists become dictionaries keyed by Id so the view can look up related records in
            // constant time. ToDictionary throws if the API ever returns two items with the same
            // Id.
            ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Course>();
            ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Module>();
            ViewBag.Instructors = instructors?.ToDictionary(i => i.Id) ?? new Dictionary<Guid, Instructor>();
            ViewBag.Users = users?.ToDictionary(u => u.Id) ?? new Dictionary<Guid, User>();

            // Get member counts for each group
            var memberCounts = new Dictionary<Guid, int>();
            // One count request per group, awaited in sequence. Five groups cost five extra round
            // trips, and an empty or null list costs none.
            if (groups != null)
            {
                foreach (var group in groups)
                {
                    var count = await httpClient.GetFromJsonAsync<int>($"api/studentgroup/{group.Id}/members/count");
                    memberCounts[group.Id] = count;
                }
            }
            // Keyed by group Id. Every group in the model gets an entry, because each loop pass
            // writes one.
            ViewBag.MemberCounts = memberCounts;

            return View(groups);
        }

        // GET: StudentGroups/Details/5
        public async Task<IActionResult> Details(Guid? id)
        {
            // A route with no id binds to null, which gives 404 before any API call is made.
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            // The nullable id is formatted by interpolation. It is non-null here, so its plain
            // GUID text goes into the URL.
            var group = await httpClient.GetFromJsonAsync<StudentGroup>($"api/studentgroup/{id}");
            if (group == null)
            {
                return NotFound();
            }

            var members = await httpClient.GetFromJsonAsync<List<StudentGroupMember>>($"api/studentgroupmember/group/{id}");
            // Optional foreign keys are fetched only when set, so ViewBag.Course, Module and
            // Instructor may be null and the view must allow for that.
            var course = group.CourseId.HasValue ? await httpClient.GetFromJsonAsync<Course>($"api/course/{group.CourseId}") : null;
            var module = group.ModuleId.HasValue ? await httpClient.GetFromJsonAsync<Module>($"api/module/{group.ModuleId}") : null;
            var instructor = group.InstructorId.HasValue ? await httpClient.GetFromJsonAsync<Instructor>($"api/instructor/{group.InstructorId}") : null;
            // CreatedBy is not nullable here, so the creator request is always made.
            var creator = await httpClient.GetFromJsonAsync<User>($"api/user/{group.CreatedBy}");
            var students = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            ViewBag.Members = members ?? new List<StudentGroupMember>();
            ViewBag.Course = course;
            ViewBag.Module = module;
            ViewBag.Instructor = instructor;
            ViewBag.Creator = creator;
            ViewBag.Students = students?.ToDictionary(s => s.Id) ?? new Dictionary<Guid, User>();
            // Profiles are keyed by UserId and not by their own Id, so the view can look them up
            // from a member's student id. Two profiles for one user would make ToDictionary throw.
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View(group);
        }

        // GET: StudentGroups/Create
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Create()
        {
            var httpClient = _httpClientService.GetClient();
            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");
            var instructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor");
            var users = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            // Courses and instructors stay as lists for dropdowns. Users and profiles become
            // dictionaries for lookups by id.
            ViewBag.Courses = courses ?? new List<Course>();
            ViewBag.Instructors = instructors ?? new List<Instructor>();
            ViewBag.Users = users?.ToDictionary(u => u.Id) ?? new Dictionary<Guid, User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View();
        }

        // POST: StudentGroups/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Create([Bind("Name,Description,CourseId,ModuleId,InstructorId,MaxMembers,IsPublic,AllowSelfEnrollment,RequireApproval,GroupType,Color,Icon,ClientInformationId")] StudentGroup group)
        {
            // Invalid input skips the API call and falls through to the repopulate block, which
            // re-renders the form with validation errors.
            if (ModelState.IsValid)
            {
                // None of these fields is in the Bind list, so the posted form cannot set them and
                // they are filled here.
                group.Id = Guid.NewGuid();
                // A missing NameIdentifier claim throws InvalidOperationException. A claim value
                // that is not a GUID makes Guid.Parse throw FormatException.
                group.CreatedBy = Guid.Parse(User?.FindFirstValue(System.Security.Claims.ClaimTypes.NameIdentifier) ?? throw new InvalidOperationException("User ID not found"));
                group.CreatedAt = DateTime.UtcNow;
                group.UpdatedAt = DateTime.UtcNow;
                group.IsActive = true;
                group.CurrentMemberCount = 0;

                // Automatically assign ClientInformationId from logged-in user if not specified
                if (group.ClientInformationId == Guid.Empty)
                {
                    group.ClientInformationId = CurrentSystemId;
                }

                var httpClient = _httpClientService.GetClient();
                var response = await httpClient.PostAsJsonAsync("api/studentgroup", group);

                if (response.IsSuccessStatusCode)
                {
                    TempData["Success"] = "Student group created successfully!";
                    return RedirectToAction(nameof(Index));
                }

                // The raw response body becomes a model-level error, so whatever text the API
                // returns is shown on the form.
                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, $"Error creating group: {error}");
            }

            // Repopulate ViewBag for re-display
            var courses = await _httpClientService.GetClient().GetFromJsonAsync<List<Course>>("api/course");
            // Each call asks the service for a client again instead of reusing one local variable.
            // This is the same data the GET Create loads.
            var instructors = await _httpClientService.GetClient().GetFromJsonAsync<List<Instructor>>("api/instructor");
            var users = await _httpClientService.GetClient().GetFromJsonAsync<List<User>>("api/user");
            var profiles = await _httpClientService.GetClient().GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            ViewBag.Courses = courses ?? new List<Course>();
            ViewBag.Instructors = instructors ?? new List<Instructor>();
            ViewBag.Users = users?.ToDictionary(u => u.Id) ?? new Dictionary<Guid, User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View(group);
        }

        // GET: StudentGroups/Edit/5
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Edit(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var group = await httpClient.GetFromJsonAsync<StudentGroup>($"api/studentgroup/{id}");
            if (group == null)
            {
                return NotFound();
            }

            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");
            // Modules are narrowed to the group's course. A group with no course gets an empty
            // list. A null API response stays null here and is replaced with an empty list further
            // down.
            var modules = group.CourseId.HasValue ? 
                (await httpClient.GetFromJsonAsync<List<Module>>("api/module"))?
                    .Where(m => m.CourseId == group.CourseId.Value).ToList() 
                : new List<Module>();
            var instructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor");
            var users = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            ViewBag.Courses = courses ?? new List<Course>();
            ViewBag.Modules = modules ?? new List<Module>();
            ViewBag.Instructors = instructors ?? new List<Instructor>();
            ViewBag.Users = users?.ToDictionary(u => u.Id) ?? new Dictionary<Guid, User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View(group);
        }

        // POST: StudentGroups/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Edit([FromRoute] Guid id, [Bind("Id,Name,Description,CourseId,ModuleId,InstructorId,MaxMembers,IsPublic,AllowSelfEnrollment,RequireApproval,GroupType,Color,Icon,CreatedBy,CreatedAt,ClientInformationId")] StudentGroup group)
        {
            // The route id must match the posted Id, because Id is in the Bind list and could
            // otherwise point the PUT at a different record. A mismatch gives 404.
            if (id != group.Id)
            {
                return NotFound();
            }

            if (ModelState.IsValid)
            {
                // CreatedBy and CreatedAt come back from the form through Bind. Only UpdatedAt and
                // IsActive are set here before the PUT.
                group.UpdatedAt = DateTime.UtcNow;
                group.IsActive = true;

                var httpClient = _httpClientService.GetClient();
                // The PUT URL uses the route id, which the check above has already confirmed
                // equals group.Id.
                var response = await httpClient.PutAsJsonAsync($"api/studentgroup/{id}", group);

                if (response.IsSuccessStatusCode)
                {
                    TempData["Success"] = "Student group updated successfully!";
                    return RedirectToAction(nameof(Index));
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, $"Error updating group: {error}");
            }

            // Repopulate ViewBag
            var courses = await _httpClientService.GetClient().GetFromJsonAsync<List<Course>>("api/course");
            // The repopulate block filters modules by the posted CourseId, so a changed course
            // shows its own modules when the form is re-shown.
            var modules = group.CourseId.HasValue ? 
                (await _httpClientService.GetClient().GetFromJsonAsync<List<Module>>("api/module"))?
                    .Where(m => m.CourseId == group.CourseId.Value).ToList() 
                : new List<Module>();
            var instructors = await _httpClientService.GetClient().GetFromJsonAsync<List<Instructor>>("api/instructor");
            var users = await _httpClientService.GetClient().GetFromJsonAsync<List<User>>("api/user");
            var profiles = await _httpClientService.GetClient().GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            ViewBag.Courses = courses ?? new List<Course>();
            ViewBag.Modules = modules ?? new List<Module>();
            ViewBag.Instructors = instructors ?? new List<Instructor>();
            ViewBag.Users = users?.ToDictionary(u => u.Id) ?? new Dictionary<Guid, User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View(group);
        }

        // GET: StudentGroups/Delete/5
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Delete(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            // The confirmation page loads the group, its course and module names, and its member
            // count so the user can see what the delete affects.
            var group = await httpClient.GetFromJsonAsync<StudentGroup>($"api/studentgroup/{id}");
            if (group == null)
            {
                return NotFound();
            }

            var course = group.CourseId.HasValue ? await httpClient.GetFromJsonAsync<Course>($"api/course/{group.CourseId}") : null;
            var module = group.ModuleId.HasValue ? await httpClient.GetFromJsonAsync<Module>($"api/module/{group.ModuleId}") : null;
            // Deserialized straight to int, so a body that is not a number throws instead of
            // returning a default.
            var memberCount = await httpClient.GetFromJsonAsync<int>($"api/studentgroup/{id}/members/count");

            ViewBag.Course = course;
            ViewBag.Module = module;
            ViewBag.MemberCount = memberCount;

            return View(group);
        }

        // POST: StudentGroups/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> DeleteConfirmed(Guid id)
        {
            var httpClient = _httpClientService.GetClient();
            // There is no confirmation that the group exists. Success or failure is shown only
            // through TempData, and both paths redirect to Index.
            var response = await httpClient.DeleteAsync($"api/studentgroup/{id}");

            if (response.IsSuccessStatusCode)
            {
                TempData["Success"] = "Student group deleted successfully!";
            }
            else
            {
                TempData["Error"] = "Error deleting student group";
            }

            return RedirectToAction(nameof(Index));
        }

        // GET: StudentGroups/ManageMembers/5
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> ManageMembers(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var group = await httpClient.GetFromJsonAsync<StudentGroup>($"api/studentgroup/{id}");
            if (group == null)
            {
                return NotFound();
            }

            // Only active memberships are loaded here, unlike Details, which loads every
            // membership of the group.
            var members = await httpClient.GetFromJsonAsync<List<StudentGroupMember>>($"api/studentgroupmember/group/{id}/active");
            var students = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            // Filter out students already in the group
            var memberStudentIds = members?.Select(m => m.StudentId).ToList() ?? new List<Guid>();
            // List.Contains makes this a scan for each user, which is quadratic in the number of
            // users and members.
            var availableStudents = students?.Where(u => !memberStudentIds.Contains(u.Id)).ToList() ?? new List<User>();

            ViewBag.Group = group;
            ViewBag.Members = members ?? new List<StudentGroupMember>();
            ViewBag.Students = students?.ToDictionary(s => s.Id) ?? new Dictionary<Guid, User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();
            ViewBag.AvailableStudents = availableStudents;
            // Built again from the same profiles, so AllProfiles and Profiles are separate
            // dictionaries with the same contents.
            ViewBag.AllProfiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            // The view gets no model. The group comes through ViewBag.Group.
            return View();
        }

        // POST: StudentGroups/AddMember
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> AddMember(Guid groupId, Guid studentId, string role = "Member")
        {
            // The member is created as Active and approved by the caller right away, with both
            // AddedBy and ApprovedBy set to the current user's id. Unlike Create, there is no
            // guard on the claim, so a missing claim makes Guid.Parse throw ArgumentNullException.
            var member = new StudentGroupMember
            {
                Id = Guid.NewGuid(),
                StudentGroupId = groupId,
                StudentId = studentId,
                Role = role,
                Status = "Active",
                JoinedAt = DateTime.UtcNow,
                AddedBy = Guid.Parse(User.FindFirstValue(System.Security.Claims.ClaimTypes.NameIdentifier)),
                ApprovedBy = Guid.Parse(User.FindFirstValue(System.Security.Claims.ClaimTypes.NameIdentifier)),
                ApprovedAt = DateTime.UtcNow,
                CreatedAt = DateTime.UtcNow,
                UpdatedAt = DateTime.UtcNow,
                IsActive = true,
                ReceiveNotifications = true
            };

            var httpClient = _httpClientService.GetClient();
            // Duplicate membership is not checked here, so any rejection depends on the API, and
            // its error text is shown through TempData.
            var response = await httpClient.PostAsJsonAsync("api/studentgroupmember", member);

            if (response.IsSuccessStatusCode)
            {
                TempData["Success"] = "Student added to group successfully!";
            }
            else
            {
                var error = await response.Content.ReadAsStringAsync();
                TempData["Error"] = $"Error adding student: {error}";
            }

            // Both outcomes return to the same group's member page, so the message appears beside
            // the updated list.
            return RedirectToAction(nameof(ManageMembers), new { id = groupId });
        }

        // POST: StudentGroups/RemoveMember
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> RemoveMember(Guid memberId, Guid groupId)
        {
            var httpClient = _httpClientService.GetClient();
            // The membership is deleted by its own id. groupId is used only to build the redirect.
            var response = await httpClient.DeleteAsync($"api/studentgroupmember/{memberId}");

            if (response.IsSuccessStatusCode)
            {
                TempData["Success"] = "Member removed from group successfully!";
            }
            else
            {
                TempData["Error"] = "Error removing member";
            }

            return RedirectToAction(nameof(ManageMembers), new { id = groupId });
        }
    }
}
