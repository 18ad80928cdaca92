/*
 * Serves MVC pages for listing, viewing, creating, editing and deleting questions by forwarding
 * every read and write to a backend JSON API through the client returned by the injected service's
 * GetClient. Each action awaits its API calls one after another. Lookup lists go into ViewBag as
 * Id-keyed dictionaries or plain lists, and the question or question list is passed as the model.
 * Write actions require an anti-forgery token and report outcomes through TempData messages that
 * survive the following redirect. On failure they refill the dropdown data before redisplaying the
 * form, because ViewBag is not kept between requests.
 */
using Web.Filters;

namespace Web.Controllers;

using Microsoft.AspNetCore.Mvc;

[AuthorizeSession]
public class QuestionsController : Controller
{
    /// <summary>
    /// Kept for the controller's lifetime; every action asks it for a client instead of storing
    /// one.
    /// </summary>
    private readonly Services.AuthenticatedHttpClientService _httpClientService;

    public QuestionsController(Services.AuthenticatedHttpClientService httpClientService)
    {
        _httpClientService = httpClientService;
    }

    // GET: Questions/Index?id=GUID
    public async Task<IActionResult> Index(Guid id)
    {
        // GetFromJsonAsync throws on a non-success status code, so the null fallbacks below only
        // cover a response body that is JSON null.
        var httpClient = _httpClientService.GetClient();

        // Fetch Questions by Test ID
        var questions = await httpClient.GetFromJsonAsync<List<Models.Question>>($"api/question/QuestionsByTestId/{id}");

        // Fetch lookup data for ViewBag
        var tests = await httpClient.GetFromJsonAsync<List<Models.Test>>("api/test");
        // Used alone as the page's current test, while the full test list fills the Id-keyed
        // lookup below.
        var test = await httpClient.GetFromJsonAsync<Models.Test>($"api/test/{id}");
        var modules = await httpClient.GetFromJsonAsync<List<Models.Module>>("api/module");
        var courses = await httpClient.GetFromJsonAsync<List<Models.Course>>("api/course");
        var answers = await httpClient.GetFromJsonAsync<List<Models.Answer>>("api/answer");
        
        ViewBag.Test = test ?? new Models.Test();
        // ToDictionary throws when two items share an Id, so duplicate Ids from the API end the
        // request with an exception; keyed lookups let the view resolve a test, module or course
        // by Id.
        ViewBag.Tests = tests?.ToDictionary(t => t.Id) ?? new Dictionary<Guid, Models.Test>();
        ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Models.Module>();
        ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Models.Course>();
        // Counts are computed here from the full answer list: if three answers carry QuestionId
        // q1, AnswerCounts[q1] is 3. A null answer list gives 0 for every question, and a null
        // question list gives an empty map.
        ViewBag.AnswerCounts = questions?.ToDictionary(
            q => q.Id,
            q => answers?.Count(a => a.QuestionId == q.Id) ?? 0) ?? new Dictionary<Guid, int>();

        return View(questions);
    }

    // GET: Questions/Details?id=GUID
    public async Task<IActionResult> Details(Guid? id)
    {
        // The id is nullable so a missing query value yields 404 instead of binding to an empty
        // Guid.
        if (id == null)
        {
            return NotFound();
        }

        var httpClient = _httpClientService.GetClient();

        var question = await httpClient.GetFromJsonAsync<Models.Question>($"api/question/getbyid/{id}");

        if (question == null)
        {
            return NotFound();
        }

        // The breadcrumb chain is question to test to module to course, each step using the
        // parent's foreign key.
        var test = await httpClient.GetFromJsonAsync<Models.Test>($"api/test/{question.TestId}");
        var questionAnswers = await httpClient.GetFromJsonAsync<List<Models.Answer>>($"api/answer/question/{id.Value}");

        // When the test is null, Test, Module and Course stay unset in ViewBag and read as null in
        // the view.
        if (test != null)
        {
            var module = await httpClient.GetFromJsonAsync<Models.Module>($"api/module/{test.ModuleId}");
            var course = module != null ? await httpClient.GetFromJsonAsync<Models.Course>($"api/course/{module.CourseId}") : null;
            
            ViewBag.Test = test;
            ViewBag.Module = module;
            ViewBag.Course = course;
        }

        ViewBag.Answers = questionAnswers ?? new List<Models.Answer>();
        // Kept alongside the list so the view gets 0 when the answers call returned null.
        ViewBag.AnswerCount = questionAnswers?.Count ?? 0;

        return View(question);
    }

