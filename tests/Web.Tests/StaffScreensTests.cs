/*
 * Tests the admin screens for roles, instructors, enrollments and student groups, plus the
 * instructor's group-member page, through HTTP requests against an app started with a signed-in
 * session. Each test starts its own app from TestApp.StartAsync, sends form posts and page
 * requests through it, and checks the outcome in two places: the redirect or page the web app
 * returns, and the raw records in app.Store. Each test follows a create, edit, delete order, and
 * each step reuses the id found in the store after the create. Some tests show that the server,
 * not the form, sets certain fields, such as who created a record.
 */
using System.Net;
using Stubs.Api;
using static Web.Tests.TestApp;

namespace Web.Tests
{
    public class StaffScreensTests
    {
        /// <summary>
        /// Ids of records that the test store starts with. AdminId is also the user of the "admin"
        /// session, so it is the value the server writes as createdBy and the id shown by the
        /// security test page.
        /// </summary>
        private const string AdminRoleId = "a0000000-0000-0000-0000-000000000001";
        private const string AdminId = "b0000000-0000-0000-0000-000000000001";
        private const string GroupId = "20000000-0000-0000-0000-000000000001";

        [Fact]
        public async Task Roles_CreateEditDelete()
        {
            await using var app = await TestApp.StartAsync("admin");

            // Create answers with a redirect, and the test checks the Location header without
            // following it. The response carries no id, so the new role is found in the store by
            // its name.
            var created = await app.PostFormAsync("/Roles/Create", new() { ["Name"] = "Auditor", ["Description"] = "Reads logs" });
            Assert.Equal("/Roles", created.Headers.Location?.OriginalString);
            var id = TestApp.Id(app.Store.First("role", r => Json.Str(r, "name") == "Auditor")!);
            Assert.Contains("Auditor", await app.Client.GetStringAsync("/Roles"));
            // The seeded admin role's details page lists its members, so the admin user's display
            // name must appear there.
            Assert.Contains("Ada Admin", await app.Client.GetStringAsync($"/Roles/Details/{AdminRoleId}"));

            // The form Id matches the route id. A mismatch is answered with 404, as
            // Edit_PostedIdOtherThanRouteId_IsNotFound shows.
            await app.PostFormAsync($"/Roles/Edit/{id}", new() { ["Id"] = id, ["Name"] = "Reviewer", ["Description"] = "Reviews" });
            Assert.Equal("Reviewer", Json.Str(app.Record("role", id)!, "name"));

            var deleted = await app.PostFormAsync($"/Roles/Delete/{id}", new());
            Assert.Equal("/Roles", deleted.Headers.Location?.OriginalString);
            Assert.Null(app.Record("role", id));
        }

        [Fact]
        public async Task Instructors_CreateEditDelete()
        {
            await using var app = await TestApp.StartAsync("admin");

            // The admin user is made an instructor here, so the new record is later found by its
            // userId.
            var created = await app.PostFormAsync("/Instructors/Create",
                new() { ["UserId"] = AdminId, ["Specialization"] = "Databases", ["IsActive"] = "true", ["Rating"] = "5" });
            var id = TestApp.Id(app.Store.First("instructor", i => Json.Is(i, "userId", AdminId))!);
            // Unlike roles, an instructor create redirects to the new record's details page, so
            // the id must be known first.
            Assert.Equal($"/Instructors/Details/{id}", created.Headers.Location?.OriginalString);
            // Rating is posted as 5 but the stored record holds 0, so create does not take the
            // rating from the form.
            Assert.Equal(0, Json.Num(app.Record("instructor", id)!, "rating"));
            Assert.Contains("Ada Admin", await app.Client.GetStringAsync($"/Instructors/Details/{id}"));

            await app.PostFormAsync($"/Instructors/Edit/{id}", new() { ["Id"] = id, ["UserId"] = AdminId, ["Specialization"] = "Networks" });
            Assert.Equal("Networks", Json.Str(app.Record("instructor", id)!, "specialization"));
            Assert.Contains("Networks", await app.Client.GetStringAsync("/Instructors"));

            await app.PostFormAsync($"/Instructors/Delete/{id}", new());
            Assert.Null(app.Record("instructor", id));
        }

        [Fact]
        public async Task Enrollments_CreateEditToFullProgressDelete()
        {
            await using var app = await TestApp.StartAsync("admin");

            // Only the course and the student are posted. The status Active and totalModules "2"
            // in the stored record come from the server. Json.Str yields the number as text.
            var created = await app.PostFormAsync("/Enrollments/Create", new() { ["CourseId"] = CourseId, ["StudentId"] = StudentId });
            var record = app.Store.First("enrollment", e => Json.Str(e, "status") == "Active")!;
            var id = TestApp.Id(record);
            Assert.Equal($"/Enrollments/Details/{id}", created.Headers.Location?.OriginalString);
            Assert.Equal("2", Json.Str(record, "totalModules"));
            Assert.Contains("Sam Learner", await app.Client.GetStringAsync($"/Enrollments/Details/{id}"));

            // IsCompleted is posted as false while progress is 100 and all 2 of 2 modules are
            // done. The asserts below show the stored record is still marked completed and given a
            // completedAt value, so completion follows the progress and not the posted flag.
            await app.PostFormAsync($"/Enrollments/Edit/{id}", new()
            {
                ["Id"] = id, ["CourseId"] = CourseId, ["StudentId"] = StudentId, ["Status"] = "Active",
                ["ProgressPercent"] = "100", ["CompletedModules"] = "2", ["TotalModules"] = "2", ["IsCompleted"] = "false"
            });
            record = app.Record("enrollment", id)!;
            Assert.True(Json.IsTrue(record, "isCompleted"));
            Assert.NotNull(Json.Str(record, "completedAt"));

            var deleted = await app.PostFormAsync($"/Enrollments/Delete/{id}", new());
            Assert.Equal("/Enrollments", deleted.Headers.Location?.OriginalString);
            Assert.Null(app.Record("enrollment", id));
            // Once deleted, the details page answers 404. The list still shows the course title
            // from the seeded enrollment, so the delete removed only this record.
            Assert.Equal(HttpStatusCode.NotFound, (await app.Client.GetAsync($"/Enrollments/Details/{id}")).StatusCode);
            Assert.Contains("Introduction to Programming", await app.Client.GetStringAsync("/Enrollments"));
        }

