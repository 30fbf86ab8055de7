/*
 * Renders only a Close button inside a text-viewer div. A click calls the static
 * MainLayout.Current, so the dialog needs no parameter or cascade to reach the layout.
 */
using VeldaVan.Blazor.Shared;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace VeldaVan.Blazor.Dialogs;

/// <summary>
/// The body of the dialog that MainLayout.ShowTextViewer opens; Close closes it through the layout.
/// </summary>
public class TextViewerDialog : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "text-viewer");
        builder.OpenElement(2, "button");
        builder.AddAttribute(3, "class", "btn btn-default");
        // The receiver is this component, so Blazor re-renders it once the handler returns.
        builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.CloseDialog(true)));
        builder.AddContent(5, "Close");
        builder.CloseElement();
        builder.CloseElement();
    }
}
