/*
 * Builds a student's grade report for one course and shows the student's profile, using the user
 * ID kept in the session and an HTTP client from `_httpClientService` to fetch data from an API.
 * `CourseGradeDetails` downloads the full lists of enrollments, modules, tests and attempts. It
 * filters them in memory to this course and this student, then sums the best scores per module and
 * overall into ViewBag entries. `Profile` loads the profile and attaches the user record, and two
 * further actions only set a TempData notice and redirect to `Profile`.
 */
namespace Web.Controllers
{
  using Models;
  using Web.ViewModels;
  using Microsoft.AspNetCore.Mvc;

  public partial class StudentDashboardController : Controller
  {
    /// <summary>
    /// Displays detailed grade breakdown for a specific course, showing module-by-module performance.
    /// </summary>
    public async Task<IActionResult> CourseGradeDetails(Guid id)
    {
      try
      {
        var httpClient = _httpClientService.GetClient();

        // Get current user ID
        var userIdString = HttpContext.Session.GetString("UserId");
        // A missing or non-Guid session value sends the user to login, so `currentUserId` below
        // always holds a parsed ID.
        if (string.IsNullOrEmpty(userIdString) || !Guid.TryParse(userIdString, out var currentUserId))
        {
          return RedirectToAction("Login", "Account");
        }

        // Fetch course
        var course = await httpClient.GetFromJsonAsync<Course>($"api/course/{id}");
        if (course == null)
        {
          return NotFound();
        }

        // Verify student is enrolled
        var enrollments = await httpClient.GetFromJsonAsync<List<Enrollment>>($"api/enrollment") ?? [];
        // The endpoint returns every enrollment, so the match must check both course and student;
        // a student with no match is redirected to `Grades` with an error instead of seeing
        // grades.
        var enrollment = enrollments.FirstOrDefault(e => e.CourseId == id && e.StudentId == currentUserId);

        if (enrollment == null)
        {
          TempData["Error"] = "You are not enrolled in this course.";
          return RedirectToAction("Grades");
        }

        // Fetch modules for the course
        var modules = await httpClient.GetFromJsonAsync<List<Module>>($"api/module") ?? [];
        // Ordering by `SequenceOrder` makes `moduleGrades`, and so the view, list modules in
        // course order.
        var courseModules = modules.Where(m => m.CourseId == id).OrderBy(m => m.SequenceOrder).ToList();

        // Fetch ALL tests - we'll filter by module in memory
        var moduleIds = courseModules.Select(m => m.Id).ToList();
        var allCourseTests = await httpClient.GetFromJsonAsync<List<Models.Test>>($"api/test") ?? [];
        var tests = allCourseTests.Where(t => moduleIds.Contains(t.ModuleId)).ToList();

        // Fetch all test attempts for this student
        var allAttempts = await httpClient.GetFromJsonAsync<List<TestAttempt>>($"api/testattempt") ?? [];
        // This keeps only attempts made by this student on tests that belong to this course's
        // modules.
        var testAttempts = allAttempts.Where(a => 
            tests.Any(t => t.Id == a.TestId) && 
            a.StudentId == currentUserId
        ).ToList();

        // Calculate grades per module
        var moduleGrades = new List<ModuleGradeDetail>();
        foreach (var module in courseModules)
        {
          var moduleTests = tests.Where(t => t.ModuleId == module.Id).ToList();
          var moduleAttempts = testAttempts.Where(a => moduleTests.Any(t => t.Id == a.TestId)).ToList();

          decimal moduleScore = 0;
          decimal moduleTotalPossible = 0;

          foreach (var test in moduleTests)
          {
            var testAttemptsForThis = moduleAttempts.Where(a => a.TestId == test.Id).ToList();
            // Only the highest-scored attempt per test counts, and unscored attempts are ignored.
            // A test with no scored attempt adds 0 to the score but still adds its `TotalMarks`.
            // For example, attempts of 6 and 9 on a 10-mark test, plus an unattempted 10-mark
            // test, give 9 of 20, which is 45%.
            var bestAttempt = testAttemptsForThis
              .Where(a => a.Score.HasValue)
              .OrderByDescending(a => a.Score)
              .FirstOrDefault();

            if (bestAttempt != null && bestAttempt.Score.HasValue)
            {
              moduleScore += bestAttempt.Score.Value;
            }
            moduleTotalPossible += test.TotalMarks;
          }

          // A module with no tests, or zero total marks, gets 0% instead of dividing by zero.
          var modulePercentage = moduleTotalPossible > 0
            ? (moduleScore / moduleTotalPossible) * 100
            : 0;

          // `TestsCompleted` counts tests with at least one attempt where `IsCompleted` is set,
          // whether or not that attempt has a score.
          moduleGrades.Add(new ModuleGradeDetail
          {
            Module = module,
            ModuleScore = moduleScore,
            ModuleTotalPossible = moduleTotalPossible,
            ModulePercentage = modulePercentage,
            TestsCompleted = moduleTests.Count(t => moduleAttempts.Any(a => a.TestId == t.Id && a.IsCompleted)),
            TotalTests = moduleTests.Count
          });
        }

        // Calculate overall course grade
        decimal totalScore = moduleGrades.Sum(m => m.ModuleScore);
        // The overall grade is weighted by marks, not an average of module percentages. Modules at
        // 9/20 and 10/10 give 19/30, about 63.3%, not 72.5%.
        decimal totalPossible = moduleGrades.Sum(m => m.ModuleTotalPossible);
        decimal overallPercentage = totalPossible > 0
          ? (totalScore / totalPossible) * 100
          : 0;

        ViewBag.Course = course;
        ViewBag.Enrollment = enrollment;
        ViewBag.ModuleGrades = moduleGrades;
        ViewBag.Tests = tests;
        ViewBag.Attempts = testAttempts;
        ViewBag.TotalScore = totalScore;
        ViewBag.TotalPossible = totalPossible;
        ViewBag.OverallGrade = overallPercentage;
        // This uses the same completion rule as each module, applied across all of the course's
        // tests.
        ViewBag.CompletedTests = tests.Count(t => testAttempts.Any(a => a.TestId == t.Id && a.IsCompleted));
        ViewBag.TotalTests = tests.Count;

        return View(course);
      }
      catch (Exception ex)
      {
        // Any exception, including a failed HTTP call, becomes a TempData message and a redirect
        // to `Grades`, not an error page.
        TempData["Error"] = "Error loading grade details: " + ex.Message;
        return RedirectToAction("Grades");
      }
    }

