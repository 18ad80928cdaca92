using Microsoft.AspNetCore.Mvc;
using Web.Services;

namespace Web.Controllers
{
    /// <summary>
    /// Gives controllers the signed-in user's current system.
    /// </summary>
    public abstract class BaseController : Controller
    {
        protected Guid CurrentSystemId => HttpContext.RequestServices.GetRequiredService<IUserContextService>().GetCurrentSystemId();
    }
}
