/*
 * Tests the student chat and calendar JSON endpoints, the assessment answer API, and the session
 * view page. Pages are fetched through PageAsync and JSON endpoints through HttpClient's JSON
 * helpers. Each test then checks records in app.Store, chiefly who a message or event is tied to
 * and that refused calls change nothing. Enrollment records added before a request decide which
 * courses count for the student: only an active, approved enrollment gives access.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Stubs.Api;
using static Web.Tests.TestApp;

namespace Web.Tests
{
    public class StudentChatCalendarTests
    {
        /// <summary>
        /// Fails unless the page answers 200. The HTML is decoded, so text holding encoded
        /// characters, such as the en dash in calendar titles, can be matched as written.
        /// </summary>
        private static async Task<string> PageAsync(TestApp app, string url)
        {
            var response = await app.Client.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task Chat_StudentSendsMessage_ItComesBackAsStudentAndInstructorMessagesAreRead()
        {
            await using var app = await TestApp.StartAsync("student");

            var page = await PageAsync(app, $"/StudentDashboard/Chat?courseId={CourseId}");
            Assert.Contains("Introduction to Programming with Ivan Teacher", page);
            Assert.Contains("Instructor: Welcome to the course!", page);
            Assert.Contains("Our first group meeting is on Monday at 10:00.", page);
            // Just opening the chat marks the seeded instructor message as read by the student.
            Assert.True(Json.IsTrue(app.Record("instructorchatmessage", "50000000-0000-0000-0000-000000000001")!, "isReadByStudent"));

            // The JSON endpoint returns the new message last in the list, labelled as the
            // student's. The stored record is tied to both the course's instructor and the
            // student.
            var sent = await app.Client.PostAsJsonAsync("/StudentDashboard/SendStudentMessage", new { courseId = CourseId, messageText = "When is the quiz?" });
            Assert.Equal(HttpStatusCode.OK, sent.StatusCode);
            var messages = await app.Client.GetFromJsonAsync<JsonArray>($"/StudentDashboard/GetStudentChatMessages?courseId={CourseId}");
            var last = messages![^1]!.AsObject();
            Assert.Equal("When is the quiz?", Json.Str(last, "text"));
            Assert.Equal("Student", Json.Str(last, "sender"));
            var stored = app.Store.First("instructorchatmessage", m => Json.Str(m, "messageText") == "When is the quiz?")!;
            Assert.True(Json.Is(stored, "instructorUserId", InstructorUserId) && Json.Is(stored, "studentId", StudentId));
        }

        [Fact]
        public async Task Chat_NotEnrolledCourse_JsonActionsAnswer403()
        {
            await using var app = await TestApp.StartAsync("student");

            // Both JSON endpoints answer 403 for a course without enrollment. The store still
            // holds only the one seeded message.
            var get = await app.Client.GetAsync($"/StudentDashboard/GetStudentChatMessages?courseId={OtherCourseId}");
            var send = await app.Client.PostAsJsonAsync("/StudentDashboard/SendStudentMessage", new { courseId = OtherCourseId, messageText = "Hi" });

            Assert.Equal(HttpStatusCode.Forbidden, get.StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, send.StatusCode);
            Assert.Single(app.Store.All("instructorchatmessage"));
        }

        [Fact]
        public async Task Chat_InactiveEnrolment_CourseIsNeitherListedNorMessaged()
        {
            await using var app = await TestApp.StartAsync("student");
            // An enrollment that is Approved but not active grants nothing: the course is neither
            // listed nor open for messaging.
            app.Store.Add("enrollment", new JsonObject { ["id"] = Guid.NewGuid().ToString(), ["courseId"] = OtherCourseId, ["studentId"] = StudentId, ["status"] = "Approved", ["isActive"] = false });

            var page = await PageAsync(app, "/StudentDashboard/Chat");

            Assert.Contains($"?courseId={CourseId}\">Introduction to Programming</a>", page);
            Assert.DoesNotContain("Data Structures", page);
            var get = await app.Client.GetAsync($"/StudentDashboard/GetStudentChatMessages?courseId={OtherCourseId}");
            var send = await app.Client.PostAsJsonAsync("/StudentDashboard/SendStudentMessage", new { courseId = OtherCourseId, messageText = "Hi" });
            Assert.Equal((HttpStatusCode.Forbidden, HttpStatusCode.Forbidden), (get.StatusCode, send.StatusCode));
            Assert.Single(app.Store.All("instructorchatmessage"));
        }

        [Fact]
        public async Task Calendar_ShowsApprovedCourseAndTest_AndKeepsTheStudentsItems()
        {
            await using var app = await TestApp.StartAsync("student");
            // A Pending enrollment in the second course, whose dates and tests must therefore stay
            // off the calendar.
            app.Store.Add("enrollment", new JsonObject { ["id"] = Guid.NewGuid().ToString(), ["courseId"] = OtherCourseId, ["studentId"] = StudentId, ["status"] = "Pending", ["isActive"] = true });

            var page = await PageAsync(app, "/StudentDashboard/Calendar");
            Assert.Contains("Introduction to Programming – Starts", page);
            Assert.Contains("Introduction to Programming – Ends", page);
            Assert.Matches(@"<td>Getting Started Quiz</td>\s*<td>Test</td>", page);
            Assert.DoesNotContain("Data Structures", page);

            // The end date is sent as null. The owner is not sent and comes from the session.
            var created = await app.Client.PostAsJsonAsync("/StudentDashboard/CreateCalendarEvent", new { title = "Revise loops", description = "", startDate = "2099-02-01T09:00", endDate = (string?)null });
            Assert.Equal(HttpStatusCode.OK, created.StatusCode);
            var item = app.Store.First("calendarevent", e => Json.Str(e, "title") == "Revise loops")!;
            Assert.True(Json.Is(item, "createdByUserId", StudentId));
            Assert.Contains("value=\"Revise loops\"", await PageAsync(app, "/StudentDashboard/Calendar"));

            // A copy of the stored event is sent with a new title and another user as owner. The
            // title is updated, but the owner stays the student.
            item = (JsonObject)item.DeepClone();
            item["title"] = "Revise loops and lists";
            item["createdByUserId"] = InstructorUserId;
            var updated = await app.Client.PutAsJsonAsync("/StudentDashboard/UpdateCalendarEvent", item);
            Assert.Equal(HttpStatusCode.OK, updated.StatusCode);
            Assert.True(Json.Is(app.Record("calendarevent", TestApp.Id(item))!, "createdByUserId", StudentId));
            Assert.Contains("value=\"Revise loops and lists\"", await PageAsync(app, "/StudentDashboard/Calendar"));

            var deleted = await app.Client.DeleteAsync($"/StudentDashboard/DeleteCalendarEvent?id={TestApp.Id(item)}");
            Assert.Equal(HttpStatusCode.OK, deleted.StatusCode);
            Assert.Null(app.Record("calendarevent", TestApp.Id(item)));
        }

        [Fact]
        public async Task Calendar_UnknownItem_Answers500_AndAnotherUsersItemIsRefused()
        {
            await using var app = await TestApp.StartAsync("student");
            var id = Guid.NewGuid();

            // An id with no stored event gives 500 for both update and delete.
            var updated = await app.Client.PutAsJsonAsync("/StudentDashboard/UpdateCalendarEvent", new { id, title = "x", startDate = "2099-02-01T09:00" });
            var deleted = await app.Client.DeleteAsync($"/StudentDashboard/DeleteCalendarEvent?id={id}");

            Assert.Equal(HttpStatusCode.InternalServerError, updated.StatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, deleted.StatusCode);

            // The same id now belongs to an instructor's event. The student's update, though it
            // names the student as owner, and the delete both get 403, and the title stays.
            var others = new JsonObject { ["id"] = id.ToString(), ["title"] = "Office hours", ["startDate"] = "2099-03-01T10:00:00", ["createdByUserId"] = InstructorUserId };
            app.Store.Add("calendarevent", others);
            updated = await app.Client.PutAsJsonAsync("/StudentDashboard/UpdateCalendarEvent", new { id, title = "x", startDate = "2099-02-01T09:00", createdByUserId = StudentId });
            deleted = await app.Client.DeleteAsync($"/StudentDashboard/DeleteCalendarEvent?id={id}");

            Assert.Equal((HttpStatusCode.Forbidden, HttpStatusCode.Forbidden), (updated.StatusCode, deleted.StatusCode));
            Assert.Equal("Office hours", Json.Str(app.Record("calendarevent", id)!, "title"));
        }

        /// <summary>
        /// Only a student session can store an answer. The instructor gets 401 and nothing is
        /// stored.
        /// </summary>
        [Theory]
        [InlineData("student", HttpStatusCode.OK, 1)]
        [InlineData("instructor", HttpStatusCode.Unauthorized, 0)]
        public async Task AssessmentAnswer_IsStoredOnlyForAStudent(string user, HttpStatusCode status, int stored)
        {
            await using var app = await TestApp.StartAsync(user);

            var response = await app.Client.PostAsJsonAsync("/api/AssessmentAnswer", new
            {
                testAttemptId = Guid.NewGuid(),
                questionId = "f1000000-0000-0000-0000-000000000001",
                questionType = "TrueFalse",
                answerId = "f2000000-0000-0000-0000-000000000011"
            });

            Assert.Equal(status, response.StatusCode);
            Assert.Equal(stored, app.Store.Where("assessmentanswer", a => Json.Is(a, "answerId", "f2000000-0000-0000-0000-000000000011")).Count);
        }

        [Fact]
        public async Task SecurityTest_ShowsTheSessionValues()
        {
            await using var app = await TestApp.StartAsync("admin");

            var page = await PageAsync(app, "/SecurityTest");

            // The page lists the admin session's role, username and user id.
            Assert.All(new[] { ">Admin</dd>", ">admin</dd>", ">b0000000-0000-0000-0000-000000000001</dd>" }, e => Assert.Contains(e, page));
        }
    }
}
