/*
 * Serves MVC pages and one JSON endpoint for managing answers by calling a backend HTTP API, not a
 * local store. Each action gets a client from the injected AuthenticatedHttpClientService, reads
 * or writes api/answer, and loads related questions, tests, modules and courses into ViewBag for
 * its view. The plain CRUD actions pass the Answer model through unchanged. CreateForQuestion
 * looks up the question's type and turns one form post into one or more stored answers: an
 * update-or-create for TrueFalse, one record per option for MultipleChoice, one per pair for
 * Matching, and the posted answer otherwise. Failed posts reload the lookups and re-render the
 * form with the API's error text in ModelState, while successes redirect, often to the question's
 * Details page with a TempData message.
 */
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Models;
using Web.Filters;
using Web.Services;
using Web.ViewModels;

namespace Web.Controllers
{
    /// <summary>
    /// The attribute sits on the class, so the AuthorizeSession filter applies to every action
    /// below, including the AJAX endpoint.
    /// </summary>
    [AuthorizeSession]
    public class AnswersController : Controller
    {
        /// <summary>
        /// Only dependency; every action asks it for a client through GetClient rather than caching
        /// one in a field.
        /// </summary>
        private readonly AuthenticatedHttpClientService _httpClientService;

        public AnswersController(AuthenticatedHttpClientService httpClientService)
        {
            _httpClientService = httpClientService;
        }

        /// <summary>
        /// Makes three sequential API calls. GetFromJsonAsync throws on a non-success status, so a
        /// failing endpoint surfaces as an exception here rather than as an empty list.
        /// </summary>
        public async Task<IActionResult> Index()
        {
            var httpClient = _httpClientService.GetClient();
            var answers = await httpClient.GetFromJsonAsync<List<Answer>>("api/answer");
            var questions = await httpClient.GetFromJsonAsync<List<Question>>("api/question");
            var tests = await httpClient.GetFromJsonAsync<List<Test>>("api/test");

            // Keyed by Id so the view can resolve each answer's QuestionId in one lookup;
            // ToDictionary throws if the API returns two items with the same Id. A null body
            // becomes an empty dictionary so the view never sees null.
            ViewBag.Questions = questions?.ToDictionary(q => q.Id) ?? new Dictionary<Guid, Question>();
            ViewBag.Tests = tests?.ToDictionary(t => t.Id) ?? new Dictionary<Guid, Test>();

            return View(answers);
        }

        /// <summary>
        /// A missing id and an answer the API returns as null both yield 404.
        /// </summary>
        public async Task<IActionResult> Details(Guid? id)
        {
            if (id == null) return NotFound();

            var httpClient = _httpClientService.GetClient();
            var answer = await httpClient.GetFromJsonAsync<Answer>($"api/answer/{id}");

            if (answer == null) return NotFound();
            return View(answer);
        }

