/*
 * Configures the web app with MVC views, in-memory session, bound and startup-validated API
 * settings, and a named "Api" HttpClient that the scoped services build on.
 */
using Microsoft.Extensions.Options;
using Web.Configuration;
using Web.Services;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllersWithViews();
builder.Services.AddDistributedMemoryCache();
builder.Services.AddSession(options =>
{
    options.Cookie.HttpOnly = true;
    options.Cookie.IsEssential = true;
});
builder.Services.AddHttpContextAccessor();

builder.Services.AddOptions<ApiSettings>()
    .Bind(builder.Configuration.GetSection(ApiSettings.SectionName))
    .ValidateOnStart();
builder.Services.AddSingleton<IValidateOptions<ApiSettings>, ApiSettingsValidator>();
builder.Services.Configure<OpenAIOptions>(builder.Configuration.GetSection("OpenAI"));
builder.Services.Configure<DevelopmentFeaturesOptions>(builder.Configuration.GetSection(DevelopmentFeaturesOptions.SectionName));

builder.Services.AddHttpClient("Api", (services, client) =>
{
    var settings = services.GetRequiredService<IOptions<ApiSettings>>().Value;
    client.BaseAddress = new Uri(settings.BaseUrl);
    // The subscription key header is added only when the settings have one.
    if (settings.HasSubscriptionKey)
    {
        client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", settings.SubscriptionKey);
    }
});

builder.Services.AddScoped<AuthenticatedHttpClientService>();
builder.Services.AddScoped<IActivityLogService, ActivityLogService>();
builder.Services.AddScoped<IUserContextService, UserContextService>();
builder.Services.AddScoped<NotificationHelper>();
builder.Services.AddScoped<IOpenAIService, OpenAIService>();

var app = builder.Build();

app.UseStaticFiles();
app.UseRouting();
// Session is added before the controller routes are mapped, so actions and filters can read UserId
// and UserRole.
app.UseSession();

// With no path the route gives Home/Index, and the id segment is optional.
app.MapControllerRoute(
    name: "default",
    pattern: "{controller=Home}/{action=Index}/{id?}");

app.Run();

public partial class Program { }
