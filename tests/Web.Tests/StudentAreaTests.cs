/*
 * Tests the student side of the site: enrolling, course content and progress, grades, and the
 * profile pages, all from a "student" session. Setup changes records directly in app.Store,
 * through Update, Remove or the local Add helper, before a request. The tests then read both the
 * redirect target and the page it leads to, because notices appear on the next page rather than in
 * the response to the post.
 */
using System.Net;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Stubs.Api;
using static Web.Tests.TestApp;

namespace Web.Tests
{
    public class StudentAreaTests
    {
        /// <summary>
        /// Parses a JSON literal and inserts it as a raw record, setting up attempts and tests the
        /// web app never created.
        /// </summary>
        private static void Add(TestApp app, string entity, string json) => app.Store.Add(entity, JsonNode.Parse(json)!.AsObject());

        /// <summary>
        /// Posts as if sent from the course's details page. A successful enroll redirects back to
        /// that page.
        /// </summary>
        private static async Task<HttpResponseMessage> EnrollAsync(TestApp app, string courseId) =>
            await app.PostFormAsync("/Enrollments/Enroll", new() { ["courseId"] = courseId }, $"/StudentDashboard/CourseDetails/{courseId}");

        /// <summary>
        /// With automatic approval, the enrollment is Active and isActive, and the student is
        /// notified. Without it, the enrollment is Pending and inactive, and the course's
        /// instructor is notified.
        /// </summary>
        [Theory]
        [InlineData(true, "Active", StudentId, "Successfully enrolled in Data Structures!")]
        [InlineData(false, "Pending", InstructorUserId, "Enrollment request submitted")]
        public async Task Enroll_ThroughCourseDetails_CreatesEnrollmentAndNotifies(bool auto, string status, string notified, string message)
        {
            await using var app = await TestApp.StartAsync("student");
            app.Store.Update("course", c => Json.Is(c, "id", OtherCourseId), c => Json.Set(c, "autoEnrollmentApproval", auto));

            var response = await EnrollAsync(app, OtherCourseId);

            Assert.Equal($"/StudentDashboard/CourseDetails/{OtherCourseId}", response.Headers.Location?.OriginalString);
            Assert.Contains(message, await app.Client.GetStringAsync(response.Headers.Location!.OriginalString));
            var enrollment = Assert.Single(app.Store.Where("enrollment", e => Json.Is(e, "courseId", OtherCourseId)));
            Assert.Equal(status, Json.Str(enrollment, "status"));
            Assert.Equal(auto, Json.IsTrue(enrollment, "isActive"));
            Assert.True(Json.Is(enrollment, "studentId", StudentId));
            Assert.True(Json.Is(Assert.Single(app.Store.All("notification")), "userId", notified));

            // A second enroll in the same course reports that the student is already enrolled and
            // adds no second record.
            var again = await EnrollAsync(app, OtherCourseId);
            Assert.Contains("You are already enrolled in this course.", await app.Client.GetStringAsync(again.Headers.Location!.OriginalString));
            Assert.Single(app.Store.Where("enrollment", e => Json.Is(e, "courseId", OtherCourseId)));
        }

        /// <summary>
        /// Setting isActive to false, or currentEnrollments to 30, is each enough to refuse. The
        /// refusal redirects to the public course page, creates nothing, and its notice appears on
        /// the next page, AllCourses.
        /// </summary>
        [Theory]
        [InlineData("isActive", "false", "This course is currently not available for enrollment.")]
        [InlineData("currentEnrollments", "30", "This course has reached its maximum enrollment capacity.")]
        public async Task Enroll_InactiveOrFullCourse_IsRefused(string field, string value, string message)
        {
            await using var app = await TestApp.StartAsync("student");
            app.Store.Update("course", c => Json.Is(c, "id", OtherCourseId), c => Json.Set(c, field, JsonNode.Parse(value)));

            var response = await EnrollAsync(app, OtherCourseId);

            Assert.Equal($"/Courses/Details/{OtherCourseId}", response.Headers.Location?.OriginalString);
            Assert.Empty(app.Store.Where("enrollment", e => Json.Is(e, "courseId", OtherCourseId)));
            Assert.Contains(message, await app.Client.GetStringAsync("/StudentDashboard/AllCourses"));
        }

        [Fact]
        public async Task CourseContent_ShowsModules_AndProgressMovesAfterViewMaterial()
        {
            await using var app = await TestApp.StartAsync("student");
            // Before any activity, the enrolled course shows both modules, 0% and no module done.
            var page = await app.Client.GetStringAsync($"/StudentDashboard/CourseContent/{CourseId}");
            Assert.Contains("Getting Started", page);
            Assert.Contains("Control Flow", page);
            Assert.Contains(">0%<", page);
            Assert.Contains("0 of 2 modules done", page);

            // A passed attempt with a score of 9 is added directly, and it is where the later
            // "Best: 9/10" comes from.
            Add(app, "testattempt", $$"""{"testId":"{{TestId}}","studentId":"{{StudentId}}","score":9,"isCompleted":true,"isPassed":true,"timeSpentMinutes":50}""");
            var material = await app.Client.GetStringAsync("/StudentDashboard/ViewMaterial/e2000000-0000-0000-0000-000000000001");
            Assert.Contains("Welcome video", material);
            // The first material is viewed twice. Only two completed progress records result, so a
            // repeat view does not add another.
            await app.Client.GetStringAsync("/StudentDashboard/ViewMaterial/e2000000-0000-0000-0000-000000000001");
            await app.Client.GetStringAsync("/StudentDashboard/ViewMaterial/e2000000-0000-0000-0000-000000000002");

            var progress = app.Store.Where("studentmaterialprogress", p => Json.Is(p, "studentId", StudentId) && Json.IsTrue(p, "isCompleted"));
            Assert.Equal(2, progress.Count);
            page = await app.Client.GetStringAsync($"/StudentDashboard/CourseContent/{CourseId}");
            Assert.Contains(">75%<", page);
            Assert.Contains("1 of 2 modules done", page);
            Assert.Contains("Best: 9/10", page);
            Assert.Contains(">1<small", page);
        }