        /// <summary>
        /// Questions go to the view as a plain list while tests, modules and courses go as Id-keyed
        /// dictionaries, so the view can list questions and resolve their parents by Id.
        /// </summary>
        public async Task<IActionResult> Create()
        {
            var httpClient = _httpClientService.GetClient();

            var questions = await httpClient.GetFromJsonAsync<List<Question>>("api/question");
            var tests = await httpClient.GetFromJsonAsync<List<Test>>("api/test");
            var modules = await httpClient.GetFromJsonAsync<List<Module>>("api/module");
            var courses = await httpClient.GetFromJsonAsync<List<Course>>("api/course");

            ViewBag.Questions = questions ?? new List<Question>();
            ViewBag.Tests = tests?.ToDictionary(t => t.Id) ?? new Dictionary<Guid, Test>();
            ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Module>();
            ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Course>();

            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Create(Answer answer)
        {
            // QuestionType is removed from validation because this action fills it in from the
            // question after binding, so the form need not post it.
            ModelState.Remove("QuestionType");

            if (ModelState.IsValid)
            {
                var httpClient = _httpClientService.GetClient();

                // Fetch question type before sending to API
                if (answer.QuestionId != Guid.Empty)
                {
                    // Lookup failures are swallowed so that an API error or bad response still
                    // lets the answer be created, with the type defaulting to MultipleChoice.
                    try
                    {
                        var question = await httpClient.GetFromJsonAsync<Question>($"api/question/GetById/{answer.QuestionId}");
                        // A null question or a null QuestionType on it also falls back to
                        // MultipleChoice.
                        answer.QuestionType = question?.QuestionType ?? "MultipleChoice";
                    }
                    catch
                    {
                        answer.QuestionType = "MultipleChoice";
                    }
                }
                else
                {
                    // An empty QuestionId skips the lookup entirely and gets the same default
                    // type.
                    answer.QuestionType = "MultipleChoice";
                }

                var response = await httpClient.PostAsJsonAsync("api/answer", answer);
                if (response.IsSuccessStatusCode)
                {
                    return RedirectToAction(nameof(Index));
                }
                // The API's response body is shown verbatim as a form-level error, then control
                // falls through to reload the dropdown data below.
                ModelState.AddModelError(string.Empty, "Error creating answer: " + await response.Content.ReadAsStringAsync());
            }

            // Reached both when validation fails and when the API rejects the post; it reloads the
            // same lookups as the GET Create so the re-rendered form has its selects.
            var httpClientReload = _httpClientService.GetClient();

            var questions = await httpClientReload.GetFromJsonAsync<List<Question>>("api/question");
            var tests = await httpClientReload.GetFromJsonAsync<List<Test>>("api/test");
            var modules = await httpClientReload.GetFromJsonAsync<List<Module>>("api/module");
            var courses = await httpClientReload.GetFromJsonAsync<List<Course>>("api/course");

            ViewBag.Questions = questions ?? new List<Question>();
            ViewBag.Tests = tests?.ToDictionary(t => t.Id) ?? new Dictionary<Guid, Test>();
            ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Module>();
            ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Course>();

            return View(answer);
        }

        /// <summary>
        /// Unlike Create, no ViewBag lookups are loaded here, so the edit view works only from the
        /// Answer itself.
        /// </summary>
        public async Task<IActionResult> Edit(Guid? id)
        {
            if (id == null) return NotFound();

            var httpClient = _httpClientService.GetClient();
            var answer = await httpClient.GetFromJsonAsync<Answer>($"api/answer/{id}");

            if (answer == null) return NotFound();
            return View(answer);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Edit([FromRoute] Guid id, Answer answer)
        {
            // The route id must match the bound Answer's Id; a mismatch returns 404 rather than
            // updating a different record.
            if (id != answer.Id) return NotFound();

            if (ModelState.IsValid)
            {
                var httpClient = _httpClientService.GetClient();
                // PUTs the whole bound model, so any field the form does not post is sent with its
                // default value.
                var response = await httpClient.PutAsJsonAsync($"api/answer/{id}", answer);
                if (response.IsSuccessStatusCode)
                {
                    return RedirectToAction(nameof(Index));
                }
                ModelState.AddModelError(string.Empty, "Error updating answer: " + await response.Content.ReadAsStringAsync());
            }
            return View(answer);
        }

        public async Task<IActionResult> Delete(Guid? id)
        {
            if (id == null) return NotFound();

            var httpClient = _httpClientService.GetClient();
            var answer = await httpClient.GetFromJsonAsync<Answer>($"api/answer/{id}");

            if (answer == null) return NotFound();
            return View(answer);
        }

        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteConfirmed(Guid id, Guid? questionId = null)
        {
            var httpClient = _httpClientService.GetClient();
            var response = await httpClient.DeleteAsync($"api/answer/{id}");
            if (!response.IsSuccessStatusCode)
            {
                // The error flag is set on failure whichever way the user is redirected
                // afterwards.
                TempData["ErrorMessage"] = "Error deleting answer.";
            }

            // When the delete comes from a question's page, the questionId lets the user return to
            // that question. Without it the user goes back to the full list.
            if (questionId != null)
            {
                // A success message is set only on this path; a successful delete from the list
                // page redirects without one.
                if (response.IsSuccessStatusCode) TempData["SuccessMessage"] = "Answer deleted successfully!";
                return RedirectToAction("Details", "Questions", new { id = questionId.Value });
            }
            return RedirectToAction(nameof(Index));
        }

        [HttpGet]
        public async Task<IActionResult> CreateForQuestion(Guid? questionId)
        {
            // Without a question there is nothing to attach answers to, so the user is sent to the
            // generic Create form.
            if (questionId == null)
                return RedirectToAction(nameof(Create));

            var httpClient = _httpClientService.GetClient();

            var question = await httpClient.GetFromJsonAsync<Question>($"api/question/getbyid/{questionId}");
            if (question == null) return NotFound();

            // Walks up the chain question → test → module → course for breadcrumbs, and each step
            // is skipped (left null) once a parent is missing.
            var test = await httpClient.GetFromJsonAsync<Test>($"api/test/{question.TestId}");
            var module = test != null 
                ? await httpClient.GetFromJsonAsync<Module>($"api/module/{test.ModuleId}") 
                : null;
            var course = module != null 
                ? await httpClient.GetFromJsonAsync<Course>($"api/course/{module.CourseId}") 
                : null;

            // Fetches all answers and filters on the client side, so existing answers are ordered
            // by SequenceOrder for display beside the form.
            var existingAnswers = await httpClient.GetFromJsonAsync<List<Answer>>("api/answer");
            var answersForQuestion = existingAnswers?
                .Where(a => a.QuestionId == questionId.Value)
                .OrderBy(a => a.SequenceOrder)
                .ToList();

            ViewBag.Question = question;
            ViewBag.Test = test;
            ViewBag.Module = module;
            ViewBag.Course = course;
            ViewBag.ExistingAnswers = answersForQuestion ?? new List<Answer>();

            // Prefills the new answer as active and last in sequence; with 3 existing answers the
            // SequenceOrder becomes 4, and with none (or a null list) it becomes 1.
            return View(new Answer
            {
                QuestionId = questionId.Value,
                IsActive = true,
                SequenceOrder = (answersForQuestion?.Count ?? 0) + 1
            });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> CreateForQuestion(
            Models.Answer answer, 
            List<MultipleChoiceAnswerViewModel>? MultipleChoiceAnswers = null, 
            List<MatchingPairViewModel>? MatchingPairs = null,
            bool? TrueFalseIsTrue = null)
        {
            // On a validation failure the same breadcrumb and existing-answer data is rebuilt so
            // the view renders as it did on GET. Unlike GET, this path fetches the question from
            // api/question/{id}.
            if (!ModelState.IsValid)
            {
                var httpClientReload = _httpClientService.GetClient();
                var reloadedQuestion = await httpClientReload.GetFromJsonAsync<Question>($"api/question/{answer.QuestionId}");
                var reloadedTest = reloadedQuestion != null 
                    ? await httpClientReload.GetFromJsonAsync<Test>($"api/test/{reloadedQuestion.TestId}") 
                    : null;
                var reloadedModule = reloadedTest != null 
                    ? await httpClientReload.GetFromJsonAsync<Module>($"api/module/{reloadedTest.ModuleId}") 
                    : null;
                var reloadedCourse = reloadedModule != null 
                    ? await httpClientReload.GetFromJsonAsync<Course>($"api/course/{reloadedModule.CourseId}") 
                    : null;

                var reloadedExistingAnswers = await httpClientReload.GetFromJsonAsync<List<Answer>>("api/answer");
                var reloadedAnswersForQuestion = reloadedExistingAnswers?
                    .Where(a => a.QuestionId == answer.QuestionId)
                    .OrderBy(a => a.SequenceOrder)
                    .ToList();

                ViewBag.Question = reloadedQuestion;
                ViewBag.Test = reloadedTest;
                ViewBag.Module = reloadedModule;
                ViewBag.Course = reloadedCourse;
                ViewBag.ExistingAnswers = reloadedAnswersForQuestion ?? new List<Answer>();

                return View(answer);
            }

                var httpClient = _httpClientService.GetClient();

                // The stored question's type, not anything posted, picks which branch builds the
                // answers; a null question or an unmatched type falls to the final else.
                var checkQuestion = await httpClient.GetFromJsonAsync<Question>($"api/question/getbyid/{answer.QuestionId}");

                // Handle True/False questions
                if (checkQuestion?.QuestionType == "TrueFalse")
                {
                    // Only one answer row is kept per TrueFalse question: if any exist, the first
                    // is overwritten, otherwise a new one is created.
                    var existingAnswers = await httpClient.GetFromJsonAsync<List<Answer>>($"api/answer/question/{answer.QuestionId}");

                    if (existingAnswers != null && existingAnswers.Any())
                    {
                        var answerToUpdate = existingAnswers.First();
                        // A null AnswerText throws here, which escapes the action instead of
                        // returning to the form. The chosen value lives in AnswerText, and
                        // IsCorrect is always true for this single row.
                        answerToUpdate.AnswerText = answer.AnswerText ?? throw new Exception("True or false answer is null");
                        answerToUpdate.IsCorrect = true;
                        answerToUpdate.Explanation = answer.Explanation;
                        answerToUpdate.QuestionType = "TrueFalse";
                        answerToUpdate.UpdatedAt = DateTime.UtcNow;

                        var response = await httpClient.PutAsJsonAsync($"api/answer/{answerToUpdate.Id}", answerToUpdate);

                        if (response.IsSuccessStatusCode)
                        {
                            TempData["SuccessMessage"] = $"True/False answer updated successfully! Correct answer is: {answer.AnswerText}";
                            return RedirectToAction("Details", "Questions", new { id = answer.QuestionId });
                        }
                        else
                        {
                            var errorContent = await response.Content.ReadAsStringAsync();
                            ModelState.AddModelError(string.Empty, $"Error updating True/False answer: {errorContent}");
                        }
                    }
                    else
                    {
                        // Same shape as the update path but created fresh and active, with no
                        // DisplayOrder or SequenceOrder set.
                        var trueFalseAnswer = new Answer
                        {
                            QuestionId = answer.QuestionId,
                            QuestionType = "TrueFalse",
                            AnswerText = answer.AnswerText ?? throw new Exception("True or false answer is null"),
                            IsCorrect = true,
                            Explanation = answer.Explanation,
                            IsActive = true
                        };

                        var response = await httpClient.PostAsJsonAsync("api/answer", trueFalseAnswer);

                        if (response.IsSuccessStatusCode)
                        {
                            TempData["SuccessMessage"] = $"True/False answer created successfully! Correct answer is: {answer.AnswerText}";
                            return RedirectToAction("Details", "Questions", new { id = answer.QuestionId });
                        }
                        else
                        {
                            var errorContent = await response.Content.ReadAsStringAsync();
                            ModelState.AddModelError(string.Empty, $"Error creating True/False answer: {errorContent}");
                        }
                    }
                }
                // Handle Multiple Choice questions
                else if (checkQuestion?.QuestionType == "MultipleChoice" && 
                         MultipleChoiceAnswers != null && 
                         MultipleChoiceAnswers.Any())
                {
                    // Numbering starts at 1 for every submission without looking at answers
                    // already stored for the question.
                    int displayOrder = 1;
                    int createdCount = 0;
                    int correctCount = 0;

                    foreach (var mcAnswer in MultipleChoiceAnswers)
                    {
                        // Blank options are skipped and use no number; for options "A", "", "C"
                        // the stored DisplayOrder values are 1 and 2.
                        if (!string.IsNullOrWhiteSpace(mcAnswer.OptionText))
                        {
                            // DisplayOrder is incremented inside the initializer, so an option
                            // whose POST later fails still takes its number and leaves a gap.
                            var answerModel = new Answer
                            {
                                QuestionId = answer.QuestionId,
                                QuestionType = "MultipleChoice",
                                AnswerText = mcAnswer.OptionText.Trim(),
                                IsCorrect = mcAnswer.IsCorrect,
                                ImageUrl = null,
                                Explanation = !string.IsNullOrWhiteSpace(mcAnswer.ExplainText) ? mcAnswer.ExplainText.Trim() : null,
                                DisplayOrder = displayOrder++,
                                PartialCreditPercent = mcAnswer.IsCorrect ? 100 : 0,
                                IsActive = true
                            };

                            // Each option is posted on its own, so a failure partway through
                            // leaves the earlier options stored.
                            var response = await httpClient.PostAsJsonAsync("api/answer", answerModel);

                            if (response.IsSuccessStatusCode)
                            {
                                createdCount++;
                                // Only stored options count as correct in the success message.
                                if (mcAnswer.IsCorrect) correctCount++;
                            }
                            else
                            {
                                var errorContent = await response.Content.ReadAsStringAsync();
                                ModelState.AddModelError(string.Empty, 
                                    $"Error creating answer option '{mcAnswer.OptionText}': {errorContent}");
                            }
                        }
                    }

                    // One stored option is enough to count as success. Errors for other options
                    // are in ModelState but are lost with the redirect, so only the counts reach
                    // the user.
                    if (createdCount > 0)
                    {
                        TempData["SuccessMessage"] = $"Successfully created {createdCount} answer option{(createdCount != 1 ? "s" : "")} " +
                                                     $"({correctCount} marked as correct) for the multiple choice question!";
                        return RedirectToAction("Details", "Questions", new { id = answer.QuestionId });
                    }
                    else
                    {
                        // Reached only when every nonblank option failed or all were blank; it
                        // falls through to the reload and re-render below.
                        ModelState.AddModelError(string.Empty, 
                            "Failed to create any answer options. Please check the errors above.");
                    }
                }
                // Handle Matching questions
                else if (checkQuestion?.QuestionType == "Matching" && 
                         MatchingPairs != null && 
                         MatchingPairs.Any())
                {
                    // Continue the display order after existing matching pairs
                    int displayOrder = 1;
                    int createdCount = 0;

                    var existingMatchingPairs = await httpClient.GetFromJsonAsync<List<Answer>>($"api/answer/question/{answer.QuestionId}");
                    if (existingMatchingPairs != null && existingMatchingPairs.Any())
                    {
                        // With stored DisplayOrder values 1, 2 and 5, new pairs start at 6. The
                        // lookup uses all answers returned for the question, not only matching
                        // ones.
                        displayOrder = existingMatchingPairs.Max(a => a.DisplayOrder) + 1;
                    }

                    foreach (var pair in MatchingPairs)
                    {
                        // A pair is stored only when both sides are nonblank; half-filled rows are
                        // skipped without an error and do not use a number.
                        if (!string.IsNullOrWhiteSpace(pair.LeftItem) && !string.IsNullOrWhiteSpace(pair.RightItem))
                        {
                            // Every pair is stored as correct, since the pairing itself is the
                            // answer.
                            var answerModel = new Answer
                            {
                                QuestionId = answer.QuestionId,
                                QuestionType = "Matching",
                                MatchPairLeft = pair.LeftItem.Trim(),
                                MatchPairRight = pair.RightItem.Trim(),
                                DisplayOrder = displayOrder++,
                                IsCorrect = true,
                                IsActive = true
                            };

                            var response = await httpClient.PostAsJsonAsync("api/answer", answerModel);

                            if (response.IsSuccessStatusCode)
                            {
                                createdCount++;
                            }
                            else
                            {
                                var errorContent = await response.Content.ReadAsStringAsync();
                                ModelState.AddModelError(string.Empty, 
                                    $"Error creating matching pair '{pair.LeftItem} | {pair.RightItem}': {errorContent}");
                            }
                        }
                    }

                    // As with multiple choice, a partial success redirects and drops the per-pair
                    // error messages.
                    if (createdCount > 0)
                    {
                        TempData["SuccessMessage"] = $"Successfully created {createdCount} matching pair{(createdCount != 1 ? "s" : "")} for the matching question!";
                        return RedirectToAction("Details", "Questions", new { id = answer.QuestionId });
                    }
                    else
                    {
                        ModelState.AddModelError(string.Empty, "Failed to create any matching pairs. Please check the errors above.");
                    }
                }
                // Handle other question types (Essay, FillInBlank, Numeric, etc.)
                else
                {
                    // Also handles MultipleChoice or Matching questions posted with no options or
                    // pairs, in which case the bound answer is sent as-is with whatever
                    // QuestionType the form bound.
                    var response = await httpClient.PostAsJsonAsync("api/answer", answer);

                    if (response.IsSuccessStatusCode)
                    {
                        TempData["SuccessMessage"] = "Answer added successfully!";
                        return RedirectToAction("Details", "Questions", new { id = answer.QuestionId });
                    }
                    else
                    {
                        var errorContent = await response.Content.ReadAsStringAsync();
                        ModelState.AddModelError(string.Empty, $"Error creating answer: {errorContent}");
                    }
                }

            // Reached only after a branch recorded an error. It rebuilds the same view data as the
            // invalid-model path so the form can be shown again with its messages.
            var reloadHttpClient = _httpClientService.GetClient();
            var questionForReload = await reloadHttpClient.GetFromJsonAsync<Question>($"api/question/{answer.QuestionId}");
            var testResult = questionForReload != null 
                ? await reloadHttpClient.GetFromJsonAsync<Test>($"api/test/{questionForReload.TestId}") 
                : null;
            var moduleResult = testResult != null
                ? await reloadHttpClient.GetFromJsonAsync<Module>($"api/module/{testResult.ModuleId}") 
                : null;
            var courseResult = moduleResult != null 
                ? await reloadHttpClient.GetFromJsonAsync<Course>($"api/course/{moduleResult.CourseId}") 
                : null;

            var existingAnswersForReload = await reloadHttpClient.GetFromJsonAsync<List<Answer>>("api/answer");
            var answersForReload = existingAnswersForReload?
                .Where(a => a.QuestionId == answer.QuestionId)
                .OrderBy(a => a.SequenceOrder)
                .ToList();

            ViewBag.Question = questionForReload;
            ViewBag.Test = testResult;
            ViewBag.Module = moduleResult;
            ViewBag.Course = courseResult;
            ViewBag.ExistingAnswers = answersForReload ?? new List<Answer>();

            return View(answer);
        }

        // ========================================================================
        // AJAX ENDPOINTS FOR INLINE OPERATIONS
        // ========================================================================

        [HttpPost]
        public async Task<IActionResult> CreateAnswerAjax([FromBody] Models.Answer answer)
        {
            // Validation errors go back as a 400 with the ModelState dictionary, not the
            // success/message shape used below.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var httpClient = _httpClientService.GetClient();
                var response = await httpClient.PostAsJsonAsync("api/answer", answer);

                if (response.IsSuccessStatusCode)
                {
                    // Returns the answer as the API echoed it back, so server-set fields such as
                    // the Id reach the caller.
                    var createdAnswer = await response.Content.ReadFromJsonAsync<Answer>();
                    return Ok(new { success = true, answer = createdAnswer });
                }
                else
                {
                    var errorContent = await response.Content.ReadAsStringAsync();
                    return BadRequest(new { success = false, message = errorContent });
                }
            }
            catch (Exception ex)
            {
                // Any exception from the call or from reading its body becomes a 500 carrying the
                // exception message in the same success/message shape.
                return StatusCode(500, new { success = false, message = ex.Message });
            }
        }
    }
}
