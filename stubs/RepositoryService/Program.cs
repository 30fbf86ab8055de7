// Stand-in for the two outside servers the site calls, on this machine:
// - the GitHub REST API's GET github/repos/{owner}/{repo}, answered from repositories.json, 404 for
//   a repository the file does not hold;
// - the submission service: POST submissions (a new template) is accepted for a repository the
//   file holds and refused for any other and for a URL already submitted; PUT submissions (an
//   update) is accepted. It keeps what it accepts while it runs.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddCors(options => options.AddDefaultPolicy(policy => policy.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod()));
var app = builder.Build();
app.UseCors();

var repositories = JsonSerializer.Deserialize<List<JsonObject>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "repositories.json")))
    .ToDictionary(r => (string)r["full_name"], StringComparer.OrdinalIgnoreCase);
var submissions = new ConcurrentDictionary<string, Submission>(StringComparer.OrdinalIgnoreCase);

// "https://github.com/owner/repo" gives "owner/repo"; anything else gives null.
string RepositoryName(string url) =>
    Uri.TryCreate(url, UriKind.Absolute, out var uri) ? uri.AbsolutePath.Trim('/') : null;

app.MapGet("/github/repos/{owner}/{repo}", (string owner, string repo) =>
    repositories.TryGetValue($"{owner}/{repo}", out var repository) ? Results.Ok(repository) : Results.NotFound());

app.MapPost("/submissions", (Submission submission) =>
{
    var name = RepositoryName(submission.ProjectUrl);
    if (name is null || !repositories.ContainsKey(name))
    {
        return Results.NotFound();
    }
    return submissions.TryAdd(submission.ProjectUrl, submission) ? Results.Ok() : Results.Conflict();
});

app.MapPut("/submissions", (Submission submission) =>
{
    submissions[submission.ProjectUrl] = submission;
    return Results.Ok();
});

app.Run();

record Submission(string FrameWork, string ProjectUrl, string Slug, List<string> Categories);
