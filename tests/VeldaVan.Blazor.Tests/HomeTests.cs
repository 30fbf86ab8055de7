/*
 * Drives the site through its App root on the home, framework and category routes. It checks the
 * themed layout, the cards and the repository details each card fetches, the pager, the menus,
 * shuffling, and DataServiceProvider's cached item list. Each test starts from the Xamarin
 * framework and the cleared static state that SiteContext sets, with data files and repository
 * answers served by FakeSite.
 */
using System.Text.RegularExpressions;

using Blazor_App.Shared;
using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Models;
using Blazor_App.Shared.Servers;

using Bunit;

using VeldaVan.Blazor.Items;

namespace VeldaVan.Blazor.Tests;

public class HomeTests : SiteContext
{
    [Fact]
    public void StartOpensTheHomePageInsideTheThemedLayout()
    {
        var app = Open("/");

        // SiteContext resets the framework to Xamarin before every test, so this slogan is the one
        // expected.
        Assert.Equal("Xamarin App Templates", app.Find(".site-slogan").TextContent.Trim());
        Assert.Contains("#3178c6", app.Find("style").TextContent);
        Assert.NotEmpty(app.FindAll(".navbar-nav a"));
        Assert.NotNull(app.Find("footer"));
        // Each style rule that opens with background-color followed by color must use two
        // different values, so no text is drawn in its own background colour.
        foreach (var rule in app.FindAll("style").SelectMany(s => Regex.Matches(s.TextContent, @"\{\s*background-color: ([^;]+);\s*color: ([^;]+);")))
        {
            Assert.NotEqual(rule.Groups[1].Value, rule.Groups[2].Value);
        }

        // JSInterop runs in loose mode, so the scroll call needs no setup and is only recorded.
        app.Find(".scrollToTop").Click();
        JSInterop.VerifyInvoke("OnScrollEvent");
    }

    [Fact]
    public void HomeShowsFifteenCardsEachWithItsRepositoryRequestedOnce()
    {
        var app = Open("/");

        // Xamarin's data holds 18 items: 15 on page one and 3 on page two.
        Assert.Equal(15, app.FindAll(".item-card").Count);
        // Repository details arrive after the first render, hence the wait. FakeSite names a
        // repository "{name} app" and gives it stars equal to the name's length:
        // "shopfront-mobile" has 16 characters, which gives "★ 16".
        app.WaitForAssertion(() => Assert.Equal("shopfront-mobile app", app.Find(".item-card h4").TextContent));
        Assert.Contains("About shopfront-mobile", app.Find(".item-card").TextContent);
        Assert.Contains("★ 16", app.Find(".item-card").TextContent);
        // One request per card and none repeated, so rerenders do not fetch again.
        Assert.Equal(15, Site.Requests.Count(r => r.StartsWith("github/")));
        Assert.Equal(15, Site.Requests.Where(r => r.StartsWith("github/")).Distinct().Count());
    }

    [Fact]
    public void ACardWhoseRepositoryIsNotHeldStaysOnItsSlugAndLink()
    {
        // FakeSite answers 404 for any repository of the owner "nobody".
        var item = new ProjectItem { ProjectUrl = Repo("nobody/lost-app"), Slug = "lost-app" };

        var card = Render<ItemView>(parameters => parameters.Add(p => p.ProjectRepo, item));

        // The wait is on the request itself, because the card's look does not change when the
        // answer fails.
        card.WaitForAssertion(() => Assert.Contains("github/repos/nobody/lost-app", Site.Requests));
        Assert.Equal("lost-app", card.Find("h4").TextContent);
        Assert.Equal(Repo("nobody/lost-app"), card.Find("a[target]").GetAttribute("href"));
        Assert.Null(card.Find(".item-card").QuerySelector(".stars"));
    }

    [Fact]
    public void PagerMovesThroughThePagesAndWrapsAtBothEnds()
    {
        var app = Open("/");
        var firstPage = CardUrls(app);

        // Next from page one shows page two's 3 cards; next again wraps back to page one.
        app.Find(".PagedList-skipToNext").Click();
        Assert.Equal(3, app.FindAll(".item-card").Count);
        app.Find(".PagedList-skipToNext").Click();
        Assert.Equal(firstPage, CardUrls(app));

        // Previous from page one wraps to the last page, and a second previous returns to page
        // one.
        app.Find(".PagedList-skipToPrevious").Click();
        Assert.Equal(3, app.FindAll(".item-card").Count);
        app.Find(".PagedList-skipToPrevious").Click();
        Assert.Equal(firstPage, CardUrls(app));
    }

    [Fact]
    public void OnePageOfItemsHasNoPager()
    {
        var app = Open("/framework/Flutter/");

        app.WaitForAssertion(() => Assert.Equal(6, app.FindAll(".item-card").Count));
        Assert.Empty(app.FindAll(".pager"));
    }

    [Fact]
    public void PickingAFrameworkInTheMenuChangesColoursSloganAndItems()
    {
        var app = Open("/");

        app.FindAll(".hiddenMenu a").Single(a => a.TextContent == "Flutter").Click();

        app.WaitForAssertion(() => Assert.Equal(6, app.FindAll(".item-card").Count));
        Assert.EndsWith("framework/Flutter", Navigation.Uri);
        Assert.Equal("Flutter App Templates", app.Find(".site-slogan").TextContent.Trim());
        Assert.Contains("#0a84c1", app.Find("style").TextContent);
    }

