/*
 * Works on the API's userprofile resource on behalf of the session's user. Editing starts from the
 * user id. The GET shows the stored profile, or sends the user to Create when none exists. The
 * POST re-reads the stored profile, copies the form's fields onto it and puts it back under the
 * profile's own id. Both posts stay on the form and show the API's error text when the request is
 * refused.
 */
using Microsoft.AspNetCore.Mvc;
using Models;
using Web.Filters;
using Web.Services;

namespace Web.Controllers
{
    /// <summary>
    /// Creates and edits the signed-in user's own profile, then returns to StudentDashboard/Profile.
    /// </summary>
    [AuthorizeSession]
    public class UserProfilesController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;

        public UserProfilesController(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        public IActionResult Create()
        {
            return View(new UserProfile());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Create(UserProfile profile)
        {
            // The owner comes from the session. A missing UserId also fails TryParse and goes to
            // login.
            if (!Guid.TryParse(HttpContext.Session.GetString("UserId"), out var currentUserId))
            {
                return RedirectToAction("Login", "Account");
            }

            if (ModelState.IsValid)
            {
                // The owner and timestamps are set here, replacing any posted values.
                profile.UserId = currentUserId;
                profile.CreatedAt = DateTime.UtcNow;
                profile.UpdatedAt = DateTime.UtcNow;

                var response = await _httpClientService.GetClient().PostAsJsonAsync("api/userprofile", profile);
                if (response.IsSuccessStatusCode)
                {
                    TempData["SuccessMessage"] = "Profile created successfully!";
                    return RedirectToAction("Profile", "StudentDashboard");
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, $"Error creating profile: {error}");
            }

            return View(profile);
        }

        /// <summary>
        /// The id is the user's id.
        /// </summary>
        public async Task<IActionResult> Edit(Guid id)
        {
            // A null profile for this user id leads to Create, so a user with no profile who asks
            // to edit is offered a new one.
            var profile = await _httpClientService.GetClient().GetFromJsonAsync<UserProfile>($"api/userprofile/{id}");
            if (profile == null)
            {
                return RedirectToAction(nameof(Create));
            }

            return View(profile);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Edit(Guid id, UserProfile profile)
        {
            if (ModelState.IsValid)
            {
                var httpClient = _httpClientService.GetClient();
                // The lookup uses the user id from the route, but the PUT below targets
                // existing.Id, the profile's own id.
                var existing = await httpClient.GetFromJsonAsync<UserProfile>($"api/userprofile/{id}");
                if (existing == null)
                {
                    return RedirectToAction(nameof(Create));
                }

                // Only the form's fields change; points, level and dates stay as stored.
                existing.FirstName = profile.FirstName;
                existing.LastName = profile.LastName;
                existing.DisplayName = profile.DisplayName;
                existing.ProfileImageUrl = profile.ProfileImageUrl;
                existing.Headline = profile.Headline;
                existing.Bio = profile.Bio;
                existing.Occupation = profile.Occupation;
                existing.YearsOfExperience = profile.YearsOfExperience;
                // UpdatedAt is the only date refreshed.
                existing.UpdatedAt = DateTime.UtcNow;

                var response = await httpClient.PutAsJsonAsync($"api/userprofile/{existing.Id}", existing);
                if (response.IsSuccessStatusCode)
                {
                    TempData["SuccessMessage"] = "Profile updated successfully!";
                    return RedirectToAction("Profile", "StudentDashboard");
                }

                var error = await response.Content.ReadAsStringAsync();
                ModelState.AddModelError(string.Empty, $"Error updating profile: {error}");
            }

            // An invalid model or a refused PUT redisplays the posted profile, not the stored one.
            return View(profile);
        }
    }
}
