/*
 * Serves /details/{framework}/{slug}. It sets the shared framework from the route, loads that
 * framework's items and takes the first item with the slug. It then renders the item inside
 * ContentPage and awaits the repository details for a second render. The item and loaded fields
 * together tell three states apart: still loading, not found, and found.
 */
using Blazor_App.Shared;
using Blazor_App.Shared.Extensions;
using Blazor_App.Shared.Models;
using Blazor_App.Shared.Servers;

using VeldaVan.Blazor.Shared;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace VeldaVan.Blazor.Pages;

/// <summary>
/// One item of a framework, found by its slug: the repository's details, the categories, each of
/// which opens its list, and the URL with a button that copies it.
/// </summary>
[Route("/details/{framework}/{slug}")]
public class DetailsPage : ComponentBase
{
    #region Fields

    /// <summary>
    /// The Copy button passes this id to MainLayout.Current.CopyTextToClipboard, so the span and
    /// the button must share this one value.
    /// </summary>
    private const string UrlElementId = "project-url";
    /// <summary>
    /// Null both before loading and when no slug matches; loaded tells those two cases apart.
    /// </summary>
    private ProjectItem item;
    private bool loaded;

    #endregion Fields

    #region Properties

    [Parameter]
    public string framework { get; set; }

    [Parameter]
    public string slug { get; set; }

    #endregion Properties

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ContentPage>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)(content =>
        {
            content.OpenElement(2, "div");
            content.AddAttribute(3, "class", "item-details");

            // While OnParametersSetAsync is still loading, loaded is false and item is null, so
            // neither branch runs and only the empty div shows.
            if (loaded && item == null)
            {
                content.AddMarkupContent(4, "<p>No such template is listed.</p>");
            }
            else if (item != null)
            {
                // Null until the details arrive or after a failed request. The heading then falls
                // back to the slug, and the description and stars are left out.
                var repository = item.Repository;

                content.OpenElement(5, "h3");
                content.AddContent(6, repository?.Name ?? item.Slug);
                content.CloseElement();

                if (repository != null)
                {
                    content.OpenElement(7, "p");
                    content.AddContent(8, repository.Description);
                    content.CloseElement();

                    content.OpenElement(9, "p");
                    content.AddAttribute(10, "class", "stars");
                    content.AddContent(11, "★ " + repository.StargazersCount);
                    content.CloseElement();
                }

                content.OpenElement(12, "ul");
                content.AddAttribute(13, "class", "categories");
                // Each link calls NavigateToCategory with its own loop variable. An item with no
                // categories renders an empty list.
                foreach (var category in item.Categories)
                {
                    content.OpenElement(14, "li");
                    content.OpenElement(15, "a");
                    content.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.NavigateToCategory(category)));
                    content.AddContent(17, category.ToString());
                    content.CloseElement();
                    content.CloseElement();
                }
                content.CloseElement();

                content.OpenElement(18, "span");
                content.AddAttribute(19, "id", UrlElementId);
                content.AddContent(20, item.ProjectUrl);
                content.CloseElement();

                content.OpenElement(21, "button");
                content.AddAttribute(22, "class", "btn btn-default");
                content.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.CopyTextToClipboard(UrlElementId)));
                content.AddContent(24, "Copy");
                content.CloseElement();
            }

            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    protected override async Task OnParametersSetAsync()
    {
        // Text that names no framework keeps the current selection, so /details/abc/x looks in
        // whichever framework was selected before. Setting this shared value also changes the site
        // colours.
        SiteInfo.FrameWork = framework.ConvertFramework();
        // The list is cached per framework, so returning to the same framework reuses it. notify
        // defaults to true, so ItemsLoaded is raised.
        var items = await DataServiceProvider.GetItemsAsync();
        // The match is exact and case-sensitive. When several items share a slug, the first in the
        // data file wins.
        item = items.FirstOrDefault(p => p.Slug == slug);
        // Set only after the search, so the not-found message appears only once the list is known
        // to lack the slug.
        loaded = true;

        if (item != null)
        {
            // Shows the item at once and again when its repository's details arrive.
            StateHasChanged();
            // GetRepository hands back the same task on every call, so a later visit awaits the
            // finished request instead of starting a new one. On failure Repository stays null and
            // the slug stays as the heading.
            await item.GetRepository();
        }
    }
}
