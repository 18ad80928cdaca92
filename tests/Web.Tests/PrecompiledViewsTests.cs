/*
 * Renders the Razor pages, fills their forms as a browser would and posts them back, then checks
 * the redirect and the records the Store received; FormFields scrapes the first form's current
 * values, FormAsync overlays the test's changes, and TestApp.PostFormAsync sends the result.
 * Because unchanged fields are posted as rendered, the edit tests show that values the form
 * carries survive a save.
 */
using System.Net;
using System.Text.RegularExpressions;
using Stubs.Api;
using static Web.Tests.TestApp;

namespace Web.Tests
{
    public class PrecompiledViewsTests
    {
        /// <summary>
        /// Id of the settings record used by the settings detail and edit pages.
        /// </summary>
        private const string SettingsId = "30000000-0000-0000-0000-000000000001";

        /// <summary>What the browser posts from the page's first form: inputs, checked boxes, textareas, selected options.</summary>
        private static Dictionary<string, string> FormFields(string html)
        {
            // Only the first form on the page is read; the lazy match stops at its first closing
            // tag.
            var form = Regex.Match(html, "<form.*?</form>", RegexOptions.Singleline).Value;
            var fields = new Dictionary<string, string>();
            // Reads a double-quoted attribute preceded by whitespace and HTML-decodes it; an
            // absent attribute gives an empty string, so an input without a value posts "".
            string Attr(string tag, string name) => WebUtility.HtmlDecode(Regex.Match(tag, $"\\s{name}=\"([^\"]*)\"").Groups[1].Value);
            foreach (Match input in Regex.Matches(form, "<input[^>]*>"))
            {
                // Unchecked boxes are skipped as a browser would skip them. TryAdd keeps the first
                // value for a name, so a checked box's true beats a later input with the same
                // name, such as a hidden false.
                if (Attr(input.Value, "type") != "checkbox" || Regex.IsMatch(input.Value, "\\schecked"))
                {
                    fields.TryAdd(Attr(input.Value, "name"), Attr(input.Value, "value"));
                }
            }
            // The single newline right after the opening tag is dropped, as browsers drop it, so a
            // textarea's text round-trips unchanged.
            foreach (Match area in Regex.Matches(form, "(<textarea[^>]*>)\\n?(.*?)</textarea>", RegexOptions.Singleline))
            {
                fields.TryAdd(Attr(area.Groups[1].Value, "name"), WebUtility.HtmlDecode(area.Groups[2].Value));
            }
            foreach (Match select in Regex.Matches(form, "(<select[^>]*>)(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(select.Groups[2].Value, "<option[^>]*>");
                // Like a browser, the option marked selected wins, otherwise the first; a select
                // whose first option has an empty value therefore posts "".
                var chosen = options.FirstOrDefault(o => o.Value.Contains("selected")) ?? options.First();
                fields.TryAdd(Attr(select.Groups[1].Value, "name"), Attr(chosen.Value, "value"));
            }
            // The antiforgery token is left out, so the dictionary holds only model fields.
            fields.Remove("__RequestVerificationToken");
            return fields;
        }

        private static async Task<Dictionary<string, string>> FormAsync(TestApp app, string page, Dictionary<string, string> changes)
        {
            // Fetches the page fresh and applies the changes over its rendered values; a change
            // naming a field the form lacks is simply added.
            var fields = FormFields(await app.Client.GetStringAsync(page));
            foreach (var (name, value) in changes)
            {
                fields[name] = value;
            }
            return fields;
        }

        [Fact]
        public async Task CreateCourse_PostsTheTypedFieldsToTheApi()
        {
            await using var app = await TestApp.StartAsync("admin");
            var page = await app.Client.GetStringAsync("/Courses/Create");
            // The create page fills the institution and instructor dropdowns from the Store, the
            // instructor option's value being its id.
            Assert.Contains("Sample Institute</option>", page);
            Assert.Contains($"<option value=\"{InstructorId}\">Ivan Teacher</option>", page);

            var fields = await FormAsync(app, "/Courses/Create", new()
            {
                ["ClientInformationId"] = "c0000000-0000-0000-0000-000000000001", ["Title"] = "Algorithms", ["InstructorId"] = InstructorId,
                ["Level"] = "Advanced", ["Category"] = "Mathematics", ["EnrollmentType"] = "ApprovalRequired", ["Status"] = "UnderReview",
                ["MaxStudents"] = "25", ["StartDate"] = "2026-03-01", ["IsActive"] = "true", ["Prerequisites"] = "Data Structures"
            });
            var response = await app.PostFormAsync("/Courses/Create", fields);

            var course = app.Store.First("course", c => Json.Str(c, "title") == "Algorithms")!;
            // On success the app redirects to the new course's Details page, whose id is only
            // known from the stored record.
            Assert.Equal($"/Courses/Details/{TestApp.Id(course)}", response.Headers.Location?.OriginalString);
            Assert.Equal(("Advanced", "Mathematics", "ApprovalRequired", "UnderReview", "Data Structures"),
                (Json.Str(course, "level"), Json.Str(course, "category"), Json.Str(course, "enrollmentType"), Json.Str(course, "status"), Json.Str(course, "prerequisites")));
            // Numbers and dates are read back through Json.Num and Json.Date, so "25" must arrive
            // as 25 and the posted start date as midnight UTC of that day.
            Assert.Equal((25.0, new DateTime(2026, 3, 1), true), (Json.Num(course, "maxStudents"), Json.Date(course, "startDate"), Json.IsTrue(course, "isActive")));
            Assert.Equal(InstructorId, Json.Str(course, "instructorId"));
        }

        [Fact]
        public async Task CreateCourse_WithoutTitle_ShowsTheFormAgainAndSendsNothing()
        {
            await using var app = await TestApp.StartAsync("instructor");

            // Title is not among the changes, so it is posted as the create form renders it, which
            // the error shows to be empty.
            var fields = await FormAsync(app, "/Courses/Create", new() { ["ClientInformationId"] = "c0000000-0000-0000-0000-000000000001", ["InstructorId"] = InstructorId });
            var response = await app.PostFormAsync("/Courses/Create", fields);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var page = await response.Content.ReadAsStringAsync();
            Assert.Contains("The Title field is required.", page);
            // The re-rendered form still lists the instructors, so the dropdowns are filled again
            // on a failed post.
            Assert.Contains("Ivan Teacher</option>", page);
            // The course count is still two, so nothing reached the Store.
            Assert.Equal(2, app.Store.All("course").Count);
        }

        [Fact]
        public async Task EditCourse_SavesTheChangesAndKeepsWhatTheFormCarries()
        {
            await using var app = await TestApp.StartAsync("admin");
            var page = await app.Client.GetStringAsync($"/Courses/Edit/{CourseId}");
            // The edit page's back link points at the course's Details page.
            Assert.Contains($"href=\"/Courses/Details/{CourseId}\"", page);

            // Only three fields change; everything else is posted back as the edit form rendered
            // it.
            var fields = await FormAsync(app, $"/Courses/Edit/{CourseId}", new() { ["Title"] = "Programming 101", ["Level"] = "AllLevels", ["EffortPerWeekHours"] = "4.5" });
            var response = await app.PostFormAsync($"/Courses/Edit/{CourseId}", fields);

            // A successful edit returns to the course list, not the details page.
            Assert.Equal("/Courses", response.Headers.Location?.OriginalString);
            var course = app.Record("course", CourseId)!;
            Assert.Equal(("Programming 101", "AllLevels", 4.5), (Json.Str(course, "title"), Json.Str(course, "level"), Json.Num(course, "effortPerWeekHours")));
            // Fields the test never touched, such as currentEnrollments and the client id, keep
            // their stored values because the form carried them back.
            Assert.Equal((1.0, true, "Computer Science", "c0000000-0000-0000-0000-000000000001"),
                (Json.Num(course, "currentEnrollments"), Json.IsTrue(course, "autoEnrollmentApproval"), Json.Str(course, "category"), Json.Str(course, "clientInformationId")));
            // createdAt must survive; the Store's Replace also restores the stored createdAt when
            // the posted one is empty or DateTime.MinValue's date.
            Assert.Equal(new DateTime(2025, 1, 1), Json.Date(course, "createdAt"));
            Assert.Equal(new DateTime(2099, 12, 31), Json.Date(course, "endDate"));
        }

        [Fact]
        public async Task EditCourse_RefusedByTheApi_ShowsTheFormWithTheError()
        {
            await using var app = await TestApp.StartAsync("admin");
            const string unknown = "90000000-0000-0000-0000-000000000009";

            // Posting the form with an Id the API has no record for makes the API refuse the
            // update.
            var fields = await FormAsync(app, $"/Courses/Edit/{CourseId}", new() { ["Id"] = unknown });
            var response = await app.PostFormAsync($"/Courses/Edit/{unknown}", fields, $"/Courses/Edit/{CourseId}");

            // The refusal re-renders the edit form with 200 and an "Error updating course:"
            // message instead of redirecting.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("Error updating course:", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task CreateTest_PostsTitleMarksAndDates()
        {
            await using var app = await TestApp.StartAsync("instructor");
            var page = await app.Client.GetStringAsync("/Tests/Create");
            // Module options are labelled with the module title and, in brackets, its course
            // title.
            Assert.Contains("Getting Started (Introduction to Programming)</option>", page);
            Assert.Contains("<option value=\"Practice\">", page);
            Assert.Contains("<option value=\"Exam\">", page);
            // Collects every id the page's script looks up with getElementById and requires an
            // element with that id on the page, so no such lookup finds nothing.
            var missing = Regex.Matches(page, "getElementById\\('([^']+)'\\)").Select(m => m.Groups[1].Value).Distinct()
                .Where(id => !page.Contains($"id=\"{id}\"")).ToList();
            Assert.Empty(missing);

            // StartDate and EndDate use the datetime-local format: date and time without seconds.
            var fields = await FormAsync(app, "/Tests/Create", new()
            {
                ["ModuleId"] = ModuleId, ["Title"] = "Loops Exam", ["TestType"] = "Exam", ["Difficulty"] = "Hard", ["Duration"] = "45",
                ["TotalMarks"] = "40", ["PassingMarks"] = "20", ["MaxAttempts"] = "1", ["IsActive"] = "true",
                ["StartDate"] = "2026-05-01T09:00", ["EndDate"] = "2026-05-02T09:00"
            });
            var response = await app.PostFormAsync("/Tests/Create", fields);

            var test = app.Store.First("test", t => Json.Str(t, "title") == "Loops Exam")!;
            Assert.Equal($"/Tests/Details/{TestApp.Id(test)}", response.Headers.Location?.OriginalString);
            // Status is not among the changes yet must come back as Draft.
            Assert.Equal((ModuleId, "Exam", "Hard", "Draft"), (Json.Str(test, "moduleId"), Json.Str(test, "testType"), Json.Str(test, "difficulty"), Json.Str(test, "status")));
            Assert.Equal((40.0, 20.0, 45.0, 1.0), (Json.Num(test, "totalMarks"), Json.Num(test, "passingMarks"), Json.Num(test, "duration"), Json.Num(test, "maxAttempts")));
            Assert.Equal((new DateTime(2026, 5, 1, 9, 0, 0), new DateTime(2026, 5, 2, 9, 0, 0)), (Json.Date(test, "startDate"), Json.Date(test, "endDate")));
            // showResults and shuffleQuestions were not changed, so true and false are what the
            // form rendered for them, an unchecked box posting nothing.
            Assert.Equal((true, true, false), (Json.IsTrue(test, "isActive"), Json.IsTrue(test, "showResults"), Json.IsTrue(test, "shuffleQuestions")));
            // The Details page the app redirected to shows the new test.
            Assert.Contains("Loops Exam", await app.Client.GetStringAsync(response.Headers.Location!.OriginalString));
        }

        [Fact]
        public async Task CreateTest_WithoutModule_ShowsTheModulesMessageAndStoresNothing()
        {
            await using var app = await TestApp.StartAsync("instructor");
            var count = app.Store.All("test").Count;

            // ModuleId is not among the changes, so the select posts its first option's value,
            // which the error shows to be empty.
            var fields = await FormAsync(app, "/Tests/Create", new() { ["Title"] = "Loops Exam", ["Duration"] = "45", ["TotalMarks"] = "40", ["PassingMarks"] = "20", ["MaxAttempts"] = "1" });
            var response = await app.PostFormAsync("/Tests/Create", fields);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The HTML is decoded first because the quotes in the message are encoded in the
            // markup.
            var page = WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
            // The model-binding error must appear in the ModuleId validation span.
            Assert.Matches("data-valmsg-for=\"ModuleId\"[^>]*>The value '' is invalid.</span>", page);
            Assert.Contains("<label for=\"ModuleId\"", page);
            Assert.Equal(count, app.Store.All("test").Count);
        }

        [Fact]
        public async Task EditQuestion_SavesTheFormAndReturnsToTheTestsQuestions()
        {
            await using var app = await TestApp.StartAsync("instructor");
            // This question's type, order and createdAt come back unchanged below, so the edit
            // form must carry or keep them.
            const string id = "f1000000-0000-0000-0000-000000000004";
            var page = await app.Client.GetStringAsync($"/Questions/Edit/{id}");
            // The test dropdown preselects the question's own test, labelled with test, module and
            // course titles.
            Assert.Contains($"<option value=\"{TestId}\" selected=\"selected\">Getting Started Quiz (Getting Started - Introduction to Programming)</option>", page);

            var fields = await FormAsync(app, $"/Questions/Edit/{id}", new()
            {
                ["QuestionText"] = "Why use variables?", ["Marks"] = "5", ["DifficultyLevel"] = "Hard", ["AIAssessmentContext"] = "Names, reuse, clarity", ["Hint"] = "Think of names"
            });
            var response = await app.PostFormAsync($"/Questions/Edit/{id}", fields);

            // Saving returns to the question list of the question's test.
            Assert.Equal($"/Questions/Index/{TestId}", response.Headers.Location?.OriginalString);
            var question = app.Record("question", id)!;
            Assert.Equal(("Why use variables?", "Essay", "Hard", "Names, reuse, clarity", "Think of names"),
                (Json.Str(question, "questionText"), Json.Str(question, "questionType"), Json.Str(question, "difficultyLevel"), Json.Str(question, "aiAssessmentContext"), Json.Str(question, "hint")));
            // sequenceOrder 4 and the two true flags come back from the form; allowPartialCredit
            // stays false, its unchecked box posting nothing.
            Assert.Equal((5.0, 4.0, true, true, false), (Json.Num(question, "marks"), Json.Num(question, "sequenceOrder"), Json.IsTrue(question, "assessedByAI"), Json.IsTrue(question, "isMandatory"), Json.IsTrue(question, "allowPartialCredit")));
            Assert.Equal(new DateTime(2025, 1, 1), Json.Date(question, "createdAt"));
            // The page's Cancel link: the questions list with no test.
            Assert.Contains("href=\"/Questions\"", page);
            // The question list without a test id must still open.
            Assert.Equal(HttpStatusCode.OK, (await app.Client.GetAsync("/Questions")).StatusCode);
        }

        [Fact]
        public async Task SettingsDetails_ShowsTheRecordsValues()
        {
            await using var app = await TestApp.StartAsync("admin");

            // The details page must show the stored name, email, colour, SMTP host and a link to
            // the settings edit page.
            var page = await app.Client.GetStringAsync($"/AdminDashboard/SettingsDetails/{SettingsId}");

            Assert.Contains("Learning Portal", page);
            Assert.Contains("contact@example.com", page);
            Assert.Contains("#1f6feb", page);
            Assert.Contains("smtp.example.com", page);
            Assert.Contains($"href=\"/AdminDashboard/Settings/{SettingsId}\"", page);
        }

        [Fact]
        public async Task EditSettings_SavesTheChangesAndKeepsTheRest()
        {
            await using var app = await TestApp.StartAsync("admin");

            var fields = await FormAsync(app, $"/AdminDashboard/Settings/{SettingsId}", new()
            {
                ["PlatformName"] = "Campus", ["MinPasswordLength"] = "12", ["MaintenanceMode"] = "true"
            });
            var response = await app.PostFormAsync($"/AdminDashboard/Settings/{SettingsId}", fields);

            // Saving redirects to the record's details page.
            Assert.Equal($"/AdminDashboard/SettingsDetails/{SettingsId}", response.Headers.Location?.OriginalString);
            var settings = app.Record("settings", SettingsId)!;
            Assert.Equal(("Campus", 12.0, true), (Json.Str(settings, "platformName"), Json.Num(settings, "minPasswordLength"), Json.IsTrue(settings, "maintenanceMode")));
            // Fields left alone keep their values, including an SMTP port of 587 and a false
            // enableCors whose unchecked box posted nothing.
            Assert.Equal(("Sample Institute", 587.0, true, false), (Json.Str(settings, "institutionName"), Json.Num(settings, "smtpPort"), Json.IsTrue(settings, "requireUppercase"), Json.IsTrue(settings, "enableCors")));
        }

        [Fact]
        public async Task CreateModule_AddsItToTheCourse()
        {
            await using var app = await TestApp.StartAsync("instructor");

            var fields = await FormAsync(app, "/Modules/Create", new()
            {
                ["CourseId"] = OtherCourseId, ["Title"] = "Trees", ["SequenceOrder"] = "1", ["IsActive"] = "true"
            });
            var response = await app.PostFormAsync("/Modules/Create", fields);

            // A new module sends the user back to its course's Details page, which lists the
            // module's title as a list item.
            Assert.Equal($"/Courses/Details/{OtherCourseId}", response.Headers.Location?.OriginalString);
            var module = app.Store.First("module", m => Json.Str(m, "title") == "Trees")!;
            Assert.Equal((OtherCourseId, true), (Json.Str(module, "courseId"), Json.IsTrue(module, "isActive")));
            Assert.Contains("<li>Trees</li>", await app.Client.GetStringAsync(response.Headers.Location!.OriginalString));
        }

        [Fact]
        public async Task ManageQuestions_GoesToTheTestsQuestions()
        {
            await using var app = await TestApp.StartAsync("admin");

            var response = await app.Client.GetAsync($"/Tests/ManageQuestions/{TestId}");

            // ManageQuestions only redirects to the question list of the test.
            Assert.Equal($"/Questions/Index/{TestId}", response.Headers.Location?.OriginalString);
        }
    }
}
