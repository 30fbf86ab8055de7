/*
 * Builds a side menu of the distinct categories found in the items served by DataServiceProvider.
 * OnInitialized subscribes to the ItemsLoaded event and also tries loading at once. RenderItems
 * does nothing until ItemHasLoaded is true; after that it fills Categories and rerenders.
 * BuildRenderTree draws one clickable entry per category in SiteInfo colors, and a click is passed
 * to MainLayout.Current.NavigateToCategory. Dispose detaches the event handler.
 */
using Blazor_App.Shared;
using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Servers;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Blazor_App.Shared.Models;
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using VeldaVan.Blazor.Shared;

namespace VeldaVan.Blazor.Main
{
    public class SideCategoriesMenu : ComponentBase, IDisposable
    {

        [Inject]
        IModalService modal { get; set; }

        [Inject]
        IJSRuntime JS { get; set; }

        [Inject]
        NavigationManager Navigation { get; set; }

        #region Props

        /// <summary>
        /// Starts empty, so the menu renders an empty list until RenderItems replaces it.
        /// </summary>
        public List<Category> Categories = new List<Category>();

        /// <summary>
        /// Holds the exact delegate added to ItemsLoaded so Dispose can remove that same instance.
        /// </summary>
        EventHandler<List<ProjectItem>> itemsLoaded;

        #endregion

        #region Code


        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // <nav style="background-color: @SiteInfo.BackgroundColor;">
            builder.OpenElement(0, "nav");
            builder.AddAttribute(1, "style", "background-color:" + SiteInfo.BackgroundColor + ";");

            // <ul class="nav nav-pills nav-stacked nav-small" style="background-color: @SiteInfo.BackgroundColor;">
            builder.OpenElement(2, "ul");
            builder.AddAttribute(3, "class", "nav nav-pills nav-stacked nav-small");
            builder.AddAttribute(4, "style", "background-color:" + SiteInfo.BackgroundColor + ";");

            // * @foreach (var item in Categories) *
            if (Categories?.Count > 0)
            {
                // Inside the loop the sequence numbers are fixed per source position, as Blazor's
                // diffing expects, and are not counters.
                foreach (var item in Categories)
                {
                    // <li onclick="()=>NavigateToCategory(item)" >
                    builder.OpenElement(5, "li");
                    // Each click handler captures that iteration's own category.
                    builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { NavigateToCategory(item); }));

                    // A style block is written inside every li so that links with the aHover class
                    // turn to SiteInfo.AccentColor on hover.
                    builder.OpenElement(7, "style");
                    builder.AddMarkupContent(8, "\n                        .aHover:hover {\n                            color: ");
                    builder.AddContent(9, SiteInfo.AccentColor);
                    builder.AddMarkupContent(10, ";\n                        }\n                    ");
                    builder.CloseElement();
                    builder.AddMarkupContent(11, "\n                    ");

                    // <a class="aHover" style="font-weight: bold; cursor:pointer; color: @SiteInfo.TextColor;">
                    builder.OpenElement(12, "a");
                    builder.AddAttribute(13, "class", "aHover");
                    builder.AddAttribute(14, "style", "font-weight:bold; cursor:pointer; color:" + SiteInfo.TextColor + ";");

                    // <span style="color: @SiteInfo.TextColor;">
                    builder.OpenElement(15, "span");
                    builder.AddAttribute(16, "style", "color:" + SiteInfo.TextColor + ";");
                    // The category is rendered as text through its string form.
                    builder.AddContent(17, item);
                    builder.CloseElement();

                    // <span style="margin-left: 8px; font-family: FontAwesome">&#xf101;</span>
                    builder.AddMarkupContent(18, "\n                        ");
                    builder.AddMarkupContent(19, "<span style=\"margin-left:8px; font-family:FontAwesome;\">&#xf101;</span>");

                    // </a>
                    builder.CloseElement();

                    // </li>
                    builder.CloseElement();
                }
            }
            // </ul>
            builder.CloseElement();
            // </nav>
            builder.CloseElement();
        }



        protected override void OnInitialized()
        {
            base.OnInitialized();

            // The handler is added on every initialization and removed again in Dispose.
            DataServiceProvider.ItemsLoaded += itemsLoaded = (s, e) =>
            {
                RenderItems();
            };

            // This covers the case where items were already loaded before this component
            // subscribed to ItemsLoaded.
            RenderItems();
        }

        async void RenderItems()
        {
            // If the data is not ready, the later ItemsLoaded event calls this method again.
            if (!DataServiceProvider.ItemHasLoaded)
                return;

            var list = await DataServiceProvider.GetItemsAsync(false);

            if (list?.Count > 0)
            {
                // Flattens every item's categories, keeps one per equal group, and orders them by
                // text. For example, items with [B, A] and [A, C] give A, B, C.
                Categories = list.Select(x => x.Categories).SelectMany(i => i).GroupBy(n => n).OrderBy(g => g.FirstOrDefault().ToString()).Select(x => x.FirstOrDefault()).ToList();

                // Needed because the list changes after an await or from an event, outside
                // Blazor's own render triggers. If the list is empty or null, the old categories
                // stay.
                StateHasChanged();
            }
        }

        void NavigateToCategory(Category categoryParam)
        {
            MainLayout.Current.NavigateToCategory(categoryParam);
        }

        public void Dispose()
        {
            // Removing the stored delegate keeps the provider from calling back into a disposed
            // component.
            DataServiceProvider.ItemsLoaded -= itemsLoaded;
        }

        #endregion
    }
}
