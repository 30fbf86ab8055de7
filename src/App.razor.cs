/*
 * Builds the Router as the root of the render tree. A matched route renders its page through
 * RouteView with MainLayout as the default layout. An unmatched address renders a fixed message
 * inside the same layout through LayoutView.
 */
using VeldaVan.Blazor.Shared;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace VeldaVan.Blazor;

/// <summary>
/// The root component: routes to the pages, all inside MainLayout.
/// </summary>
public class App : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Router>(0);
        // Pages are found by scanning this assembly for Route attributes, which is how /about,
        // /counter/{StartCount:int} and the other page routes are registered.
        builder.AddAttribute(1, "AppAssembly", typeof(App).Assembly);
        builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => found =>
        {
            found.OpenComponent<RouteView>(3);
            found.AddAttribute(4, "RouteData", routeData);
            found.AddAttribute(5, "DefaultLayout", typeof(MainLayout));
            found.CloseComponent();
        }));
        builder.AddAttribute(6, "NotFound", (RenderFragment)(notFound =>
        {
            notFound.OpenComponent<LayoutView>(7);
            notFound.AddAttribute(8, "Layout", typeof(MainLayout));
            notFound.AddAttribute(9, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(10, "<p>Sorry, there's nothing at this address.</p>")));
            notFound.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
