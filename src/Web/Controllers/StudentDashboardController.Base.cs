/*
 * Holds the student dashboard's shared state: the API client service and the logger that every
 * partial part of StudentDashboardController uses. The class-level attributes admit only a
 * signed-in Student-role session to any of its actions.
 */
using Microsoft.AspNetCore.Mvc;
using Web.Filters;
using Web.Services;

namespace Web.Controllers
{
    [AuthorizeSession]
    [AuthorizeRoles("Student")]
    public partial class StudentDashboardController : Controller
    {
        private readonly AuthenticatedHttpClientService _httpClientService;
        private readonly ILogger<StudentDashboardController> _logger;

        public StudentDashboardController(AuthenticatedHttpClientService httpClientService, ILogger<StudentDashboardController> logger)
        {
            _httpClientService = httpClientService;
            _logger = logger;
        }
    }
}
