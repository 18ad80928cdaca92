/*
 * Serves the admin landing page and the settings pages: the list and details read records from the
 * API, and the edit form's POST puts the whole record back, then redirects to its details. Every
 * API call goes through the client from AuthenticatedHttpClientService, fetched per action.
 */
using Microsoft.AspNetCore.Mvc;
using Models;
using Web.Filters;
using Web.Services;

namespace Web.Controllers
{
    /// <summary>
    /// The admin's landing page and the platform settings.
    /// </summary>
    [AuthorizeSession]
    [AuthorizeRoles("Admin")]
    public class AdminDashboardController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;

        public AdminDashboardController(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        // GET: AdminDashboard
        public IActionResult Index()
        {
            return View();
        }

        // GET: AdminDashboard/SettingsList
        public async Task<IActionResult> SettingsList()
        {
            var httpClient = _httpClientService.GetClient();
            // GetFromJsonAsync throws on a failed status rather than returning null; only a null
            // body falls back to an empty list.
            var settings = await httpClient.GetFromJsonAsync<List<Settings>>("api/settings");
            return View(settings ?? new List<Settings>());
        }

        // GET: AdminDashboard/SettingsDetails/5
        public async Task<IActionResult> SettingsDetails(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var settings = await httpClient.GetFromJsonAsync<Settings>($"api/settings/{id}");

            // The page reads the record without a null check.
            if (settings == null)
            {
                return NotFound();
            }

            return View(settings);
        }

        // GET: AdminDashboard/Settings/5
        public async Task<IActionResult> Settings(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            // The edit form reuses the details fetch; a null body gives 404, while a failed status
            // throws.
            var settings = await httpClient.GetFromJsonAsync<Settings>($"api/settings/{id}");

            if (settings == null)
            {
                return NotFound();
            }

            return View(settings);
        }

        // POST: AdminDashboard/Settings/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Settings([FromRoute] Guid id, Settings settings)
        {
            // The id comes from the route and must equal the posted record's Id; a mismatch
            // answers 404 rather than saving under a different id.
            if (id != settings.Id)
            {
                return NotFound();
            }

            // An invalid form is redisplayed without calling the API.
            if (ModelState.IsValid)
            {
                // Only UpdatedAt is restamped; CreatedAt and every other field go back as posted.
                settings.UpdatedAt = DateTime.UtcNow;
                var httpClient = _httpClientService.GetClient();
                var response = await httpClient.PutAsJsonAsync($"api/settings/{id}", settings);

                if (response.IsSuccessStatusCode)
                {
                    TempData["SuccessMessage"] = "Settings updated successfully!";
                    return RedirectToAction(nameof(SettingsDetails), new { id });
                }

                // On failure the API's body text is shown as a form-level error and the posted
                // values are redisplayed.
                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, "Error updating settings: " + error);
            }

            return View(settings);
        }
    }
}
