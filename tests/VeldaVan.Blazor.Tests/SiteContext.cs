using System.Net;
using System.Reflection;

using Blazor_App.Shared;
using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Servers;

using Blazored.Modal;

using Bunit;

using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VeldaVan.Blazor.Tests;

/// <summary>
/// Renders the site from its root component, as Program starts it, with the static services'
/// state cleared and their clients answered by <see cref="FakeSite"/>.
/// </summary>
public abstract class SiteContext : BunitContext
{
    protected readonly FakeSite Site = new();

    protected SiteContext()
    {
        foreach (var name in new[] { "ItemsLoaded", "_loading" })
        {
            typeof(DataServiceProvider).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        typeof(DataServiceProvider).GetProperty(nameof(DataServiceProvider.ItemHasLoaded)).SetValue(null, false);
        typeof(CookUpServices).GetField("EventChanged", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        SiteInfo.FrameWork = FrameWork.Xamarin;

        DataServiceProvider.Http = new HttpClient(Site) { BaseAddress = new Uri("http://localhost/") };
        DataServiceProvider.RepositoryApi = new HttpClient(Site) { BaseAddress = new Uri("http://localhost/github/") };
        CookUpServices.Http = new HttpClient(Site) { BaseAddress = new Uri("http://localhost/") };

        Services.AddBlazoredModal();
        JSInterop.Mode = JSRuntimeMode.Loose;
    }

    protected NavigationManager Navigation => Services.GetRequiredService<NavigationManager>();

    /// <summary>
    /// Opens the site at the address, waiting until the page is built.
    /// </summary>
    protected IRenderedComponent<App> Open(string address, string readySelector = ".item-card")
    {
        Navigation.NavigateTo(address);
        var app = Render<App>();
        app.WaitForElement(readySelector);
        return app;
    }

    /// <summary>
    /// The repository links of the cards shown, in order.
    /// </summary>
    protected static List<string> CardUrls(IRenderedComponent<App> app) =>
        app.FindAll(".item-card a[target]").Select(a => a.GetAttribute("href")).ToList();

    protected static string Repo(string name) => "https://github.com/" + name;
}

/// <summary>
/// Answers the site's data files from src/wwwroot/data, the repository API (every repository but
/// those of the owner "nobody"), and the submission service with SubmissionStatus.
/// </summary>
public class FakeSite : HttpMessageHandler
{
    public HttpStatusCode SubmissionStatus { get; set; } = HttpStatusCode.OK;

    public bool Unreachable { get; set; }

    /// <summary>
    /// How long the data files take to arrive.
    /// </summary>
    public TimeSpan DataDelay { get; set; }

    public List<string> Requests { get; } = new();

    public List<(HttpMethod Method, string Body)> Submissions { get; } = new();

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var path = request.RequestUri.AbsolutePath.TrimStart('/');
        Requests.Add(path);

        if (path.StartsWith("data/"))
        {
            await Task.Delay(DataDelay, cancellationToken);
            return Json(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, path)));
        }
        if (path.StartsWith("github/repos/"))
        {
            var name = path.Split('/').Last();
            return path.StartsWith("github/repos/nobody/")
                ? new HttpResponseMessage(HttpStatusCode.NotFound)
                : Json($$"""{"name":"{{name}} app","description":"About {{name}}","stargazers_count":{{name.Length}}}""");
        }
        if (Unreachable)
        {
            throw new HttpRequestException("No connection could be made.");
        }
        Submissions.Add((request.Method, await request.Content.ReadAsStringAsync(cancellationToken)));
        return new HttpResponseMessage(SubmissionStatus);
    }

    private static HttpResponseMessage Json(string json) =>
        new(HttpStatusCode.OK) { Content = new StringContent(json, System.Text.Encoding.UTF8, "application/json") };
}
