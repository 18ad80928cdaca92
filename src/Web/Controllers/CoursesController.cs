/*
 * Lets staff list, create and edit courses through the API, and lets any signed-in user view a
 * course's details with its modules. The create and edit forms need instructor selects, so
 * LoadInstructorsAsync fills ViewBag with instructors plus users and profiles keyed for name
 * lookup; Create also loads the available systems, and both POSTs reload these before redisplaying
 * a failed form.
 */
using Microsoft.AspNetCore.Mvc;
using Models;
using Web.Filters;
using Web.Services;

namespace Web.Controllers
{
    /// <summary>
    /// Courses for staff; a student may open Details, where EnrollmentsController.Enroll sends them.
    /// </summary>
    [AuthorizeSession]
    public class CoursesController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;
        /// <summary>
        /// Used only by the Create actions, to fill ViewBag.Systems.
        /// </summary>
        private readonly IUserContextService _userContextService;

        public CoursesController(AuthenticatedHttpClientService httpClientService, IUserContextService userContextService)
        {
            _httpClientService = httpClientService;
            _userContextService = userContextService;
        }

        // GET: Courses
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Index()
        {
            var httpClient = _httpClientService.GetClient();
            // A failed status throws from GetFromJsonAsync; only a null body falls back to an
            // empty list.
            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");
            return View(courses ?? new List<Course>());
        }

        // GET: Courses/Details/5
        public async Task<IActionResult> Details(Guid? id)
        {
            // Details has no role attribute, unlike the other actions, so a student can reach it
            // too.
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{id}");

            if (course == null)
            {
                return NotFound();
            }

            var modules = await httpClient.GetFromJsonAsync<List<Module>>("api/module");
            // Every module is fetched and filtered to this course, ordered by SequenceOrder; a
            // null list leaves an empty one.
            ViewBag.Modules = modules?.Where(m => m.CourseId == course.Id).OrderBy(m => m.SequenceOrder).ToList() ?? new List<Module>();

            return View(course);
        }

        // GET: Courses/Create
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Create()
        {
            ViewBag.Systems = await _userContextService.GetAvailableSystemsAsync();
            await LoadInstructorsAsync();
            return View();
        }

        // POST: Courses/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Create(Course course)
        {
            if (ModelState.IsValid)
            {
                // The Id is made here, but the redirect uses the Id the API returns; a null body
                // sends a null id and Details answers 404.
                course.Id = Guid.NewGuid();
                course.CreatedAt = DateTime.UtcNow;
                course.UpdatedAt = DateTime.UtcNow;

                var httpClient = _httpClientService.GetClient();
                var response = await httpClient.PostAsJsonAsync("api/course", course);

                if (response.IsSuccessStatusCode)
                {
                    var createdCourse = await response.Content.ReadFromJsonAsync<Course>();
                    TempData["SuccessMessage"] = "Course created successfully!";
                    return RedirectToAction(nameof(Details), new { id = createdCourse?.Id });
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, "Error creating course: " + error);
            }

            // A failed or invalid post reloads the systems and instructors, since ViewBag from the
            // GET request does not carry over to the redisplayed view.
            ViewBag.Systems = await _userContextService.GetAvailableSystemsAsync();
            await LoadInstructorsAsync();
            return View(course);
        }

        // GET: Courses/Edit/5
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Edit(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{id}");

            if (course == null)
            {
                return NotFound();
            }

            // Edit loads only the instructors; ViewBag.Systems is not set for this view.
            await LoadInstructorsAsync();
            return View(course);
        }

        // POST: Courses/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Edit([FromRoute] Guid id, Course course)
        {
            // The route id must equal the posted Id, or the post answers 404 without saving.
            if (id != course.Id)
            {
                return NotFound();
            }

            if (ModelState.IsValid)
            {
                // Only UpdatedAt is restamped; CreatedAt and the rest are saved as posted.
                course.UpdatedAt = DateTime.UtcNow;
                var httpClient = _httpClientService.GetClient();
                var response = await httpClient.PutAsJsonAsync($"api/course/{id}", course);

                if (response.IsSuccessStatusCode)
                {
                    TempData["SuccessMessage"] = "Course updated successfully!";
                    return RedirectToAction(nameof(Index));
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, "Error updating course: " + error);
            }

            await LoadInstructorsAsync();
            return View(course);
        }

        // The instructors for the selects, with their users and profiles (keyed by user id) for names.
        private async Task LoadInstructorsAsync()
        {
            var httpClient = _httpClientService.GetClient();
            // The three lists are fetched one after another; a failed status on any of them throws
            // out of the calling action.
            var instructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor");
            var users = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            ViewBag.Instructors = instructors ?? new List<Instructor>();
            // ToDictionary throws on a repeated key: two users with the same Id, or two profiles
            // sharing a UserId, make the load fail.
            ViewBag.Users = users?.ToDictionary(u => u.Id) ?? new Dictionary<Guid, User>();
            // Keying profiles by UserId lets a view go from Instructor.UserId to both records: an
            // instructor with UserId U finds Users[U] and Profiles[U].
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();
        }
    }
}
