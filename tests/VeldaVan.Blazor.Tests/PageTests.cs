/*
 * Walks from the home page into a card's details, the search page, the footer's About and Privacy
 * pages and the count page, checking what each one shows and where its links lead.
 */
using Bunit;

using VeldaVan.Blazor.Shared;

namespace VeldaVan.Blazor.Tests;

public class PageTests : SiteContext
{
    [Fact]
    public void ACardsDetailsShowTheRepositoryCopyItsUrlAndOpenItsCategory()
    {
        var app = Open("/");

        // The second card on page one is tidy-ledger, and its details route carries the framework
        // and the slug.
        app.FindAll(".item-card .details")[1].Click();

        Assert.EndsWith("details/Xamarin/tidy-ledger", Navigation.Uri);
        app.WaitForAssertion(() => Assert.Equal("tidy-ledger app", app.Find(".item-details h3").TextContent));
        Assert.Contains("About tidy-ledger", app.Find(".item-details").TextContent);
        Assert.Equal(Repo("lumen-works/tidy-ledger"), app.Find("#project-url").TextContent);

        // The copy button passes the id of the element holding the URL, project-url, to the
        // copyClipboard call.
        app.Find(".item-details button").Click();
        Assert.Equal("project-url", JSInterop.VerifyInvoke("copyClipboard").Arguments[0]);

        app.Find(".item-details .categories a").Click();
        Assert.EndsWith("category/Xamarin/Finance", Navigation.Uri);
        app.WaitForAssertion(() => Assert.Equal(new[] { Repo("lumen-works/tidy-ledger"), Repo("pontoon-labs/invoice-desk"), Repo("saltmarsh/coin-watch") }, CardUrls(app)));
    }

    [Fact]
    public void AnUnknownSlugSaysNoSuchTemplateIsListed()
    {
        // No cards appear on this page, so Open waits for the message paragraph instead.
        var app = Open("/details/Xamarin/nothing-here", ".item-details p");

        Assert.Equal("No such template is listed.", app.Find(".item-details p").TextContent);
    }

    [Fact]
    public void SearchShowsTheMatchingCardsOnly()
    {
        var app = Open("/");
        app.FindAll(".navbar-nav a").Single(a => a.TextContent == "Search").Click();

        // "LEDG" matches tidy-ledger even though the case differs.
        app.WaitForElement("input[type=search]").Input("LEDG");
        Assert.Equal(new[] { Repo("lumen-works/tidy-ledger") }, CardUrls(app));

        app.Find("input[type=search]").Input("zzz");
        Assert.Empty(app.FindAll(".item-card"));
    }

    [Fact]
    public void FooterOpensAboutAndPrivacy()
    {
        var app = Open("/");

        app.FindAll("footer a").Single(a => a.TextContent == "About").Click();
        app.WaitForAssertion(() => Assert.Equal("About", app.Find("article h3").TextContent));

        app.FindAll("footer a").Single(a => a.TextContent == "Privacy").Click();
        app.WaitForAssertion(() => Assert.Equal("Privacy", app.Find("article h3").TextContent));
    }

    [Fact]
    public async Task CountStartsAtTheRoutesNumberAndAddsOne()
    {
        var app = Open("/");

        // NavigateToCount runs on the renderer's dispatcher through InvokeAsync; the route it
        // opens starts the count at 2000, and each click adds one.
        await app.InvokeAsync(() => MainLayout.Current.NavigateToCount());
        app.WaitForAssertion(() => Assert.Equal("Count: 2000", app.Find("article p").TextContent));

        app.Find("article button").Click();
        Assert.Equal("Count: 2001", app.Find("article p").TextContent);
    }
}
