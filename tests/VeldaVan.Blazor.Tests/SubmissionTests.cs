/*
 * Submits templates through the Xamarin submit form. Each test checks the alert shown, the method
 * and body FakeSite records, and how the loaded item list changes, covering a new repository, a
 * listed one, a refusal, an unreachable service and an empty URL. The last test opens and closes
 * the text-viewer dialog.
 */
using System.Net;

using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Servers;

using Bunit;

using VeldaVan.Blazor.Pages.Submit;
using VeldaVan.Blazor.Shared;

namespace VeldaVan.Blazor.Tests;

public class SubmissionTests : SiteContext
{
    /// <summary>
    /// Opens the form, waiting for it rather than for a card, types the URL, ticks the checkbox
    /// under each named category label, and submits.
    /// </summary>
    private IRenderedComponent<App> Submit(string url, params string[] categories)
    {
        var app = Open("/submit-form/Xamarin", ".submit-form");
        app.Find(".submit-form input[type=text]").Change(url);
        foreach (var category in categories)
        {
            app.FindAll(".categories label").Single(l => l.TextContent == category).QuerySelector("input").Change(true);
        }
        app.Find(".submit-form button").Click();
        return app;
    }

    /// <summary>
    /// Alerts come only after the submission is answered, so this waits for one and returns the
    /// latest message.
    /// </summary>
    private string LastAlert(IRenderedComponent<App> app)
    {
        app.WaitForAssertion(() => Assert.NotEmpty(JSInterop.Invocations["alert"]));
        return (string)JSInterop.Invocations["alert"].Last().Arguments[0];
    }

    [Fact]
    public void ANewRepositoryIsListedSentAndAnsweredAsSubmitted()
    {
        // A URL absent from Xamarin's list is sent as a POST.
        var app = Submit(Repo("quillfeather/habit-loop"), "Health");

        Assert.Equal("Summited to Xamarin😊👍✅", LastAlert(app));
        var (method, body) = Assert.Single(Site.Submissions);
        Assert.Equal(HttpMethod.Post, method);
        Assert.Contains("\"Health\"", body);
        Assert.False(SubmitPage.isUpdate);

        // The new item turns up on page two of the home list, so it was added to the loaded items.
        Navigation.NavigateTo("/");
        app.WaitForElement(".item-card");
        app.Find(".PagedList-skipToNext").Click();
        Assert.Contains(Repo("quillfeather/habit-loop"), CardUrls(app));
    }

    [Fact]
    public async Task AListedUrlIsAnUpdateOfThatItemAndItsRefusalIsAnswered()
    {
        // The service refuses with 500.
        Site.SubmissionStatus = HttpStatusCode.InternalServerError;

        // tidy-ledger is already listed, so this is sent as a PUT.
        var app = Submit(Repo("lumen-works/tidy-ledger"), "Education");

        Assert.Equal("Failed to update 😌", LastAlert(app));
        Assert.Equal(HttpMethod.Put, Assert.Single(Site.Submissions).Method);
        Assert.True(SubmitPage.isUpdate);
        var items = await DataServiceProvider.GetItemsAsync(false);
        // Even after the refusal the list stays at 18 items, and tidy-ledger's categories are
        // replaced by Education alone.
        Assert.Equal(18, items.Count);
        Assert.Equal(new[] { Category.Education }, items.Single(p => p.ProjectUrl == Repo("lumen-works/tidy-ledger")).Categories);
    }

    [Fact]
    public async Task ARefusedOrUnsentNewRepositoryIsAnsweredAndTakenOffTheList()
    {
        Site.SubmissionStatus = HttpStatusCode.NotFound;
        var app = Submit(Repo("nobody/unknown-app"));

        Assert.Equal("Failed to submit 😌", LastAlert(app));
        // The refused item is taken off again, bringing the list back to 18.
        app.WaitForAssertion(() => Assert.Equal(18, DataServiceProvider.GetItemsAsync(false).Result.Count));

        // An unknown address puts up a new layout; only the one shown answers.
        Navigation.NavigateTo("/nowhere");
        Navigation.NavigateTo("/submit-form/Xamarin");
        // Unreachable makes FakeSite throw HttpRequestException for the submission.
        Site.Unreachable = true;
        app.Find(".submit-form input[type=text]").Change(Repo("nobody/other-app"));
        app.Find(".submit-form button").Click();

        app.WaitForAssertion(() => Assert.Equal("Failed to submit 😌", LastAlert(app)));
        // Two alerts in all means one per attempt.
        Assert.Equal(2, JSInterop.Invocations["alert"].Count);
        Assert.DoesNotContain(await DataServiceProvider.GetItemsAsync(false), p => p.ProjectUrl == Repo("nobody/other-app"));
    }

    [Fact]
    public void AnEmptyUrlIsRefusedWithAnAlertAndNothingIsSent()
    {
        // A URL of only spaces counts as empty.
        var app = Submit("  ", "Health");

        Assert.Equal("Enter the repository's URL to submit it.", LastAlert(app));
        Assert.Empty(Site.Submissions);
    }

    [Fact]
    public async Task TheTextViewerOpensOnceOverThePageAndCloses()
    {
        var app = Open("/");

        // ShowTextViewer runs on the dispatcher and puts up exactly one dialog, titled Select
        // Books.
        await app.InvokeAsync(() => MainLayout.Current.ShowTextViewer());
        var dialog = Assert.Single(app.FindAll(".blazored-modal"));
        Assert.Equal("Select Books", dialog.QuerySelector("h3").TextContent);

        app.Find(".blazored-modal button").Click();
        Assert.Empty(app.FindAll(".blazored-modal"));

        // CloseDialog on the layout removes the dialog just as the dialog's own button does.
        await app.InvokeAsync(() => MainLayout.Current.ShowTextViewer());
        await app.InvokeAsync(() => MainLayout.Current.CloseDialog());
        Assert.Empty(app.FindAll(".blazored-modal"));
    }
}
