/*
 * Shows Admin users a page that displays the role, user name and user id kept in their session.
 */
using Microsoft.AspNetCore.Mvc;
using System.Text.Json;
using Web.Filters;

namespace Web.Controllers
{
    [AuthorizeSession]
    [AuthorizeRoles("Admin")]
    public class SecurityTestController : Controller
    {
        public IActionResult Index()
        {
            ViewBag.UserRole = HttpContext.Session.GetString("UserRole");
            ViewBag.UserName = HttpContext.Session.GetString("UserName");
            ViewBag.UserId = HttpContext.Session.GetString("UserId");

            return View();
        }
    }
}