    // GET: Questions/Create?testid=GUID
    public async Task<IActionResult> Create(Guid? testid)
    {
        var httpClient = _httpClientService.GetClient();

        // Fetch all options for dropdowns
        var tests = await httpClient.GetFromJsonAsync<List<Models.Test>>("api/test");
        var modules = await httpClient.GetFromJsonAsync<List<Models.Module>>("api/module");
        var courses = await httpClient.GetFromJsonAsync<List<Models.Course>>("api/course");
        
        // Passed through unchanged; it is null when the page is opened without a testid query
        // value.
        ViewBag.TestId = testid;
        // Tests stays a list for the dropdown, while modules and courses are keyed by Id for
        // lookups.
        ViewBag.Tests = tests ?? new List<Models.Test>();
        ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Models.Module>();
        ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Models.Course>();
        
        return View();
    }

    // POST: Questions/Create
    [HttpPost]
    [ValidateAntiForgeryToken]
    public async Task<IActionResult> Create(Models.Question question)
    {
        if (ModelState.IsValid)
        {
            // These server-side values overwrite whatever Id and timestamps were posted with the
            // form.
            question.Id = Guid.NewGuid();
            question.CreatedAt = DateTime.UtcNow;
            question.UpdatedAt = DateTime.UtcNow;
            
            // Auto-set SequenceOrder if 0
            if (question.SequenceOrder == 0)
            {
                // All questions are fetched and filtered here by TestId to find the highest order
                // already used in that test.
                var httpClient = _httpClientService.GetClient();
                var existingQuestions = await httpClient.GetFromJsonAsync<List<Models.Question>>("api/question");
                var testQuestions = existingQuestions?.Where(q => q.TestId == question.TestId).ToList() ?? new List<Models.Question>();
                // With existing orders 1, 2 and 5 the new question gets 6; a test with no
                // questions starts at 1.
                question.SequenceOrder = testQuestions.Any() ? testQuestions.Max(q => q.SequenceOrder) + 1 : 1;
            }
            
            var postClient = _httpClientService.GetClient();
            var response = await postClient.PostAsJsonAsync("api/question", question);
            
            if (response.IsSuccessStatusCode)
            {
                var createdQuestion = await response.Content.ReadFromJsonAsync<Models.Question>();
                TempData["SuccessMessage"] = "Question created successfully!";
                // The new Id is read from the API response; if that body is JSON null, the
                // redirect carries a null id.
                return RedirectToAction("Details", new { id = createdQuestion?.Id });
            }
            
            // The API's error body is shown above the form as a model-level error.
            var errorContent = await response.Content.ReadAsStringAsync();
            ModelState.AddModelError(string.Empty, "Error creating question: " + errorContent);
        }
        
        // Reached both when validation fails and when the API rejects the post, so the redisplayed
        // form needs its dropdown data again.
        var httpClientReload = _httpClientService.GetClient();
        var tests = await httpClientReload.GetFromJsonAsync<List<Models.Test>>("api/test");
        var modules = await httpClientReload.GetFromJsonAsync<List<Models.Module>>("api/module");
        var courses = await httpClientReload.GetFromJsonAsync<List<Models.Course>>("api/course");
        ViewBag.Tests = tests ?? new List<Models.Test>();
        ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Models.Module>();
        ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Models.Course>();
        return View(question);
    }

    // GET: Questions/Edit/GUID
    public async Task<IActionResult> Edit(Guid? id)
    {
        if (id == null)
        {
            return NotFound();
        }

        var httpClient = _httpClientService.GetClient();
        var question = await httpClient.GetFromJsonAsync<Models.Question>($"api/question/getbyid/{id}");
        
        if (question == null)
        {
            return NotFound();
        }

        var tests = await httpClient.GetFromJsonAsync<List<Models.Test>>("api/test");
        var modules = await httpClient.GetFromJsonAsync<List<Models.Module>>("api/module");
        var courses = await httpClient.GetFromJsonAsync<List<Models.Course>>("api/course");
        
        ViewBag.Tests = tests ?? new List<Models.Test>();
        ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Models.Module>();
        ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Models.Course>();
        
        return View(question);
    }

