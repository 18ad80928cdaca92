/*
 * Renders the instructor dashboard view, which only a signed-in session whose role is Instructor
 * reaches.
 */
using Microsoft.AspNetCore.Mvc;
using Web.Filters;

namespace Web.Controllers
{
    [AuthorizeSession]
    [AuthorizeRoles("Instructor")]
    public class InstructorDashboardController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }
    }
}
