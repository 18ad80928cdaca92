/*
 * Creates a test, asks the model service for its questions and stores them: the test is posted
 * first, the prompt is built from the request, the JSON array is cut from the reply and parsed,
 * then each question and its answers are posted in turn, each step needing an id read back from
 * the one before. Any exception ends in a 500 with its message, and whatever was already posted
 * stays.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using Models;
using Web.Filters;
using Web.Services;
using Web.ViewModels;

namespace Web.Controllers
{
    /// <summary>
    /// "Create Test &amp; Generate Questions" of Tests/Create: creates the test, asks the model for
    /// the questions and stores them with their answers.
    /// </summary>
    [AuthorizeSession]
    [Route("api/AIAssessment")]
    public class AIAssessmentController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;
        private readonly IOpenAIService _openAIService;

        public AIAssessmentController(AuthenticatedHttpClientService httpClientService, IOpenAIService openAIService)
        {
            _httpClientService = httpClientService;
            _openAIService = openAIService;
        }

        [HttpPost("generate")]
        public async Task<IActionResult> Generate([FromBody] GenerateAssessmentRequest request)
        {
            try
            {
                var httpClient = _httpClientService.GetClient();

                // Each question is worth one mark; the test starts as a draft for the instructor to review.
                var testResponse = await httpClient.PostAsJsonAsync("api/test", new Test
                {
                    ModuleId = request.ModuleId,
                    Title = request.AssessmentTitle,
                    TestType = request.AssessmentType,
                    Difficulty = request.DifficultyLevel,
                    Status = "Draft",
                    TotalMarks = request.QuestionTypes.Count,
                    ShowResults = true,
                    CreatedAt = DateTime.UtcNow,
                    UpdatedAt = DateTime.UtcNow
                });
                if (!testResponse.IsSuccessStatusCode)
                {
                    // On a failed test create nothing else is sent; the API's status code and body
                    // text are passed on.
                    return StatusCode((int)testResponse.StatusCode, new { message = "Error creating test: " + await testResponse.Content.ReadAsStringAsync() });
                }
                // The created test's Id comes from this body; if it reads as null, the first
                // test!.Id throws and the catch answers 500.
                var test = await testResponse.Content.ReadFromJsonAsync<Test>();

                // QuestionTypes holds one entry per question: ["MultipleChoice", "MultipleChoice",
                // "Essay"] gives the lines "MultipleChoice: 2" and "Essay: 1" and a TotalMarks of
                // 3.
                var counts = request.QuestionTypes.GroupBy(t => t).Select(g => $"{g.Key}: {g.Count()}");
                // The key names asked for here must match GeneratedQuestion and Answer properties,
                // ignoring case under the web JSON defaults, or their values are lost on parsing;
                // an empty difficulty is sent as "mixed".
                var prompt = $"Write assessment questions for the test \"{request.AssessmentTitle}\" from the context below.\n" +
                    $"Difficulty: {(string.IsNullOrEmpty(request.DifficultyLevel) ? "mixed" : request.DifficultyLevel)}\n" +
                    "Questions per type:\n" + string.Join("\n", counts) + "\n" +
                    "Answer with a JSON array only, one object per question: {\"questionText\": \"...\", \"questionType\": \"<type>\", " +
                    "\"difficultyLevel\": \"...\", \"explanation\": \"...\", \"answers\": [{\"answerText\": \"...\", \"isCorrect\": true}]}. " +
                    "MultipleChoice has four options, TrueFalse one answer \"True\" or \"False\" (the correct one), " +
                    "ShortAnswer and Essay one model answer, Matching its pairs as {\"matchPairLeft\": \"...\", \"matchPairRight\": \"...\"}.\n" +
                    "Context:\n" + request.TestContext;
                var reply = await _openAIService.GenerateQuestionsAsync(prompt);

                // Models may wrap the array in prose or a code fence, so only the array is read.
                var start = reply.IndexOf('[');
                // For a reply like "Sure: ```json [ ... ] ```" the slice runs from the first '['
                // through the last ']'; with no '[' the whole reply is parsed, and a '[' with no
                // later ']' makes Substring throw.
                var json = start < 0 ? reply : reply.Substring(start, reply.LastIndexOf(']') - start + 1);
                // A reply of JSON null gives an empty list, so no questions are posted and
                // questionCount is 0.
                var generated = JsonSerializer.Deserialize<List<GeneratedQuestion>>(json, new JsonSerializerOptions(JsonSerializerDefaults.Web))
                    ?? new List<GeneratedQuestion>();

                var sequenceOrder = 1;
                foreach (var item in generated)
                {
                    // The status of this post is not checked; the question is read back from the
                    // body, and a null result fails at question!.Id.
                    var questionResponse = await httpClient.PostAsJsonAsync("api/question", new Question
                    {
                        Id = Guid.NewGuid(),
                        TestId = test!.Id,
                        QuestionText = item.QuestionText,
                        QuestionType = item.QuestionType,
                        Marks = 1,
                        SequenceOrder = sequenceOrder++,
                        DifficultyLevel = item.DifficultyLevel ?? request.DifficultyLevel,
                        Explanation = item.Explanation,
                        IsActive = true,
                        CreatedAt = DateTime.UtcNow,
                        UpdatedAt = DateTime.UtcNow
                    });
                    var question = await questionResponse.Content.ReadFromJsonAsync<Question>();

                    // Shaped as the Answers controller does: a True/False question keeps its one
                    // correct answer, matching pairs are correct, options get a display order.
                    var answers = item.QuestionType == "TrueFalse" ? item.Answers.Where(a => a.IsCorrect).Take(1) : item.Answers;
                    // DisplayOrder restarts at 1 for each question; a True/False item with no
                    // correct answer gets no stored answer, and the type checks are exact,
                    // case-sensitive matches.
                    var displayOrder = 1;
                    foreach (var answer in answers)
                    {
                        answer.QuestionId = question!.Id;
                        answer.QuestionType = item.QuestionType;
                        answer.IsCorrect = answer.IsCorrect || item.QuestionType == "Matching";
                        if (item.QuestionType == "MultipleChoice")
                        {
                            // Correct options get 100 and the rest 0; other types keep
                            // PartialCreditPercent as parsed.
                            answer.PartialCreditPercent = answer.IsCorrect ? 100 : 0;
                        }
                        answer.DisplayOrder = displayOrder++;
                        // Each answer post must succeed: EnsureSuccessStatusCode throws on a
                        // failed status, and the catch stops the loop with later questions unsent.
                        answer.IsActive = true;
                        (await httpClient.PostAsJsonAsync("api/answer", answer)).EnsureSuccessStatusCode();
                    }
                }

                return Json(new { testId = test!.Id, questionCount = generated.Count });
            }
            catch (Exception ex)
            {
                return StatusCode(500, new { message = "Error generating questions: " + ex.Message });
            }
        }

        // One question of the model's JSON reply.
        private class GeneratedQuestion
        {
            public string QuestionText { get; set; } = string.Empty;
            public string QuestionType { get; set; } = string.Empty;
            public string? DifficultyLevel { get; set; }
            public string? Explanation { get; set; }
            /// <summary>
            /// A missing "answers" key leaves this empty list rather than null, so the answer loop
            /// simply does nothing.
            /// </summary>
            public List<Answer> Answers { get; set; } = new List<Answer>();
        }
    }
}