    [Fact]
    public void AFrameworkRouteChangesColoursSloganAndItemsAndOneThatNamesNoneKeepsThem()
    {
        var app = Open("/framework/Flutter/");

        app.WaitForAssertion(() => Assert.Equal("Flutter App Templates", app.Find(".site-slogan").TextContent.Trim()));
        Assert.Contains("#f2fbff", app.Find(".page-wrapper").GetAttribute("style"));
        Assert.Equal(6, app.FindAll(".item-card").Count);

        // A framework name that matches none leaves SiteInfo.FrameWork and the cards as they were.
        Navigation.NavigateTo("/framework/Nonsense/");

        Assert.Equal(FrameWork.Flutter, SiteInfo.FrameWork);
        Assert.Equal(6, app.FindAll(".item-card").Count);
    }

    [Fact]
    public void CategoryRoutesShowOnlyThatCategorysItems()
    {
        var app = Open("/category/Finance/");

        Assert.Equal(new[] { Repo("lumen-works/tidy-ledger"), Repo("pontoon-labs/invoice-desk"), Repo("saltmarsh/coin-watch") }, CardUrls(app));

        // A slow data file lets the route's framework and category reloads finish in either order.
        Site.DataDelay = TimeSpan.FromMilliseconds(100);
        Navigation.NavigateTo("/category/Flutter/Social/");

        app.WaitForAssertion(() => Assert.Equal(new[] { Repo("mirelo-dev/photo-circle"), Repo("pontoon-labs/split-bill") }, CardUrls(app)));
        // Waiting past both delayed loads shows that whichever load finishes last does not replace
        // the Flutter Social list.
        Thread.Sleep(300);
        Assert.Equal(new[] { Repo("mirelo-dev/photo-circle"), Repo("pontoon-labs/split-bill") }, CardUrls(app));
        Assert.Equal("Flutter App Templates", app.Find(".site-slogan").TextContent.Trim());
    }

    [Fact]
    public void ACategoryRouteThatNamesNoCategoryShowsNoCards()
    {
        // Open would wait for a card that never comes, so the test navigates and renders itself
        // and waits on ItemHasLoaded instead.
        Navigation.NavigateTo("/category/Nonsense/");
        var app = Render<App>();

        app.WaitForAssertion(() => Assert.True(DataServiceProvider.ItemHasLoaded));
        Assert.Empty(app.FindAll(".item-card"));
        Assert.Equal("Xamarin App Templates", app.Find(".site-slogan").TextContent.Trim());
    }

    [Fact]
    public void SideMenuListsEachCategoryOnceSortedAndOpensItsList()
    {
        var app = Open("/");

        // The first span of each side-menu entry holds a category; together they must be the
        // Category enum's names, once each, in sorted order.
        var categories = app.FindAll(".hiddenMenu nav li span:first-child").Select(s => s.TextContent).ToList();
        Assert.Equal(Enum.GetNames<Category>().Order(), categories);

        app.FindAll(".hiddenMenu nav li").Single(li => li.QuerySelector("span").TextContent == "Health").Click();

        Assert.EndsWith("category/Xamarin/Health", Navigation.Uri);
        app.WaitForAssertion(() => Assert.Equal(new[] { Repo("kastanje/pulse-diary"), Repo("pontoon-labs/step-counter") }, CardUrls(app)));
    }

    [Fact]
    public void ShuffleReloadsAndReordersTheItemsBackOnPageOne()
    {
        var app = Open("/");
        var dataOrder = CardUrls(app);
        // Leaving page one lets the check below show that shuffling resets the pager.
        app.Find(".PagedList-skipToNext").Click();

        app.FindAll(".navbar-nav a").Single(a => a.TextContent == "Shuffle").Click();

        app.WaitForAssertion(() => Assert.Equal(15, app.FindAll(".item-card").Count));
        // A next link to /?page=1 marks the pager as back on its first page.
        Assert.Equal("/?page=1", app.Find(".PagedList-skipToNext a").GetAttribute("href"));
        Assert.NotEqual(dataOrder, CardUrls(app));
    }

    [Fact]
    public async Task ItemsStayOneListUntilTheFrameworkChangesAndNotifyOnlyWhenAsked()
    {
        var raised = 0;
        DataServiceProvider.ItemsLoaded += (s, e) => raised++;

        // The first call loads data/Xamarin.json and raises ItemsLoaded; asking again with false
        // returns the same list object without raising the event.
        var xamarin = await DataServiceProvider.GetItemsAsync();
        Assert.Same(xamarin, await DataServiceProvider.GetItemsAsync(false));
        Assert.Equal(1, raised);

        // After a framework change the next call loads a new list of Flutter's 6 items and raises
        // the event again, while Xamarin's file was still fetched only once.
        SiteInfo.FrameWork = FrameWork.Flutter;
        var flutter = await DataServiceProvider.GetItemsAsync();

        Assert.NotSame(xamarin, flutter);
        Assert.Equal(6, flutter.Count);
        Assert.Equal(2, raised);
        Assert.Single(Site.Requests, "data/Xamarin.json");
    }
}