        [Theory]
        [InlineData("CourseContent", "MyCourses")]
        [InlineData("CourseGradeDetails", "Grades")]
        public async Task CoursePages_StudentNotEnrolled_IsSentBack(string action, string back)
        {
            await using var app = await TestApp.StartAsync("student");

            // A course the student is not enrolled in sends them back to the list page, where the
            // notice is shown.
            var response = await app.Client.GetAsync($"/StudentDashboard/{action}/{OtherCourseId}");

            Assert.Equal($"/StudentDashboard/{back}", response.Headers.Location?.OriginalString);
            Assert.Contains("You are not enrolled in this course.", await app.Client.GetStringAsync(response.Headers.Location!.OriginalString));
        }

        /// <summary>
        /// Worked example for the marks shown: the first test has 10 marks and gets attempts of 6
        /// and 9, and the added 90-mark test gets 10. Only the best attempt counts, so 9 + 10 = 19
        /// of 10 + 90 = 100, which is 19%. Counting all attempts would have given 25. Per test,
        /// 9/10 shows as 90% and 10/90 as 11.11%.
        /// </summary>
        [Fact]
        public async Task CourseGradeDetails_WeightsModulesByTheirMarks()
        {
            await using var app = await TestApp.StartAsync("student");
            Add(app, "test", """{"id":"f0000000-0000-0000-0000-000000000002","moduleId":"e1000000-0000-0000-0000-000000000002","title":"Loops Exam","totalMarks":90,"isActive":true}""");
            foreach (var (test, score) in new[] { ("1", 6), ("1", 9), ("2", 10) })
            {
                Add(app, "testattempt", $$"""{"testId":"f0000000-0000-0000-0000-00000000000{{test}}","studentId":"{{StudentId}}","score":{{score}},"isCompleted":true}""");
            }

            var page = await app.Client.GetStringAsync($"/StudentDashboard/CourseGradeDetails/{CourseId}");

            Assert.Contains("19% (19 of 100)", page);
            Assert.Contains("<td>90%</td>", page);
            Assert.Contains("<td>11.11%</td>", page);
            Assert.Contains("<dd class=\"col-sm-9\">2 of 2</dd>", page);
            Assert.Contains("Loops Exam", page);
        }

        [Fact]
        public async Task Profile_ShowsAccountFields_AndChangePasswordNotice()
        {
            await using var app = await TestApp.StartAsync("student");

            // ChangePassword only redirects to Profile, which then shows the notice and the
            // account fields.
            var response = await app.Client.GetAsync("/StudentDashboard/ChangePassword");

            Assert.Equal("/StudentDashboard/Profile", response.Headers.Location?.OriginalString);
            var page = await app.Client.GetStringAsync("/StudentDashboard/Profile");
            Assert.Contains("Change password feature is coming soon!", page);
            Assert.Contains("student@example.com", page);
            Assert.Contains("10000000003", page);
            Assert.Contains("@student", page);
        }

        [Fact]
        public async Task Profile_Missing_IsCreatedThenEdited()
        {
            await using var app = await TestApp.StartAsync("student");
            // With the student's profile removed, the Profile page sends the student to create
            // one.
            app.Store.Remove("userprofile", p => Json.Is(p, "userId", StudentId));

            var response = await app.Client.GetAsync("/StudentDashboard/Profile");
            Assert.Equal("/UserProfiles/Create", response.Headers.Location?.OriginalString);
            // The form has no user id, yet the new profile is stored under the signed-in student.
            response = await app.PostFormAsync("/UserProfiles/Create", new() { ["FirstName"] = "Nora", ["LastName"] = "New", ["Headline"] = "First steps" });
            Assert.Equal("/StudentDashboard/Profile", response.Headers.Location?.OriginalString);
            var profile = app.Store.First("userprofile", p => Json.Is(p, "userId", StudentId))!;
            Assert.Equal("Nora", Json.Str(profile, "firstName"));
            Assert.Contains("Nora New", await app.Client.GetStringAsync("/StudentDashboard/Profile"));

            // EditProfile redirects to the profile edit page keyed by the student's user id. The
            // test then posts to that same URL.
            var edit = (await app.Client.GetAsync("/StudentDashboard/EditProfile")).Headers.Location!.OriginalString;
            Assert.Equal($"/UserProfiles/Edit/{StudentId}", edit);
            response = await app.PostFormAsync(edit, new() { ["FirstName"] = "Nora", ["LastName"] = "Newer", ["Headline"] = "Second steps" });
            Assert.Equal("/StudentDashboard/Profile", response.Headers.Location?.OriginalString);
            profile = app.Store.First("userprofile", p => Json.Is(p, "userId", StudentId))!;
            Assert.Equal("Second steps", Json.Str(profile, "headline"));
            var page = await app.Client.GetStringAsync("/StudentDashboard/Profile");
            Assert.Contains("Nora Newer", page);
            // The success notice must appear exactly once on the page.
            Assert.Single(Regex.Matches(page, "Profile updated successfully!"));
        }
    }
}
