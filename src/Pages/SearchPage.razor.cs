/*
 * Loads the selected framework's items once, then filters them on each render by the box's text
 * and shows each match as an ItemView card. A match is a trimmed, case-insensitive substring test
 * over the slug, the URL and the repository name. Blank text shows no cards at all.
 */
using Blazor_App.Shared.Extensions;
using Blazor_App.Shared.Models;
using Blazor_App.Shared.Servers;

using VeldaVan.Blazor.Items;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace VeldaVan.Blazor.Pages;

/// <summary>
/// A search box and the cards of the selected framework's items whose slug, URL or repository name
/// holds the text, ignoring case.
/// </summary>
[Route("/search/")]
public class SearchPage : ComponentBase
{
    #region Fields

    private string text;
    /// <summary>
    /// Starts empty so that renders before the load finishes still have a list to filter.
    /// </summary>
    private List<ProjectItem> items = new();

    #endregion Fields

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ContentPage>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)(content =>
        {
            content.OpenElement(2, "input");
            content.AddAttribute(3, "type", "search");
            content.AddAttribute(4, "class", "form-control");
            content.AddAttribute(5, "placeholder", "Search");
            content.AddAttribute(6, "value", text);
            // oninput writes text on every keystroke, and the event re-renders the page, which
            // runs Matches again.
            content.AddAttribute(7, "oninput", EventCallback.Factory.CreateBinder(this, value => text = value, text));
            content.CloseElement();

            content.OpenElement(8, "div");
            content.AddAttribute(9, "class", "row");
            // Repository?.Name takes part only after a card's details have arrived, so until then
            // a search by repository name misses that item.
            foreach (var item in Matches())
            {
                content.OpenComponent<ItemView>(10);
                content.AddAttribute(11, "ProjectRepo", item);
                content.CloseComponent();
            }
            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        // Runs once per component instance, so items keeps the list of the framework selected at
        // that moment.
        items = await DataServiceProvider.GetItemsAsync();
    }

    private IEnumerable<ProjectItem> Matches()
    {
        // Null, empty or whitespace-only text gives no results rather than every item.
        if (!text.IsValidString())
        {
            return Enumerable.Empty<ProjectItem>();
        }

        var wanted = text.Trim();
        // A null field, such as a Repository that has not arrived yet, gives false through ==
        // true. For example, wanted "flu" matches a slug "Flutter-Shop".
        bool Holds(string value) => value?.Contains(wanted, StringComparison.OrdinalIgnoreCase) == true;
        return items.Where(p => Holds(p.Slug) || Holds(p.ProjectUrl) || Holds(p.Repository?.Name));
    }
}
