/*
 * Builds the top navigation list: a Frameworks drop-down with one entry per FrameWork member, a
 * Categories drop-down that holds SideCategoriesMenu, and Shuffle, Search and Submit links. Each
 * action goes through a static current instance, MainLayout.Current or HomeView.Current, and not
 * through hrefs or injected services.
 */
using Blazor_App.Shared.Enums;

using VeldaVan.Blazor.Shared;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace VeldaVan.Blazor.Main;

/// <summary>
/// The top menu. The Frameworks and Categories links each open a .hiddenMenu drop-down while
/// hovered; the other links act at once.
/// </summary>
public class TopMenuHeader : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "ul");
        builder.AddAttribute(1, "class", "nav navbar-nav");

        builder.OpenElement(2, "li");
        builder.AddMarkupContent(3, "<a>Frameworks</a>");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "hiddenMenu");
        builder.OpenElement(6, "ul");
        builder.AddAttribute(7, "class", "nav nav-pills nav-stacked nav-small");
        // Enum.GetValues yields the members in value order, Xamarin then Flutter, so a new
        // FrameWork member gets an entry here without any change. Sequence numbers 8 to 11 repeat
        // on each pass, which the diff accepts for elements built in a loop.
        foreach (var frameWork in Enum.GetValues<FrameWork>())
        {
            builder.OpenElement(8, "li");
            builder.OpenElement(9, "a");
            // C# scopes the foreach variable to each iteration, so each lambda captures its own
            // member rather than the last one.
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.SelectFrameWork(frameWork)));
            builder.AddContent(11, frameWork.ToString());
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(12, "li");
        builder.AddMarkupContent(13, "<a>Categories</a>");
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "hiddenMenu");
        // SideCategoriesMenu gets no parameters, so whatever it lists comes from its own code.
        builder.OpenComponent<SideCategoriesMenu>(16);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        // Shuffle calls HomeView.Current with ?., so the click does nothing while no HomeView
        // instance is set. The Search and Submit links below call MainLayout.Current with no such
        // check.
        builder.OpenElement(17, "li");
        builder.OpenElement(18, "a");
        // Reloads and reorders the home list, back on page one.
        builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => HomeView.Current?.RenderItems(true)));
        builder.AddContent(20, "Shuffle");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(21, "li");
        builder.OpenElement(22, "a");
        builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.NavigateToSearch()));
        builder.AddContent(24, "Search");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(25, "li");
        builder.OpenElement(26, "a");
        builder.AddAttribute(27, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.NavigateToSubmitForm()));
        builder.AddContent(28, "Submit");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    }
}
