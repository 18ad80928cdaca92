/*
 * Manages module tests through the API. The class requires only a session; listing, creating and
 * question management also require the Admin or Instructor role, while Details is open to any
 * signed-in role. Create's GET and a failed POST both fill the form's drop-downs through
 * LoadSelectListsAsync. A successful POST redirects to Details of the test the API returns.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Models;
using Web.Filters;
using Web.Services;

namespace Web.Controllers
{
    /// <summary>
    /// Tests of modules for staff; a student may open Details from the course content.
    /// </summary>
    [AuthorizeSession]
    public class TestsController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;

        public TestsController(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        // GET: Tests
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Index()
        {
            var httpClient = _httpClientService.GetClient();
            var tests = await httpClient.GetFromJsonAsync<List<Test>>("api/test");
            var modules = await httpClient.GetFromJsonAsync<List<Module>>("api/module");

            // The dictionary is keyed by module id for the view's lookup. A null list gives an
            // empty map, while duplicate ids would make ToDictionary throw, and nothing here
            // catches that.
            ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Module>();

            return View(tests ?? new List<Test>());
        }

        // GET: Tests/Details/5
        public async Task<IActionResult> Details(Guid? id)
        {
            // A missing id gives 404 before any API call is made.
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var test = await httpClient.GetFromJsonAsync<Test>($"api/test/{id}");

            if (test == null)
            {
                return NotFound();
            }

            var modules = await httpClient.GetFromJsonAsync<List<Module>>("api/module");
            // All modules are fetched to find this test's module, and ViewBag.Module is null when
            // none matches.
            ViewBag.Module = modules?.FirstOrDefault(m => m.Id == test.ModuleId);

            return View(test);
        }

        // GET: Tests/Create
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Create()
        {
            await LoadSelectListsAsync();
            return View();
        }

        // POST: Tests/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeRoles("Admin", "Instructor")]
        public async Task<IActionResult> Create(Test test)
        {
            if (ModelState.IsValid)
            {
                // The id and timestamps are set here, overriding any posted values.
                test.Id = Guid.NewGuid();
                test.CreatedAt = DateTime.UtcNow;
                test.UpdatedAt = DateTime.UtcNow;

                var httpClient = _httpClientService.GetClient();
                var response = await httpClient.PostAsJsonAsync("api/test", test);

                if (response.IsSuccessStatusCode)
                {
                    var createdTest = await response.Content.ReadFromJsonAsync<Test>();
                    TempData["SuccessMessage"] = "Test created successfully!";
                    // The redirect uses the id the API sent back. A null response body leaves the
                    // id null, and Details then answers 404.
                    return RedirectToAction(nameof(Details), new { id = createdTest?.Id });
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, "Error creating test: " + error);
            }

            // The lists are reloaded because ViewBag is not kept across the post.
            await LoadSelectListsAsync();
            return View(test);
        }

        // GET: Tests/ManageQuestions/5 — the test's questions are Questions/Index for that test.
        [AuthorizeRoles("Admin", "Instructor")]
        public IActionResult ManageQuestions(Guid id)
        {
            // The test id is passed as the route id of Questions/Index.
            return RedirectToAction("Index", "Questions", new { id });
        }

        // The selects of Tests/Create: modules labelled with their course, and the fixed choices.
        private async Task LoadSelectListsAsync()
        {
            var httpClient = _httpClientService.GetClient();
            var modules = await httpClient.GetFromJsonAsync<List<Module>>("api/module") ?? new List<Module>();
            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");
            var courseTitles = courses?.ToDictionary(c => c.Id, c => c.Title) ?? new Dictionary<Guid, string>();

            // Each option shows "Module (Course)" and uses the module id as its value. A module
            // whose course is unknown shows empty brackets, since GetValueOrDefault returns null.
            ViewBag.Modules = modules.Select(m => new SelectListItem($"{m.Title} ({courseTitles.GetValueOrDefault(m.CourseId)})", m.Id.ToString())).ToList();
            // The type, difficulty and status choices are fixed lists whose text and value are the
            // same string.
            ViewBag.TestTypes = new[] { "Quiz", "Practice", "Exam" }.Select(t => new SelectListItem(t, t)).ToList();
            ViewBag.Difficulties = new[] { "Easy", "Medium", "Hard" }.Select(d => new SelectListItem(d, d)).ToList();
            ViewBag.Statuses = new[] { "Draft", "Published", "Archived" }.Select(s => new SelectListItem(s, s)).ToList();
        }
    }
}
