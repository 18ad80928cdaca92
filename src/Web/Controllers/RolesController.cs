/*
 * Serves the role management pages by calling the backend API's role, user and user-profile
 * endpoints and shaping the results for views. Every action takes an HttpClient from
 * AuthenticatedHttpClientService and uses relative paths such as "api/role", so that client must
 * carry a base address. User counts are worked out here by fetching the full user list and
 * filtering it by RoleId. Writes follow post-redirect-get: on success a message goes into TempData
 * and the browser is sent to Index, and on failure the form is shown again with the API's error
 * text in ModelState.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System.Net.Http.Json;
using System.Text.Json;
using Web.Filters;
using Web.Services;
using Web.ViewModels;
using Models;

namespace Web.Controllers
{
    /// <summary>
    /// Manages the roles through the API.
    /// </summary>
    [AuthorizeSession]
    public class RolesController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;

        public RolesController(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        // GET: Roles
        public async Task<IActionResult> Index()
        {
            var httpClient = _httpClientService.GetClient();
            // GetFromJsonAsync throws on a non-success status, so an API error here becomes an
            // unhandled exception rather than an empty list.
            var roles = await httpClient.GetFromJsonAsync<List<Role>>("api/role");
            // The user list is fetched once and counted per role in memory, so 3 roles and 10
            // users cost 30 comparisons. Roles with no users map to 0, and if the role list is
            // null, UserCounts is null.
            var users = await httpClient.GetFromJsonAsync<List<global::Models.User>>("api/user");

            // Add user count for each role
            ViewBag.UserCounts = roles?.ToDictionary(r => r.Id, r => users?.Count(u => u.RoleId == r.Id) ?? 0);

            return View(roles);
        }

        // GET: Roles/Details/5
        public async Task<IActionResult> Details(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            // A 404 from the API throws inside GetFromJsonAsync, so the null check below only
            // catches a body that deserializes to null.
            var role = await httpClient.GetFromJsonAsync<Role>($"api/role/{id}");

            if (role == null)
            {
                return NotFound();
            }

            // Get only users with this role
            var users = await httpClient.GetFromJsonAsync<List<global::Models.User>>("api/user");
            // Users are filtered by comparing against the nullable id, and a null user list
            // becomes an empty list, which gives a count of 0.
            var roleUsers = users?.Where(u => u.RoleId == id).ToList() ?? new List<global::Models.User>();

            // Get user profiles
            var userProfiles = await httpClient.GetFromJsonAsync<List<global::Models.UserProfile>>("api/userprofile");
            // The dictionary is keyed by UserId, so two profiles with the same UserId would make
            // ToDictionary throw.
            ViewBag.UserProfiles = userProfiles?.ToDictionary(p => p.UserId) ?? new Dictionary<Guid, global::Models.UserProfile>();

            var viewModel = new RoleDetailsViewModel
            {
                Role = role,
                Users = roleUsers,
                UserCount = roleUsers.Count
            };

            return View(viewModel);
        }

        // GET: Roles/Create
        public IActionResult Create()
        {
            return View();
        }

        // POST: Roles/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Create(Role role)
        {
            // The Id and both timestamps are set here and overwrite any values posted with the
            // form before the role is sent to the API.
            role.Id = Guid.NewGuid();
            role.CreatedAt = DateTime.UtcNow;
            role.UpdatedAt = DateTime.UtcNow;

            var httpClient = _httpClientService.GetClient();
            var response = await httpClient.PostAsJsonAsync("api/role", role);

            if (response.IsSuccessStatusCode)
            {
                var createdRole = await response.Content.ReadFromJsonAsync<Role>();
                // The name in the message comes from the API's response body, not from the posted
                // form.
                TempData["SuccessMessage"] = $"Role '{createdRole?.Name}' created successfully!";
                return RedirectToAction(nameof(Index));
            }

            var errorContent = await response.Content.ReadAsStringAsync();
            ModelState.AddModelError(string.Empty, $"Error creating role: {errorContent}");
            // The form is shown again with the role as stamped here, including the newly generated
            // Id.
            return View(role);
        }


        // GET: Roles/Edit/5
        public async Task<IActionResult> Edit(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }

            var httpClient = _httpClientService.GetClient();
            var role = await httpClient.GetFromJsonAsync<Role>($"api/role/{id}");

            if (role == null)
            {
                return NotFound();
            }

            return View(role);
        }

        // POST: Roles/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Edit([FromRoute] Guid id, Role role)
        {
            // If the route id differs from the posted Id, the result is 404 and no request reaches
            // the API.
            if (id != role.Id)
            {
                return NotFound();
            }

            // Only UpdatedAt is restamped, and CreatedAt is sent as it came back from the form.
            role.UpdatedAt = DateTime.UtcNow;

            var httpClient = _httpClientService.GetClient();
            var response = await httpClient.PutAsJsonAsync($"api/role/{id}", role);

            if (response.IsSuccessStatusCode)
            {
                var updatedRole = await response.Content.ReadFromJsonAsync<Role>();
                TempData["SuccessMessage"] = $"Role '{updatedRole?.Name}' updated successfully!";
                return RedirectToAction(nameof(Index));
            }

            var errorContent = await response.Content.ReadAsStringAsync();
            ModelState.AddModelError(string.Empty, $"Error updating role: {errorContent}");
            return View(role);
        }

        // GET: Roles/Delete/5
        public async Task<IActionResult> Delete(Guid? id)
        {
            if (id == null)
            {
                return NotFound();
            }



            var httpClient = _httpClientService.GetClient();
            var role = await httpClient.GetFromJsonAsync<Role>($"api/role/{id}");

            if (role == null)
            {
                return NotFound();
            }



            var users = await httpClient.GetFromJsonAsync<List<global::Models.User>>("api/user");
            // This count is shown on the confirmation page, and a null user list shows 0.
            var userCount = users?.Count(u => u.RoleId == id) ?? 0;

            ViewBag.UserCount = userCount;

            return View(role);
        }

        // POST: Roles/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteConfirmed(Guid id)
        {

            var httpClient = _httpClientService.GetClient();

            // Get role name before deleting
            var role = await httpClient.GetFromJsonAsync<Role>($"api/role/{id}");
            // The name has to be read before the delete, because the role is gone afterwards. If
            // this GET fails it throws, and no delete is sent.
            var roleName = role?.Name;



            var response = await httpClient.DeleteAsync($"api/role/{id}");

            if (response.IsSuccessStatusCode)
            {
                TempData["SuccessMessage"] = $"Role '{roleName}' deleted successfully!";
            }
            else
            {
                // The API's error text is dropped here, and both outcomes redirect to Index.
                TempData["ErrorMessage"] = "Error deleting role.";
            }

            return RedirectToAction(nameof(Index));
        }
    }
}
