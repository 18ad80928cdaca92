/*
 * Serves list, detail, create, edit and delete pages for instructors by calling a JSON API, and
 * keeps no data of its own. Each action gets an HttpClient from the injected service, fetches or
 * sends JSON, and passes the related lookups to the view through ViewBag. The Create and Edit
 * pages work as GET and POST pairs. When a POST fails, it refills the same ViewBag entries its GET
 * set, because ViewBag does not carry over between requests. Success and error notices travel
 * through TempData so they survive the redirect.
 */
using Microsoft.AspNetCore.Mvc;
using Models;
using Web.Filters;
using Web.Services;
using System.Net.Http.Json;
using Microsoft.Extensions.Configuration;

namespace Web.Controllers
{
    [AuthorizeSession]
    public class InstructorsController : Controller
    {
        /// <summary>
        /// Holds no per-request state; each action asks it for a client through GetClient.
        /// </summary>
        private readonly AuthenticatedHttpClientService _httpClientService;

        public InstructorsController(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        // GET: Instructors
        public async Task<IActionResult> Index()
        {
            var httpClient = _httpClientService.GetClient();

            // Get all instructors
            var instructors = await httpClient.GetFromJsonAsync<List<Instructor>>("api/instructor");

            // Get user information for each instructor
            var users = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            // The list page issues four separate GET calls in sequence, one per resource.
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");
            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");

            // Users are keyed by Id and profiles by UserId, so the view can find both from an
            // instructor's UserId. ToDictionary throws if the API returns a duplicate key.
            ViewBag.Users = users?.ToDictionary(u => u.Id) ?? new Dictionary<Guid, User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();
            // Counts courses per InstructorId. For example, courses owned by A, A and B give {A:
            // 2, B: 1}. An instructor with no courses has no entry, so the view must handle a
            // missing key.
            ViewBag.CourseCounts = courses?.GroupBy(c => c.InstructorId)
                .ToDictionary(g => g.Key, g => g.Count()) ?? new Dictionary<Guid, int>();

            return View(instructors);
        }

        // GET: Instructors/Details/5
        public async Task<IActionResult> Details(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();

            // The instructor is fetched first because its UserId drives the user and profile
            // requests that follow.
            var instructor = await httpClient.GetFromJsonAsync<Instructor>($"api/instructor/{id}");

            if (instructor == null)
            {
                return NotFound();
            }

            var user = await httpClient.GetFromJsonAsync<User>($"api/user/{instructor.UserId}");
            var profile = await httpClient.GetFromJsonAsync<UserProfile>($"api/userprofile/{instructor.UserId}");
            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");

            ViewBag.User = user;
            ViewBag.Profile = profile;
            // All courses are fetched, then filtered here to those whose InstructorId equals the
            // instructor's Id, not its UserId.
            ViewBag.Courses = courses?.Where(c => c.InstructorId == instructor.Id).ToList() ?? new List<Course>();

            return View(instructor);
        }

        // GET: Instructors/Create
        public async Task<IActionResult> Create()
        {
            var httpClient = _httpClientService.GetClient();

            var users = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            // Users go to the view as a plain list, while profiles stay keyed by UserId, matching
            // what the POST failure path rebuilds.
            ViewBag.Users = users ?? new List<User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View();
        }

        // POST: Instructors/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Create(Instructor instructor)
        {
            // Whatever the form posted for the id, timestamps and statistics is overwritten, so a
            // new instructor always starts with zero rating and zero counts. The two timestamps
            // are read separately.
            instructor.Id = Guid.NewGuid();
            instructor.CreatedAt = DateTime.UtcNow;
            instructor.UpdatedAt = DateTime.UtcNow;
            instructor.Rating = 0.00m;
            instructor.TotalStudents = 0;
            instructor.TotalCourses = 0;
            instructor.TotalReviews = 0;

            var httpClient = _httpClientService.GetClient();

            var response = await httpClient.PostAsJsonAsync("api/instructor", instructor);

            if (response.IsSuccessStatusCode)
            {
                var createdInstructor = await response.Content.ReadFromJsonAsync<Instructor>();
                TempData["SuccessMessage"] = "Instructor created successfully!";
                // The redirect uses the id returned by the API. If the response body is null, the
                // id is null, and Details answers NotFound.
                return RedirectToAction(nameof(Details), new { id = createdInstructor?.Id });
            }

            // The raw API response text is added to the model error, so it appears in the
            // redisplayed form.
            var error = await response.Content.ReadAsStringAsync();
            ModelState.AddModelError(string.Empty, "Error creating instructor: " + error);

            // The GET action's lookups are rebuilt so the form can render again with the posted
            // values.
            var users = await httpClient.GetFromJsonAsync<List<User>>("api/user");
            var profiles = await httpClient.GetFromJsonAsync<List<UserProfile>>("api/userprofile");

            ViewBag.Users = users ?? new List<User>();
            ViewBag.Profiles = profiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, UserProfile>();

            return View(instructor);
        }

        // GET: Instructors/Edit/5
        public async Task<IActionResult> Edit(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();

            var instructor = await httpClient.GetFromJsonAsync<Instructor>($"api/instructor/{id}");

            if (instructor == null)
            {
                return NotFound();
            }

            // Get user profile information
            var profile = await httpClient.GetFromJsonAsync<UserProfile>($"api/userprofile/{instructor.UserId}");
            ViewBag.Profile = profile;

            return View(instructor);
        }

        // POST: Instructors/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Edit([FromRoute] Guid id, Instructor instructor)
        {
            // The id in the route must match the id in the posted body. A mismatch is answered as
            // NotFound before any API call is made.
            if (id != instructor.Id)
            {
                return NotFound();
            }

            // An invalid model skips the PUT and falls through to the profile reload below.
            if (ModelState.IsValid)
            {
                var httpClient = _httpClientService.GetClient();

                var response = await httpClient.PutAsJsonAsync($"api/instructor/{id}", instructor);

                if (response.IsSuccessStatusCode)
                {
                    var updatedInstructor = await response.Content.ReadFromJsonAsync<Instructor>();
                    TempData["SuccessMessage"] = "Instructor updated successfully!";
                    // On success the user goes back to the list rather than to the edited record.
                    return RedirectToAction(nameof(Index));
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, "Error updating instructor: " + error);
            }

            // Reload the profile when there is an error
            var httpClientReload = _httpClientService.GetClient();
            var profile = await httpClientReload.GetFromJsonAsync<UserProfile>($"api/userprofile/{instructor.UserId}");
            ViewBag.Profile = profile;

            return View(instructor);
        }

        // GET: Instructors/Delete/5
        public async Task<IActionResult> Delete(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();

            var instructor = await httpClient.GetFromJsonAsync<Instructor>($"api/instructor/{id}");

            if (instructor == null)
            {
                return NotFound();
            }

            return View(instructor);
        }

        // POST: Instructors/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteConfirmed(Guid id)
        {
            var httpClient = _httpClientService.GetClient();

            var response = await httpClient.DeleteAsync($"api/instructor/{id}");
            // The redirect happens whether or not the delete succeeded. Only a failure leaves a
            // message, and success sets none.
            if (!response.IsSuccessStatusCode)
            {
                TempData["ErrorMessage"] = "Error deleting instructor.";
            }

            return RedirectToAction(nameof(Index));
        }
    }
}