    // POST: Questions/Edit/GUID
    [HttpPost]
    [ValidateAntiForgeryToken]
    public async Task<IActionResult> Edit([FromRoute] Guid id, Models.Question question)
    {
        // The id from the route must match the Id bound from the form body; a mismatch returns 404
        // before any API call.
        if (id != question.Id)
        {
            return NotFound();
        }

        if (ModelState.IsValid)
        {
            // CreatedAt is sent back as posted; only UpdatedAt is refreshed.
            question.UpdatedAt = DateTime.UtcNow;
            var httpClient = _httpClientService.GetClient();
            var response = await httpClient.PutAsJsonAsync($"api/question/{id}", question);

            if (response.IsSuccessStatusCode)
            {
                var updatedQuestion = await response.Content.ReadFromJsonAsync<Models.Question>();
                TempData["SuccessMessage"] = "Question updated successfully!";
                // Returns to the question list of the test reported in the API response.
                return RedirectToAction(nameof(Index), new { id = updatedQuestion?.TestId });
            }
            
            var errorContent = await response.Content.ReadAsStringAsync();
            ModelState.AddModelError(string.Empty, "Error updating question: " + errorContent);
        }
        
        var httpClientReload = _httpClientService.GetClient();
        var tests = await httpClientReload.GetFromJsonAsync<List<Models.Test>>("api/test");
        var modules = await httpClientReload.GetFromJsonAsync<List<Models.Module>>("api/module");
        var courses = await httpClientReload.GetFromJsonAsync<List<Models.Course>>("api/course");
        ViewBag.Tests = tests ?? new List<Models.Test>();
        ViewBag.Modules = modules?.ToDictionary(m => m.Id) ?? new Dictionary<Guid, Models.Module>();
        ViewBag.Courses = courses?.ToDictionary(c => c.Id) ?? new Dictionary<Guid, Models.Course>();
        return View(question);
    }

    // GET: Questions/Delete?id=GUID
    public async Task<IActionResult> Delete(Guid? id)
    {
        if (id == null)
        {
            return NotFound();
        }

        var httpClient = _httpClientService.GetClient();
        var question = await httpClient.GetFromJsonAsync<Models.Question>($"api/question/GetById/{id}");

        if (question == null)
        {
            return NotFound();
        }

        var test = await httpClient.GetFromJsonAsync<Models.Test>($"api/test/{question.TestId}");
        // Each lookup is skipped when its parent is null, so a missing test leaves module and
        // course null too.
        var module = test != null ? await httpClient.GetFromJsonAsync<Models.Module>($"api/module/{test.ModuleId}") : null;
        var course = module != null ? await httpClient.GetFromJsonAsync<Models.Course>($"api/course/{module.CourseId}") : null;
        
        var answers = await httpClient.GetFromJsonAsync<List<Models.Answer>>("api/answer");
        // Answers are counted client-side by filtering every answer on this question's Id.
        var answerCount = answers?.Count(a => a.QuestionId == id.Value) ?? 0;

        ViewBag.Test = test;
        ViewBag.Module = module;
        ViewBag.Course = course;
        ViewBag.AnswerCount = answerCount;
        return View(question);
    }

    /// <summary>
    /// ActionName maps this POST onto the Delete action, so the confirmation form posts back to the
    /// same URL as the GET page.
    /// </summary>
    [HttpPost, ActionName("Delete")]
    [ValidateAntiForgeryToken]
    public async Task<IActionResult> DeleteConfirmed(Guid id)
    {
        var httpClient = _httpClientService.GetClient();
        // The question is read before deletion so its TestId is still available for the redirect;
        // an exception here stops the request before any delete is sent.
        var question = await httpClient.GetFromJsonAsync<Models.Question>($"api/question/GetById/{id}");
        var testId = question?.TestId;
        
        var response = await httpClient.DeleteAsync($"api/question/{id}");
        if (response.IsSuccessStatusCode)
        {
            TempData["SuccessMessage"] = "Question deleted successfully!";
            // Only a real, non-empty test Id leads back to that test's ManageQuestions page on the
            // Tests controller.
            if (testId.HasValue && testId.Value != Guid.Empty)
            {
                return RedirectToAction("ManageQuestions", "Tests", new { id = testId.Value });
            }
        }
        else
        {
            TempData["ErrorMessage"] = "Error deleting question.";
        }
        // This redirect carries no id, so Index binds the default empty Guid and queries questions
        // for it.
        return RedirectToAction(nameof(Index));
    }
}