    public async Task<IActionResult> Profile()
    {
      try
      {
        var userIdString = HttpContext.Session.GetString("UserId");
        if (string.IsNullOrEmpty(userIdString) || !Guid.TryParse(userIdString, out var currentUserId))
        {
          return RedirectToAction("Login", "Account");
        }

        var httpClient = _httpClientService.GetClient();
        var profile = await httpClient.GetFromJsonAsync<UserProfile>($"api/userprofile/{currentUserId}");
        
        // With no stored profile, the student is sent to profile creation with an info notice.
        if (profile == null)
        {
          TempData["Info"] = "Your profile hasn't been created yet. Let's set it up!";
          return RedirectToAction("Create", "UserProfiles");
        }
        
        // The user record is fetched separately and attached so the view can read it through
        // `profile.User`.
        var user = await httpClient.GetFromJsonAsync<User>($"api/user/{currentUserId}");
        profile.User = user;
        
        return View(profile);
      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "Error loading student profile");
        TempData["Error"] = "Error loading profile: " + ex.Message;
        return RedirectToAction("Index");
      }
    }

    /// <summary>
    /// This sets an info notice and redirects to `Profile` without changing anything.
    /// </summary>
    public IActionResult ChangePassword()
    {
      TempData["Info"] = "Change password feature is coming soon!";
      return RedirectToAction("Profile");
    }

    public IActionResult AccountSettings()
    {
      TempData["Info"] = "Account settings feature is coming soon!";
      return RedirectToAction("Profile");
    }
  }
}