        [Fact]
        public async Task StudentGroups_CreateEditDelete()
        {
            await using var app = await TestApp.StartAsync("admin");

            // Neither createdBy nor clientInformationId is posted. The asserts show the server
            // sets them, the first from the signed-in admin.
            var created = await app.PostFormAsync("/StudentGroups/Create",
                new() { ["Name"] = "Group B", ["CourseId"] = CourseId, ["InstructorId"] = InstructorId, ["MaxMembers"] = "10" });
            Assert.Equal("/StudentGroups", created.Headers.Location?.OriginalString);
            var record = app.Store.First("studentgroup", g => Json.Str(g, "name") == "Group B")!;
            var id = TestApp.Id(record);
            Assert.Equal(AdminId, Json.Str(record, "createdBy"));
            Assert.Equal("c0000000-0000-0000-0000-000000000001", Json.Str(record, "clientInformationId"));
            Assert.Contains("Group B", await app.Client.GetStringAsync("/StudentGroups"));

            // Edit posts CreatedBy and ClientInformationId back unchanged and moves the group to
            // the course's second module. That module's title then appears on the details page.
            await app.PostFormAsync($"/StudentGroups/Edit/{id}", new()
            {
                ["Id"] = id, ["Name"] = "Group C", ["CourseId"] = CourseId, ["ModuleId"] = "e1000000-0000-0000-0000-000000000002",
                ["InstructorId"] = InstructorId, ["CreatedBy"] = AdminId, ["ClientInformationId"] = Json.Str(record, "clientInformationId")!
            });
            record = app.Record("studentgroup", id)!;
            Assert.Equal("Group C", Json.Str(record, "name"));
            Assert.Equal("e1000000-0000-0000-0000-000000000002", Json.Str(record, "moduleId"));
            Assert.Contains("Control Flow", await app.Client.GetStringAsync($"/StudentGroups/Details/{id}"));

            await app.PostFormAsync($"/StudentGroups/Delete/{id}", new());
            Assert.Null(app.Record("studentgroup", id));
        }

        [Fact]
        public async Task StudentGroups_CreateWithoutNameShowsTheFormAgain()
        {
            await using var app = await TestApp.StartAsync("admin");

            // A blank Name fails validation. The answer is 200 with the form shown again instead
            // of a redirect, and the store still holds only the seeded group.
            var response = await app.PostFormAsync("/StudentGroups/Create", new() { ["Name"] = "", ["CourseId"] = CourseId });

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("The Name field is required.", await response.Content.ReadAsStringAsync());
            Assert.Single(app.Store.All("studentgroup"));
        }

        [Fact]
        public async Task StudentGroupMembers_AddAndRemove()
        {
            // Runs as the instructor, whose user id the server writes into addedBy.
            await using var app = await TestApp.StartAsync("instructor");
            var page = $"/StudentGroups/ManageMembers/{GroupId}";

            // The third argument is the page the post comes from. RemoveMember redirects back to
            // that page, as the later assert on Location checks.
            await app.PostFormAsync("/StudentGroups/AddMember", new() { ["groupId"] = GroupId, ["studentId"] = AdminId, ["role"] = "Leader" }, page);
            var member = app.Store.First("studentgroupmember", m => Json.Is(m, "studentId", AdminId))!;
            Assert.Equal(GroupId, Json.Str(member, "studentGroupId"));
            Assert.Equal("Leader", Json.Str(member, "role"));
            Assert.Equal(InstructorUserId, Json.Str(member, "addedBy"));
            Assert.Contains("Ada Admin", await app.Client.GetStringAsync(page));

            // Removes the membership the store starts with, by its id, so the page must no longer
            // mention that id.
            var removed = await app.PostFormAsync("/StudentGroups/RemoveMember",
                new() { ["memberId"] = "21000000-0000-0000-0000-000000000001", ["groupId"] = GroupId }, page);
            Assert.Equal(page, removed.Headers.Location?.OriginalString);
            Assert.Null(app.Record("studentgroupmember", "21000000-0000-0000-0000-000000000001"));
            Assert.DoesNotContain("21000000-0000-0000-0000-000000000001", await app.Client.GetStringAsync(page));
        }

        [Fact]
        public async Task Edit_PostedIdOtherThanRouteId_IsNotFound()
        {
            await using var app = await TestApp.StartAsync("admin");
            // The role is saved as a JSON string, so a change to any of its fields would make the
            // final comparison fail.
            var before = app.Record("role", AdminRoleId)!.ToJsonString();

            // The route names the admin role but the form carries a fresh Id. The app answers 404
            // and leaves the record as it was.
            var response = await app.PostFormAsync($"/Roles/Edit/{AdminRoleId}", new() { ["Id"] = Guid.NewGuid().ToString(), ["Name"] = "Changed" });

            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            Assert.Equal(before, app.Record("role", AdminRoleId)!.ToJsonString());
        }
    }
}
