/*
 * Answers a student's question about a course and keeps the exchange: it builds a text context
 * from the course and its modules, asks the model service, then stores the question and the answer
 * as two messages. History and Clear work on the same messages, picked from the full list by the
 * student id in the session and the course id.
 */
using System.Net.Http.Json;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Models;
using Web.Filters;
using Web.Services;
using Web.ViewModels;

namespace Web.Controllers
{
    /// <summary>
    /// The AI course assistant of CourseContent: the signed-in student's messages and the
    /// assistant's answers are kept per course as CourseChatMessage records.
    /// </summary>
    [AuthorizeSession]
    [Route("api/coursechat")]
    public class CourseChatController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;
        private readonly IOpenAIService _openAIService;

        public CourseChatController(AuthenticatedHttpClientService httpClientService, IOpenAIService openAIService)
        {
            _httpClientService = httpClientService;
            _openAIService = openAIService;
        }

        [HttpPost("chat")]
        public async Task<IActionResult> Chat([FromBody] CourseChatRequest request)
        {
            // Without a parsable UserId in the session the request stops with 401 before any API
            // or model call.
            if (!Guid.TryParse(HttpContext.Session.GetString("UserId"), out var studentId))
            {
                return Unauthorized();
            }

            try
            {
                var httpClient = _httpClientService.GetClient();
                // GetFromJsonAsync throws on a failed status, which the catch turns into 500; a
                // null course only blanks the title and description lines.
                var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{request.CourseId}");
                var modules = await httpClient.GetFromJsonAsync<List<Module>>("api/module") ?? new List<Module>();

                var context = new StringBuilder();
                context.AppendLine($"Course: {course?.Title}");
                context.AppendLine(course?.Description);
                context.AppendLine("Modules:");
                // All modules are fetched and filtered here; each of the course's modules becomes
                // a numbered line such as "1. Intro: basics".
                foreach (var module in modules.Where(m => m.CourseId == request.CourseId).OrderBy(m => m.SequenceOrder))
                {
                    context.AppendLine($"{module.SequenceOrder}. {module.Title}: {module.Description}");
                }

                // The question is stamped before the model is asked, so it sorts before the answer.
                var askedAt = DateTime.UtcNow;
                // If the model call throws, neither message is stored.
                var answer = await _openAIService.CourseAssistantChatAsync(request.Message, context.ToString());

                // The results of both posts are not checked; a failed save is silent and the
                // answer is still returned.
                await httpClient.PostAsJsonAsync("api/coursechatmessage", new CourseChatMessage
                {
                    StudentId = studentId,
                    CourseId = request.CourseId,
                    MessageType = "User",
                    MessageText = request.Message,
                    CreatedAt = askedAt
                });
                await httpClient.PostAsJsonAsync("api/coursechatmessage", new CourseChatMessage
                {
                    StudentId = studentId,
                    CourseId = request.CourseId,
                    MessageType = "Bot",
                    MessageText = answer,
                    CreatedAt = DateTime.UtcNow
                });

                return Json(new { message = answer });
            }
            catch (Exception ex)
            {
                return StatusCode(500, new { message = "The course assistant could not answer: " + ex.Message });
            }
        }

        /// <summary>
        /// The guid constraint means a non-Guid segment matches no route; messages come back oldest
        /// first.
        /// </summary>
        [HttpGet("history/{courseId:guid}")]
        public async Task<IActionResult> History(Guid courseId)
        {
            var messages = await StudentMessagesAsync(courseId);
            return Json(messages.OrderBy(m => m.CreatedAt));
        }

        [HttpDelete("clear/{courseId:guid}")]
        public async Task<IActionResult> Clear(Guid courseId)
        {
            var httpClient = _httpClientService.GetClient();
            // Messages are deleted one request at a time; delete results are not checked and Ok is
            // returned regardless.
            foreach (var message in await StudentMessagesAsync(courseId))
            {
                await httpClient.DeleteAsync($"api/coursechatmessage/{message.Id}");
            }
            return Ok();
        }

        // This student's messages for the course, filtered here from the full list.
        private async Task<List<CourseChatMessage>> StudentMessagesAsync(Guid courseId)
        {
            // Reads the student id from the same session key that Chat uses.
            Guid.TryParse(HttpContext.Session.GetString("UserId"), out var studentId);
            var httpClient = _httpClientService.GetClient();
            var messages = await httpClient.GetFromJsonAsync<List<CourseChatMessage>>("api/coursechatmessage") ?? new List<CourseChatMessage>();
            return messages.Where(m => m.StudentId == studentId && m.CourseId == courseId).ToList();
        }
    }
}
