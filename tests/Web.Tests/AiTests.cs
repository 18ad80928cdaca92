/*
 * Exercises the course chat and AI question generation endpoints as JSON APIs, checking both the
 * responses and what ends up in the Store; the failure case swaps the model endpoint through
 * configuration so generation cannot reach it.
 */
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Stubs.Api;
using static Web.Tests.TestApp;

namespace Web.Tests
{
    public class AiTests
    {
        /// <summary>
        /// Builds the generate request; numberOfQuestions always equals the number of types passed,
        /// so GenerateBody("TrueFalse") asks for exactly one true/false question.
        /// </summary>
        private static object GenerateBody(params string[] questionTypes) => new
        {
            studyMaterialId = Guid.Empty,
            studyMaterialTitle = "Basics quiz",
            moduleId = ModuleId,
            assessmentType = "Quiz",
            assessmentTitle = "Basics quiz",
            testContext = "A variable names a value. A loop repeats a block of code while a condition holds. A function groups statements under a name.",
            numberOfQuestions = questionTypes.Length,
            difficultyLevel = "Easy",
            questionTypes
        };

        [Fact]
        public async Task CourseChat_AnswersWithTheQuestion_KeepsHistory_ClearEmptiesIt()
        {
            await using var app = await TestApp.StartAsync("student");
            // Another course's message of the same student: neither shown nor cleared here.
            app.Store.Add("coursechatmessage", new JsonObject { ["studentId"] = StudentId, ["courseId"] = OtherCourseId, ["messageType"] = "User", ["messageText"] = "other" });

            var chat = await app.Client.PostAsJsonAsync("/api/coursechat/chat", new { courseId = CourseId, message = "What is a loop?" });
            chat.EnsureSuccessStatusCode();
            var answer = (await chat.Content.ReadFromJsonAsync<JsonObject>())!["message"]!.ToString();
            // The reply must repeat the question and include both the course title and "Control
            // Flow".
            Assert.Contains("What is a loop?", answer);
            Assert.Contains("Introduction to Programming", answer);
            Assert.Contains("Control Flow", answer);

            var history = (await app.Client.GetFromJsonAsync<JsonArray>($"/api/coursechat/history/{CourseId}"))!;
            // History holds the user message and then the bot reply, in that order, each with a
            // parsable createdAt.
            Assert.Equal(new[] { "User", "Bot" }, history.Select(m => m!["messageType"]!.ToString()));
            Assert.Equal("What is a loop?", history[0]!["messageText"]!.ToString());
            Assert.Equal(answer, history[1]!["messageText"]!.ToString());
            Assert.All(history, m => Assert.True(DateTime.TryParse(m!["createdAt"]!.ToString(), out _)));
            // Exactly two records for this student and course: one per side of the exchange.
            Assert.Equal(2, app.Store.Where("coursechatmessage", m => Json.Is(m, "studentId", StudentId) && Json.Is(m, "courseId", CourseId)).Count);

            (await app.Client.DeleteAsync($"/api/coursechat/clear/{CourseId}")).EnsureSuccessStatusCode();
            Assert.Empty((await app.Client.GetFromJsonAsync<JsonArray>($"/api/coursechat/history/{CourseId}"))!);
            // Clearing removed only this course's messages, so the other course's message is the
            // only chat record left.
            Assert.Equal("other", Json.Str(Assert.Single(app.Store.All("coursechatmessage")), "messageText"));
        }

        [Fact]
        public async Task Generate_CreatesTheTestWithTheRequestedQuestionsAndTheirAnswers()
        {
            await using var app = await TestApp.StartAsync("instructor");

            var response = await app.Client.PostAsJsonAsync("/api/AIAssessment/generate",
                GenerateBody("MultipleChoice", "MultipleChoice", "TrueFalse", "TrueFalse", "ShortAnswer", "Essay", "Matching"));

            response.EnsureSuccessStatusCode();
            var result = (await response.Content.ReadFromJsonAsync<JsonObject>())!;
            // questionCount echoes the seven requested types.
            Assert.Equal(7, (int)result["questionCount"]!);
            var test = app.Record("test", result["testId"]!.ToString())!;
            Assert.Equal(("Basics quiz", ModuleId), (Json.Str(test, "title"), Json.Str(test, "moduleId")));

            var questions = app.Store.Where("question", q => Json.Is(q, "testId", TestApp.Id(test)));
            // sequenceOrder follows the order of the requested types, so sorting by it must give
            // the request's list back.
            Assert.Equal(new[] { "MultipleChoice", "MultipleChoice", "TrueFalse", "TrueFalse", "ShortAnswer", "Essay", "Matching" },
                questions.OrderBy(q => Json.Num(q, "sequenceOrder")).Select(q => Json.Str(q, "questionType")));
            foreach (var question in questions)
            {
                var type = Json.Str(question, "questionType");
                var answers = app.Store.Where("answer", a => Json.Is(a, "questionId", TestApp.Id(question)));
                // Every generated question, Essay and ShortAnswer included, must have at least one
                // stored answer carrying its type.
                Assert.NotEmpty(answers);
                Assert.All(answers, a => Assert.Equal(type, Json.Str(a, "questionType")));
                // Matching pairs are stored as correct; options carry full credit only when correct.
                Assert.All(answers, a => Assert.True(type != "Matching" || Json.IsTrue(a, "isCorrect")));
                Assert.All(answers, a => Assert.True(type != "MultipleChoice" || Json.IsTrue(a, "isCorrect") == (Json.Num(a, "partialCreditPercent") == 100)));
            }
        }

        [Fact]
        public async Task Generate_ModelUnreachable_AnswersAnErrorMessageAndStoresNoQuestions()
        {
            // Overrides OpenAI:Endpoint with a local address the test expects to get no answer
            // from, so the generate call fails.
            await using var app = await TestApp.StartAsync("instructor", builder => builder.ConfigureAppConfiguration((_, config) =>
                config.AddInMemoryCollection(new Dictionary<string, string?> { ["OpenAI:Endpoint"] = "http://127.0.0.1:9/v1" })));
            // Counted before the call so any questions saved despite the failure would show as a
            // difference.
            var questionsBefore = app.Store.All("question").Count;

            var response = await app.Client.PostAsJsonAsync("/api/AIAssessment/generate", GenerateBody("TrueFalse"));

            // The failure comes back as a non-success status whose JSON message starts with the
            // error text.
            Assert.False(response.IsSuccessStatusCode);
            Assert.StartsWith("Error generating questions", (await response.Content.ReadFromJsonAsync<JsonObject>())!["message"]!.ToString());
            Assert.Equal(questionsBefore, app.Store.All("question").Count);
        }
    }
}
