/*
 * Renders a footer list of two anchors that have no href. Every click goes through the static
 * MainLayout.Current: NavigateToAbout for the first link and ShowPrivacy for the second. The
 * router's own link handling plays no part.
 */
using VeldaVan.Blazor.Shared;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace VeldaVan.Blazor.Main;

/// <summary>
/// The footer, with the ways to the About and Privacy pages.
/// </summary>
public class FooterView : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "footer");
        builder.AddAttribute(1, "class", "footer");
        builder.OpenElement(2, "ul");
        builder.AddAttribute(3, "class", "nav");

        builder.OpenElement(4, "li");
        builder.OpenElement(5, "a");
        // With no href the anchor does nothing by itself, and all of the click's effect comes from
        // this handler.
        builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.NavigateToAbout()));
        builder.AddContent(7, "About");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(8, "li");
        builder.OpenElement(9, "a");
        // Privacy calls ShowPrivacy and not a Navigate method, unlike About. PrivacyPage can still
        // be reached directly at /privacy.
        builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.ShowPrivacy()));
        builder.AddContent(11, "Privacy");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }
}
