/*
 * Enforces role access for a controller or an action from the session's UserRole, checked in
 * OnActionExecuting before the action runs. Several instances may be stacked, and each must pass.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Web.Filters
{
    /// <summary>
    /// Sends a session whose UserRole is not among the given roles to Account/AccessDenied.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class AuthorizeRolesAttribute : ActionFilterAttribute
    {
        private readonly string[] _roles;

        public AuthorizeRolesAttribute(params string[] roles)
        {
            _roles = roles;
        }

        public override void OnActionExecuting(ActionExecutingContext context)
        {
            var role = context.HttpContext.Session.GetString("UserRole");
            // Matching is exact and case-sensitive. A missing role, or an attribute given no
            // roles, always redirects, and setting Result stops the action from running.
            if (role == null || !_roles.Contains(role))
            {
                context.Result = new RedirectToActionResult("AccessDenied", "Account", null);
            }
        }
    }
}
