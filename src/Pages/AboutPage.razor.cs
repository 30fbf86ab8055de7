/*
 * Serves /about by handing a fixed heading and paragraph to ContentPage as its Content fragment.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace VeldaVan.Blazor.Pages;

[Route("/about")]
public class AboutPage : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ContentPage>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)(content =>
        {
            // AddMarkupContent inserts the string as raw HTML, not as escaped text.
            content.AddMarkupContent(2, "<h3>About</h3><p>This site lists open-source app templates for one app framework at a time, by category, and takes submissions of new ones.</p>");
        }));
        builder.CloseComponent();
    }
}
