/*
 * Serves /privacy by handing fixed markup to ContentPage as its Content fragment.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace VeldaVan.Blazor.Pages;

[Route("/privacy")]
public class PrivacyPage : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ContentPage>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)(content =>
        {
            // AddMarkupContent inserts this string as raw HTML, not as escaped text.
            content.AddMarkupContent(2, "<h3>Privacy</h3><p>This site keeps nothing about its visitors. A submission sends the repository URL and categories you enter, and nothing else.</p>");
        }));
        builder.CloseComponent();
    }
}
