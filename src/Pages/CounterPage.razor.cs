/*
 * Serves /counter/{number} with a private count that the route sets and the button raises,
 * rendered inside ContentPage.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace VeldaVan.Blazor.Pages;

/// <summary>
/// A count that starts at the route's number; the button adds one.
/// </summary>
[Route("/counter/{StartCount:int}")]
public class CounterPage : ComponentBase
{
    /// <summary>
    /// Kept apart from StartCount so that clicks never write to the route parameter.
    /// </summary>
    private int count;

    /// <summary>
    /// The :int constraint means /counter/abc matches no route and shows App's NotFound content,
    /// while /counter/5 sets this to 5.
    /// </summary>
    [Parameter]
    public int StartCount { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ContentPage>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)(content =>
        {
            content.OpenElement(2, "p");
            content.AddContent(3, "Count: " + count);
            content.CloseElement();

            content.OpenElement(4, "button");
            content.AddAttribute(5, "class", "btn btn-default");
            content.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => count++));
            content.AddContent(7, "Add one");
            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs on each parameter set. Moving from /counter/5 to /counter/9 resets count to 9 and drops
    /// every click made so far.
    /// </summary>
    protected override void OnParametersSet()
    {
        count = StartCount;
    }
}
