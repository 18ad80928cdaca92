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
            var sessionUserRole = HttpContext.Session.GetString("UserRole");
            var sessionUserName = HttpContext.Session.GetString("UserName");
            var sessionUserId = HttpContext.Session.GetString("UserId");

            ViewBag.UserRole = sessionUserRole;
            ViewBag.UserName = sessionUserName;
            ViewBag.UserId = sessionUserId;

            return View();
        }
    }
}
