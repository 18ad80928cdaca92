/*
 * Covers creating, editing and deleting questions and answers through the MVC forms and the AJAX
 * endpoint, checking redirects, messages and the Store; helper methods build the posted fields,
 * and one test inserts a DelegatingHandler into the app's "Api" HTTP client so answer writes are
 * refused while reads still pass.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Stubs.Api;
using static Web.Tests.TestApp;

namespace Web.Tests
{
    public class QuestionsAnswersTests
    {
        /// <summary>
        /// Ids of seeded questions, one per type their names give; the shaping theory reads the
        /// actual type from the stored record.
        /// </summary>
        private const string TrueFalseId = "f1000000-0000-0000-0000-000000000001";
        private const string MultipleChoiceId = "f1000000-0000-0000-0000-000000000002";
        private const string MatchingId = "f1000000-0000-0000-0000-000000000003";
        private const string EssayId = "f1000000-0000-0000-0000-000000000004";

        /// <summary>
        /// An Essay question form worth 4 marks; sequenceOrder is passed as text so tests can post
        /// "0" to ask for the next free place.
        /// </summary>
        private static Dictionary<string, string> QuestionForm(string testId, string text, string sequenceOrder) => new()
        {
            ["TestId"] = testId,
            ["QuestionText"] = text,
            ["QuestionType"] = "Essay",
            ["Marks"] = "4",
            ["SequenceOrder"] = sequenceOrder,
            ["IsActive"] = "true"
        };

        private static List<JsonObject> Answers(TestApp app, string questionId) =>
            app.Store.Where("answer", a => Json.Is(a, "questionId", questionId));

        /// <summary>
        /// Splits a query-like string into fields without URL decoding, so bracketed names such as
        /// MultipleChoiceAnswers[0].OptionText pass through as written; "a=" gives an empty value,
        /// and a repeated name would throw in ToDictionary.
        /// </summary>
        private static Dictionary<string, string> Fields(string query) =>
            query.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);

        [Fact]
        public async Task Question_CreateEditDelete()
        {
            await using var app = await TestApp.StartAsync("instructor");

            // Posted with sequence 0, so the app numbers the question itself.
            var created = await app.PostFormAsync("/Questions/Create", QuestionForm(TestId, "Why loops?", "0"), $"/Questions/Create?testid={TestId}");

            var question = app.Store.First("question", q => Json.Str(q, "questionText") == "Why loops?")!;
            var id = TestApp.Id(question);
            // The new id is known only from the Store, and creating redirects to that question's
            // Details.
            Assert.Equal($"/Questions/Details/{id}", created.Headers.Location?.OriginalString);
            var details = await app.Client.GetStringAsync($"/Questions/Details/{id}");
            Assert.Contains("Why loops?", details);
            // Details show the question's test title as well as its text.
            Assert.Contains("Getting Started Quiz", details);

            var edit = QuestionForm(TestId, "Why use loops?", "5");
            edit["Id"] = id;
            var edited = await app.PostFormAsync($"/Questions/Edit/{id}", edit, $"/Questions/Create?testid={TestId}");
            // Editing, unlike creating, returns to the question list of its test.
            Assert.Equal($"/Questions/Index/{TestId}", edited.Headers.Location?.OriginalString);
            Assert.Equal("Why use loops?", Json.Str(app.Record("question", id)!, "questionText"));
            Assert.Contains("Why use loops?", await app.Client.GetStringAsync($"/Questions/Index/{TestId}"));

            var deleted = await app.PostFormAsync($"/Questions/Delete/{id}", new());
            // Deleting returns through Tests/ManageQuestions, which itself redirects to that same
            // question list.
            Assert.Equal($"/Tests/ManageQuestions/{TestId}", deleted.Headers.Location?.OriginalString);
            Assert.Null(app.Record("question", id));
        }

        /// <summary>
        /// Sequence 0 means next in the test: for TestId the expected 5 follows its existing
        /// questions, a given 9 is kept as posted, and a test id with no questions starts at 1.
        /// </summary>
        [Theory]
        [InlineData(TestId, "0", 5)]
        [InlineData(TestId, "9", 9)]
        [InlineData("f0000000-0000-0000-0000-00000000abcd", "0", 1)]
        public async Task QuestionCreate_ZeroSequenceOrderTakesTheNextInItsTest(string testId, string sequenceOrder, int expected)
        {
            await using var app = await TestApp.StartAsync("admin");

            await app.PostFormAsync("/Questions/Create", QuestionForm(testId, "Numbered", sequenceOrder));

            Assert.Equal(expected, Json.Num(app.Store.First("question", q => Json.Str(q, "questionText") == "Numbered")!, "sequenceOrder"));
        }

        [Fact]
        public async Task Answer_CreateEditDelete()
        {
            await using var app = await TestApp.StartAsync("instructor");

            // No QuestionType is posted, yet the stored answer is Essay, so the type is taken from
            // the question.
            var created = await app.PostFormAsync("/Answers/Create", new() { ["QuestionId"] = EssayId, ["AnswerText"] = "To keep values", ["DisplayOrder"] = "2", ["IsActive"] = "true" });

            Assert.Equal("/Answers", created.Headers.Location?.OriginalString);
            var answer = app.Store.First("answer", a => Json.Str(a, "answerText") == "To keep values")!;
            var id = TestApp.Id(answer);
            Assert.Equal("Essay", Json.Str(answer, "questionType"));
            Assert.Contains("To keep values", await app.Client.GetStringAsync("/Answers"));

            var edited = await app.PostFormAsync($"/Answers/Edit/{id}", new() { ["Id"] = id, ["QuestionId"] = EssayId, ["QuestionType"] = "Essay", ["AnswerText"] = "To name values" });
            Assert.Equal("/Answers", edited.Headers.Location?.OriginalString);
            Assert.Equal("To name values", Json.Str(app.Record("answer", id)!, "answerText"));

            // Deleting with a questionId sends the user back to that question's Details, where the
            // success message is then shown.
            var deleted = await app.PostFormAsync($"/Answers/Delete/{id}", new() { ["questionId"] = EssayId }, $"/Questions/Details/{EssayId}");
            Assert.Equal($"/Questions/Details/{EssayId}", deleted.Headers.Location?.OriginalString);
            Assert.Null(app.Record("answer", id));
            Assert.Contains("Answer deleted successfully!", await app.Client.GetStringAsync($"/Questions/Details/{EssayId}"));
        }

        [Fact]
        public async Task CreateForQuestion_TrueFalseKeepsOneAnswerUpdatedInPlace()
        {
            await using var app = await TestApp.StartAsync("instructor");
            // A fresh TrueFalse question with no answers, added straight to the Store.
            var questionId = Guid.NewGuid().ToString();
            app.Store.Add("question", new JsonObject { ["id"] = questionId, ["testId"] = TestId, ["questionText"] = "Loops repeat.", ["questionType"] = "TrueFalse" });
            var page = $"/Answers/CreateForQuestion?questionId={questionId}";

            // False is posted first and True second; the second post must update the first answer
            // rather than add another.
            foreach (var value in new[] { "False", "True" })
            {
                var response = await app.PostFormAsync("/Answers/CreateForQuestion", new() { ["QuestionId"] = questionId, ["QuestionType"] = "TrueFalse", ["AnswerText"] = value, ["Explanation"] = "Why " + value }, page);
                Assert.Equal($"/Questions/Details/{questionId}", response.Headers.Location?.OriginalString);
            }

            var answer = Assert.Single(Answers(app, questionId));
            // The one answer holds the last post's text and explanation, and True is marked
            // correct.
            Assert.Equal(("True", "Why True", true), (Json.Str(answer, "answerText"), Json.Str(answer, "explanation"), Json.IsTrue(answer, "isCorrect")));
            Assert.Contains("True/False answer updated successfully! Correct answer is: True", await app.Client.GetStringAsync($"/Questions/Details/{questionId}"));
        }

        /// <summary>
        /// Each expected string is answerText|left=right|displayOrder|isCorrect, the pair part only
        /// when matchPairLeft exists. In the multiple-choice row option 1 has empty text and is
        /// dropped, the kept options are numbered 1 to 3, and b is incorrect because it posts no
        /// IsCorrect; in the matching row the pair with an empty right item is dropped and the two
        /// kept pairs are numbered 4 and 5; the essay keeps its posted order 7.
        /// </summary>
        [Theory]
        [InlineData(MultipleChoiceId,
            "MultipleChoiceAnswers[0].OptionText=a&MultipleChoiceAnswers[0].IsCorrect=true&MultipleChoiceAnswers[1].OptionText=&MultipleChoiceAnswers[1].IsCorrect=true&MultipleChoiceAnswers[2].OptionText=b&MultipleChoiceAnswers[3].OptionText=c&MultipleChoiceAnswers[3].IsCorrect=true",
            "a||1|True", "b||2|False", "c||3|True")]
        [InlineData(MatchingId,
            "MatchingPairs[0].LeftItem=x&MatchingPairs[0].RightItem=1&MatchingPairs[1].LeftItem=y&MatchingPairs[1].RightItem=&MatchingPairs[2].LeftItem=z&MatchingPairs[2].RightItem=2",
            "|x=1|4|True", "|z=2|5|True")]
        [InlineData(EssayId, "AnswerText=model&Explanation=e&IsCorrect=true&DisplayOrder=7", "model||7|True")]
        public async Task CreateForQuestion_ShapesAnswersByQuestionType(string questionId, string form, params string[] expected)
        {
            await using var app = await TestApp.StartAsync("admin");
            // Ids present before the post, so only the answers this post added are compared.
            var before = Answers(app, questionId).Select(TestApp.Id).ToHashSet();
            var type = Json.Str(app.Record("question", questionId)!, "questionType")!;
            var fields = Fields(form);
            fields["QuestionId"] = questionId;
            fields["QuestionType"] = type;

            var response = await app.PostFormAsync("/Answers/CreateForQuestion", fields, $"/Answers/CreateForQuestion?questionId={questionId}");

            Assert.Equal($"/Questions/Details/{questionId}", response.Headers.Location?.OriginalString);
            var added = Answers(app, questionId).Where(a => !before.Contains(TestApp.Id(a))).OrderBy(a => Json.Num(a, "displayOrder"));
            Assert.All(added, a => Assert.Equal(type, Json.Str(a, "questionType")));
            // A missing answerText prints as empty, doubles print without decimals (1, not 1.0)
            // and booleans as True or False, matching the expected strings.
            Assert.Equal(expected, added.Select(a =>
                $"{Json.Str(a, "answerText")}|{(Json.Str(a, "matchPairLeft") is { } left ? left + "=" + Json.Str(a, "matchPairRight") : "")}|{Json.Num(a, "displayOrder")}|{Json.IsTrue(a, "isCorrect")}"));
        }

        /// <summary>
        /// Each row posts a form the app refuses: missing text, missing order, missing type, or
        /// options that are all empty.
        /// </summary>
        [Theory]
        [InlineData("/Questions/Create", "TestId=" + TestId + "&QuestionText=&QuestionType=Essay&Marks=1", "The QuestionText field is required.", "question")]
        [InlineData("/Answers/Create", "QuestionId=" + EssayId + "&DisplayOrder=", "The DisplayOrder field is required.", "answer")]
        [InlineData("/Answers/CreateForQuestion", "QuestionId=" + EssayId + "&QuestionType=&AnswerText=x", "The QuestionType field is required.", "answer")]
        [InlineData("/Answers/CreateForQuestion", "QuestionId=" + MultipleChoiceId + "&QuestionType=MultipleChoice&MultipleChoiceAnswers[0].OptionText=", "Failed to create any answer options.", "answer")]
        public async Task RefusedForm_IsShownAgainWithTheReason(string url, string form, string message, string entity)
        {
            await using var app = await TestApp.StartAsync("instructor");
            var count = app.Store.All(entity).Count;

            var response = await app.PostFormAsync(url, Fields(form), url == "/Answers/CreateForQuestion" ? $"{url}?questionId={EssayId}" : null);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var html = await response.Content.ReadAsStringAsync();
            Assert.Contains(message, html);
            // The re-rendered form carries an antiforgery token, so it can be submitted again.
            Assert.Contains("name=\"__RequestVerificationToken\"", html);
            // Nothing of the refused entity was stored.
            Assert.Equal(count, app.Store.All(entity).Count);
        }

        [Fact]
        public async Task CreateAnswerAjax_ReturnsTheStoredAnswer()
        {
            await using var app = await TestApp.StartAsync("instructor");

            // The AJAX endpoint takes JSON, not a form.
            var response = await app.Client.PostAsJsonAsync("/Answers/CreateAnswerAjax", new { questionId = EssayId, questionType = "Essay", answerText = "inline" });

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var body = JsonNode.Parse(await response.Content.ReadAsStringAsync())!;
            Assert.True((bool)body["success"]!);
            var stored = app.Store.First("answer", a => Json.Str(a, "answerText") == "inline")!;
            // The returned answer's id matches the stored record's.
            Assert.Equal(TestApp.Id(stored), (string)body["answer"]!["id"]!);
        }

        [Fact]
        public async Task AnswerWrites_RefusedByTheApi_ShowTheReasonAndKeepTheRecords()
        {
            // Adds RefuseAnswerWrites to the named "Api" HTTP client, so the test depends on the
            // app sending its API calls through that client.
            await using var app = await TestApp.StartAsync("instructor", b => b.ConfigureServices(s => s.AddHttpClient("Api").AddHttpMessageHandler(() => new RefuseAnswerWrites())));
            // The first stored answer of the essay question, kept to compare after the refused
            // writes.
            var answer = Answers(app, EssayId)[0];
            var id = TestApp.Id(answer);

            var response = await app.Client.PostAsJsonAsync("/Answers/CreateAnswerAjax", new { questionId = EssayId, questionType = "Essay", answerText = "inline" });
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            var body = JsonNode.Parse(await response.Content.ReadAsStringAsync())!;
            // The AJAX endpoint answers 400 with success false and the API's response body as its
            // message.
            Assert.Equal((false, "refused"), ((bool)body["success"]!, (string?)body["message"]));

            var created = await app.PostFormAsync("/Answers/Create", new() { ["QuestionId"] = EssayId, ["AnswerText"] = "To keep values", ["DisplayOrder"] = "2" });
            // The form pages show that same body after their own error prefix.
            Assert.Contains("Error creating answer: refused", await created.Content.ReadAsStringAsync());
            var edited = await app.PostFormAsync($"/Answers/Edit/{id}", new() { ["Id"] = id, ["QuestionId"] = EssayId, ["QuestionType"] = "Essay", ["AnswerText"] = "To name values" });
            Assert.Contains("Error updating answer: refused", await edited.Content.ReadAsStringAsync());
            await app.PostFormAsync($"/Answers/Delete/{id}", new() { ["questionId"] = EssayId }, $"/Questions/Details/{EssayId}");
            var details = await app.Client.GetStringAsync($"/Questions/Details/{EssayId}");
            // The delete still redirects, but Details shows the error and no success message.
            Assert.Contains("Error deleting answer.", details);
            Assert.DoesNotContain("Answer deleted successfully!", details);
            // The stored answer is identical, JSON for JSON, to the one read before.
            Assert.Equal(answer.ToJsonString(), app.Record("answer", id)!.ToJsonString());
        }

        // Stands for an API that refuses every change to answers.
        private sealed class RefuseAnswerWrites : DelegatingHandler
        {
            /// <summary>
            /// Any non-GET request whose path starts with /api/answer gets a 400 with body refused
            /// without going further; everything else goes on down the handler chain.
            /// </summary>
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
                request.Method != HttpMethod.Get && request.RequestUri!.AbsolutePath.StartsWith("/api/answer")
                    ? Task.FromResult(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent("refused") })
                    : base.SendAsync(request, cancellationToken);
        }
    }
}
