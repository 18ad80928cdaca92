/*
 * Lets admins and instructors add a module to a course through the API. The GET action fills
 * ViewBag.Courses for the form's course choice. The POST action stamps a new id and timestamps and
 * posts the module; on success it goes to the owning course's details, otherwise it shows the form
 * again with the API's error text.
 */
using Microsoft.AspNetCore.Mvc;
using Models;
using Web.Filters;
using Web.Services;

namespace Web.Controllers
{
    [AuthorizeSession]
    [AuthorizeRoles("Admin", "Instructor")]
    public class ModulesController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;

        public ModulesController(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        // GET: Modules/Create
        public async Task<IActionResult> Create()
        {
            var httpClient = _httpClientService.GetClient();
            // A null body becomes an empty list, but a non-success status makes GetFromJsonAsync
            // throw, and nothing here catches it.
            ViewBag.Courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
            return View();
        }

        // POST: Modules/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Create(Module module)
        {
            var httpClient = _httpClientService.GetClient();

            if (ModelState.IsValid)
            {
                // The id and timestamps are set here, so whatever the form posted for them is
                // replaced.
                module.Id = Guid.NewGuid();
                module.CreatedAt = DateTime.UtcNow;
                module.UpdatedAt = DateTime.UtcNow;

                var response = await httpClient.PostAsJsonAsync("api/module", module);

                if (response.IsSuccessStatusCode)
                {
                    TempData["SuccessMessage"] = "Module created successfully!";
                    return RedirectToAction("Details", "Courses", new { id = module.CourseId });
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, "Error creating module: " + error);
            }

            // ViewBag is not kept across the post, so the course list is fetched again on both the
            // invalid-model path and the refused-post path.
            ViewBag.Courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course") ?? new List<Course>();
            return View(module);
        }
    }
}
