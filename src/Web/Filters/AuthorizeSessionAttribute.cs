using System.Security.Claims;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Web.Filters
{
    /// <summary>
    /// Sends a request without a JWTToken in the session to Account/Login with a returnUrl;
    /// otherwise sets HttpContext.User from the session's UserId, UserName and UserRole. As an
    /// authorization filter it runs before AuthorizeRoles.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AuthorizeSessionAttribute : Attribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationFilterContext context)
        {
            var session = context.HttpContext.Session;
            if (string.IsNullOrEmpty(session.GetString("JWTToken")))
            {
                var request = context.HttpContext.Request;
                context.Result = new RedirectToActionResult("Login", "Account", new { returnUrl = request.Path + request.QueryString });
                return;
            }

            var claims = new List<Claim>
            {
                new Claim(ClaimTypes.NameIdentifier, session.GetString("UserId") ?? string.Empty),
                new Claim(ClaimTypes.Name, session.GetString("UserName") ?? string.Empty),
                new Claim(ClaimTypes.Role, session.GetString("UserRole") ?? string.Empty)
            };
            context.HttpContext.User = new ClaimsPrincipal(new ClaimsIdentity(claims, "Session"));
        }
    }
}
