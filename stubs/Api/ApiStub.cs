// Stand-in for the backend REST API that the web app talks to (not the real backend): in-memory, loaded from seed.json.
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace Stubs.Api
{
    public static class ApiStub
    {
        public static void Main(string[] args) => Build(args).Run();

        // Builds the app with a fresh copy of the seed; listens on http://localhost:5080 unless
        // args or configuration give --urls.
        public static WebApplication Build(string[] args, string? seedPath = null)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ApplicationName = typeof(ApiStub).Assembly.GetName().Name,
                ContentRootPath = AppContext.BaseDirectory,
            });
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls("http://localhost:5080");
            }
            var store = new Store(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(store);

            var app = builder.Build();
            app.Use(async (context, next) =>
            {
                var path = context.Request.Path;
                var open = path.StartsWithSegments("/api/auth", out var rest) && rest.HasValue;
                var header = context.Request.Headers.Authorization.ToString();
                var signedIn = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && store.IsIssued(header[7..].Trim());
                if (path.StartsWithSegments("/api") && !open && !signedIn)
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                await next();
            });
            MapAuth(app.MapGroup("/api/auth"), store);
            MapSpecial(app.MapGroup("/api"), store);
            MapGeneric(app.MapGroup("/api"), store);
            ChatCompletions.Map(app);
            return app;
        }

        // The address the started app listens on (the real port when started on port 0).
        public static string Url(WebApplication app) =>
            app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();

        private static void MapGeneric(RouteGroupBuilder api, Store store)
        {
            api.MapGet("/{entity}", (string entity) => Results.Json(store.All(entity)));

            // A record that isn't there answers JSON null, which the callers' null checks read.
            api.MapGet("/{entity}/{id:guid}", (string entity, Guid id) => OneOrNull(store.First(entity, ById(entity, id))));

            api.MapPost("/{entity}", async (string entity, HttpRequest request) =>
            {
                if (await Body(request) is not JsonObject record)
                {
                    return Results.BadRequest();
                }
                if (!Guid.TryParse(Json.Str(record, "id"), out var id) || id == Guid.Empty)
                {
                    id = Guid.NewGuid();
                    Json.Set(record, "id", id.ToString());
                }
                var createdAt = Json.Str(record, "createdAt");
                if (string.IsNullOrEmpty(createdAt) || createdAt.StartsWith("0001-01-01"))
                {
                    Json.Set(record, "createdAt", DateTime.UtcNow.ToString("o"));
                }
                return Results.Created($"/api/{entity.ToLowerInvariant()}/{id}", store.Add(entity, record));
            });

            api.MapPut("/{entity}/{id:guid}", async (string entity, Guid id, HttpRequest request) =>
            {
                if (await Body(request) is not JsonObject record)
                {
                    return Results.BadRequest();
                }
                var saved = store.Replace(entity, ById(entity, id), record);
                return saved == null ? Results.NotFound() : Results.Json(saved);
            });

            api.MapDelete("/{entity}/{id:guid}", (string entity, Guid id) =>
                store.Remove(entity, ById(entity, id)) ? Results.NoContent() : Results.NotFound());
        }

        private static void MapSpecial(RouteGroupBuilder api, Store store)
        {
            api.MapGet("/question/QuestionsByTestId/{testId}", (string testId) =>
                Results.Json(store.Where("question", q => Json.Is(q, "testId", testId)).OrderBy(q => Json.Num(q, "sequenceOrder")).ToList()));

            api.MapGet("/question/getbyid/{id}", (string id) =>
                OneOrNull(store.First("question", q => Json.Is(q, "id", id))));

            api.MapGet("/answer/question/{questionId}", (string questionId) =>
                Results.Json(store.Where("answer", a => Json.Is(a, "questionId", questionId)).OrderBy(a => Json.Num(a, "displayOrder")).ToList()));

            api.MapGet("/testattempt/GetByStudentId/{studentId}", (string studentId) =>
                Results.Json(store.Where("testattempt", t => Json.Is(t, "studentId", studentId))));

            api.MapGet("/studentgroup/active", () =>
                Results.Json(store.Where("studentgroup", g => Json.IsTrue(g, "isActive"))));

            api.MapGet("/studentgroup/{id}/members/count", (string id) =>
                Results.Json(store.Where("studentgroupmember", m => Json.Is(m, "studentGroupId", id) && Json.IsTrue(m, "isActive")).Count));

            api.MapGet("/studentgroupmember/group/{id}", (string id) =>
                Results.Json(store.Where("studentgroupmember", m => Json.Is(m, "studentGroupId", id))));

            api.MapGet("/studentgroupmember/group/{id}/active", (string id) =>
                Results.Json(store.Where("studentgroupmember", m => Json.Is(m, "studentGroupId", id) && Json.IsTrue(m, "isActive"))));

            api.MapGet("/instructorchatmessage/student/{studentId}", (string studentId) =>
                Results.Json(store.Where("instructorchatmessage", m => Json.Is(m, "studentId", studentId)).OrderBy(m => Json.Date(m, "createdAt")).ToList()));

            api.MapGet("/instructorchatmessage/conversation/{instructorUserId}/{studentId}/{courseId}", (string instructorUserId, string studentId, string courseId) =>
                Results.Json(store.Where("instructorchatmessage", Conversation(instructorUserId, studentId, courseId)).OrderBy(m => Json.Date(m, "createdAt")).ToList()));

            api.MapPut("/instructorchatmessage/markread-conversation", (string? instructorUserId, string? studentId, string? courseId, string? readerRole) =>
            {
                var flag = readerRole?.ToLowerInvariant() switch
                {
                    "student" => "isReadByStudent",
                    "instructor" => "isReadByInstructor",
                    _ => null,
                };
                if (flag == null)
                {
                    return Results.BadRequest();
                }
                store.Update("instructorchatmessage", Conversation(instructorUserId, studentId, courseId), m => Json.Set(m, flag, true));
                return Results.Ok();
            });

            api.MapPost("/groupannouncement/groups", async (HttpRequest request) =>
            {
                if (await Body(request) is not JsonArray ids)
                {
                    return Results.BadRequest();
                }
                var groupIds = ids.Select(i => i?.ToString()).ToList();
                return Results.Json(store.Where("groupannouncement", a => groupIds.Any(g => Json.Is(a, "studentGroupId", g)))
                    .OrderByDescending(a => Json.Date(a, "createdAt")).ToList());
            });

            api.MapPost("/calendarevent/student", async (HttpRequest request) =>
            {
                if (await Body(request) is not JsonObject body)
                {
                    return Results.BadRequest();
                }
                var studentId = Json.Str(body, "studentId");
                var groupIds = (Json.Get(body, "studentGroupIds") as JsonArray)?.Select(i => i?.ToString()).ToList() ?? new List<string?>();
                return Results.Json(store.Where("calendarevent", e => Json.Is(e, "createdByUserId", studentId) || groupIds.Any(g => Json.Is(e, "studentGroupId", g)))
                    .OrderBy(e => Json.Date(e, "startDate")).ToList());
            });
        }

        private static void MapAuth(RouteGroupBuilder auth, Store store)
        {
            auth.MapPost("/login", async (HttpRequest request) =>
            {
                var body = await Body(request) as JsonObject;
                var userName = body == null ? null : Json.Str(body, "username");
                var password = body == null ? null : Json.Str(body, "password");
                var user = store.First("user", u => userName != null && password != null && Json.Str(u, "userName") == userName && Json.Str(u, "password") == password);
                if (user == null)
                {
                    return Results.Unauthorized();
                }
                return Results.Json(new
                {
                    token = store.IssueToken(),
                    role = RoleName(store, user),
                    userId = Id(user, "id"),
                    clientInformationId = Id(user, "clientInformationId"),
                    username = Json.Str(user, "userName"),
                    email = Json.Str(user, "email"),
                    isEmailVerified = Json.IsTrue(user, "isEmailVerified"),
                    twoFactorEnabled = Json.IsTrue(user, "twoFactorEnabled"),
                });
            });

            auth.MapPost("/token-login", async (HttpRequest request) =>
            {
                var token = await Body(request) is JsonObject body ? Json.Str(body, "token") : null;
                var now = DateTime.UtcNow;
                var used = store.Update("onetimelogintoken",
                    t => token != null && Json.Str(t, "token") == token && !Json.IsTrue(t, "isUsed") && Json.Date(t, "expiresAt") > now,
                    t => Json.Set(t, "isUsed", true), firstOnly: true).FirstOrDefault();
                var user = used == null ? null : store.First("user", u => Json.Is(u, "id", Json.Str(used, "userId")));
                if (used == null || user == null)
                {
                    return Results.Unauthorized();
                }
                return Results.Json(new
                {
                    token = store.IssueToken(),
                    role = RoleName(store, user),
                    userId = Id(user, "id"),
                    clientInformationId = Id(user, "clientInformationId"),
                    username = Json.Str(user, "userName"),
                    email = Json.Str(user, "email"),
                    targetPath = Json.Str(used, "targetPath"),
                });
            });
        }

        private static IResult OneOrNull(JsonObject? record) =>
            record != null ? Results.Json(record) : Results.Content("null", "application/json");

        private static bool IsProfile(string entity) => string.Equals(entity, "userprofile", StringComparison.OrdinalIgnoreCase);

        // By id; user profiles also by their userId (callers pass user ids).
        private static Func<JsonObject, bool> ById(string entity, Guid id) =>
            r => Json.Is(r, "id", id.ToString()) || (IsProfile(entity) && Json.Is(r, "userId", id.ToString()));

        private static Func<JsonObject, bool> Conversation(string? instructorUserId, string? studentId, string? courseId) =>
            m => Json.Is(m, "instructorUserId", instructorUserId) && Json.Is(m, "studentId", studentId) && Json.Is(m, "courseId", courseId);

        private static string RoleName(Store store, JsonObject user) =>
            store.First("role", r => Json.Is(r, "id", Json.Str(user, "roleId"))) is { } role ? Json.Str(role, "name") ?? "" : "";

        private static Guid Id(JsonObject record, string name) => Guid.TryParse(Json.Str(record, name), out var id) ? id : Guid.Empty;

        private static async Task<JsonNode?> Body(HttpRequest request)
        {
            try
            {
                return await JsonNode.ParseAsync(request.Body);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
