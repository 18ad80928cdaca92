/*
 * Handles a student's calendar events over JSON and the edit-profile shortcut. Every calendar
 * action first reads UserId from the session and answers 401 when it is missing or not a GUID.
 * Update and delete then fetch the stored event and answer 403 when another user created it. Any
 * non-success status from the API's calendarevent resource becomes a 500 with a short message. A
 * success returns { success = true } along with the API's item where there is one.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Web.Services;
using Models;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System;

namespace Web.Controllers
{
    public partial class StudentDashboardController : Controller
    {
        [HttpPost]
        public async Task<IActionResult> CreateCalendarEvent([FromBody] CalendarEventItem item)
        {
            var userIdStr = HttpContext.Session.GetString("UserId");
            if (string.IsNullOrEmpty(userIdStr) || !Guid.TryParse(userIdStr, out var loggedInUserId))
            {
                return Unauthorized();
            }

            // The creator and the client id come from the session, not the body, so posted values
            // for them are overwritten. With no ClientInformationId in the session a fixed id is
            // used, and a session value that is not a GUID makes Guid.Parse throw.
            item.CreatedByUserId = loggedInUserId;
            // Ensure client ID is set as per the DTO and database requirements
            item.ClientInformationId = Guid.Parse(HttpContext.Session.GetString("ClientInformationId") ?? "00000000-0000-0000-0000-000000000001");

            var client = _httpClientService.GetClient();
            var response = await client.PostAsJsonAsync("api/calendarevent", item);
            
            if (!response.IsSuccessStatusCode)
            {
                return StatusCode(500, "Failed to create event");
            }

            var createdItem = await response.Content.ReadFromJsonAsync<CalendarEventItem>();
            return Json(new { success = true, data = createdItem });
        }

        [HttpPut]
        public async Task<IActionResult> UpdateCalendarEvent([FromBody] CalendarEventItem item)
        {
            var userIdStr = HttpContext.Session.GetString("UserId");
            if (string.IsNullOrEmpty(userIdStr) || !Guid.TryParse(userIdStr, out var loggedInUserId))
            {
                return Unauthorized();
            }

            var client = _httpClientService.GetClient();
            // Another user's item is refused, and the creator stays the signed-in student.
            var existing = await client.GetFromJsonAsync<CalendarEventItem>($"api/calendarevent/{item.Id}");
            // A 404 makes GetFromJsonAsync throw before this check, since no try wraps these
            // calls. A null body passes the check, and the put goes ahead.
            if (existing != null && existing.CreatedByUserId != loggedInUserId)
            {
                return StatusCode(403);
            }
            item.CreatedByUserId = loggedInUserId;
            var response = await client.PutAsJsonAsync($"api/calendarevent/{item.Id}", item);
            
            if (!response.IsSuccessStatusCode)
            {
                return StatusCode(500, "Failed to update event");
            }

            var updatedItem = await response.Content.ReadFromJsonAsync<CalendarEventItem>();
            return Json(new { success = true, data = updatedItem });
        }

        [HttpDelete]
        public async Task<IActionResult> DeleteCalendarEvent(Guid id)
        {
            var userIdStr = HttpContext.Session.GetString("UserId");
            if (string.IsNullOrEmpty(userIdStr) || !Guid.TryParse(userIdStr, out var loggedInUserId))
            {
                return Unauthorized();
            }

            var client = _httpClientService.GetClient();
            var existing = await client.GetFromJsonAsync<CalendarEventItem>($"api/calendarevent/{id}");
            // The same ownership rule as the update applies: only the creator's event reaches the
            // delete call.
            if (existing != null && existing.CreatedByUserId != loggedInUserId)
            {
                return StatusCode(403);
            }
            var response = await client.DeleteAsync($"api/calendarevent/{id}");
            
            if (!response.IsSuccessStatusCode)
            {
                return StatusCode(500, "Failed to delete event");
            }

            return Json(new { success = true });
        }

        /// <summary>
        /// Sends a signed-in student to UserProfiles/Edit with their own user id, which that action
        /// uses to look up the profile; without a valid UserId it goes to Account/Login instead.
        /// </summary>
        public async Task<IActionResult> EditProfile()
        {
            try
            {
                var userIdStr = HttpContext.Session.GetString("UserId");
                if (string.IsNullOrEmpty(userIdStr) || !Guid.TryParse(userIdStr, out var loggedInUserId))
                {
                    return RedirectToAction("Login", "Account");
                }

                // Redirect to UserProfilesController.Edit
                return RedirectToAction("Edit", "UserProfiles", new { id = loggedInUserId });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error redirecting to edit profile");
                TempData["Error"] = "Error loading edit profile page: " + ex.Message;
                return RedirectToAction("Profile");
            }
        }
    }
}
