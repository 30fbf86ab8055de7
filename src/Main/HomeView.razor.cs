/*
 * Shows a page of project items inside a content page, fifteen at a time, with previous and next
 * pager links that wrap around. The framework and category route values reach the property
 * setters, which load items from DataServiceProvider, and a category route also filters them.
 * Assigning a non-null AllItems calls RenderItems, which splits the list into chunks, shows the
 * first chunk and asks each shown item for its repository. OnInitialized subscribes to ItemsLoaded
 * and Dispose removes that handler. A rendering flag makes overlapping RenderItems calls return
 * early.
 */
using System.Collections.Generic;
using System.Linq;

using Blazor_App.Shared;
using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Extensions;
using Blazor_App.Shared.Models;
using Blazor_App.Shared.Servers;

using Blazored.Modal.Services;

using VeldaVan.Blazor.Items;
using VeldaVan.Blazor.Shared;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace VeldaVan.Blazor.Main;

/// <summary>
/// The framework and category segments bind by name to the frameworkParameter and categoryParam
/// properties below.
/// </summary>
[Route("/")]
[Route("/framework/{frameworkParameter}/")]
[Route("/category/{categoryParam}/")]
[Route("/category/{frameworkParameter}/{categoryParam}/")]
public class HomeView : ComponentBase, IDisposable
{
    #region Injects

    [Inject]
    private IModalService modal { get; set; }

    [Inject]
    private IJSRuntime JS { get; set; }

    [Inject]
    private NavigationManager Navigation { get; set; }

    #endregion Injects

    #region Fields

    /// <summary>
    /// One-based number of the shown chunk, reset to 1 whenever RenderItems splits the list again;
    /// it only feeds the pager hrefs.
    /// </summary>
    private int pageNumber = 1;
    /// <summary>
    /// Starts as an empty list, not null, so the first AllItems read before any load is safe to
    /// count.
    /// </summary>
    private List<ProjectItem> _allItems = new();

    #endregion Fields

    #region Properties

    /// <summary>
    /// When true and no valid category is routed, OnInitialized fetches the whole item list itself.
    /// </summary>
    [Parameter]
    public bool PreLoaded { get; set; } = true;

    /// <summary>
    /// Points at the most recently initialized instance.
    /// </summary>
    public static HomeView Current { get; private set; }

    #endregion Properties

    /// <summary>
    /// The sequence numbers are fixed constants, so every ItemView in the loop shares sequence 6
    /// and the diff matches frames by their position in the tree.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Pages.ContentPage>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)(content =>
        {
            content.OpenElement(2, "div");
            content.AddAttribute(3, "style", "background-color:" + SiteInfo.BackgroundColor + ";");

            content.OpenElement(4, "div");
            content.AddAttribute(5, "class", "row");
            if (ProjectItems != null)
            {
                foreach (var item in ProjectItems)
                {
                    content.OpenComponent<ItemView>(6);
                    content.AddAttribute(7, "ProjectRepo", item);
                    content.CloseComponent();
                }
            }
            content.CloseElement();

            // The pager appears only with two or more chunks, and the unpaged branch of
            // RenderItems sets ChunkItems to null, which hides it.
            if (ChunkItems != null && ChunkItems.Count > 1)
            {
                content.OpenElement(8, "div");
                content.AddAttribute(9, "class", "row pager");
                content.OpenElement(10, "div");
                content.AddAttribute(11, "class", "pagination-container");
                content.OpenElement(12, "ul");
                content.AddAttribute(13, "class", "pagination");

                content.OpenElement(14, "li");
                content.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, PreviousPage));
                content.AddAttribute(16, "class", "PagedList-skipToPrevious");
                content.OpenElement(17, "a");
                // Both links carry the current page number, while the onclick callback does the
                // actual page change.
                content.AddAttribute(18, "href", "/?page=" + pageNumber.ToString());
                content.AddAttribute(19, "rel", "prev");
                content.AddMarkupContent(20, "«");
                content.CloseElement();
                content.CloseElement();

                content.AddMarkupContent(21, "\n                            ");

                content.OpenElement(22, "li");
                content.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextPage));
                content.AddAttribute(24, "class", "PagedList-skipToNext");
                content.OpenElement(25, "a");
                content.AddAttribute(26, "href", "/?page=" + pageNumber.ToString());
                content.AddAttribute(27, "rel", "next");
                content.AddMarkupContent(28, "»");
                content.CloseElement();
                content.CloseElement();

                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
            }

            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    [Parameter]
    public string frameworkParameter
    {
        get { return _frameworkParameter; }
        set
        {
            // A null or invalid value is ignored, so the earlier value stays and no reload starts.
            if (value is null || !value.IsValidString())
            {
                return;
            }

            _frameworkParameter = value;
            // The task is kept so that RenderCategory can wait for this reload before it filters.
            _frameworkRender = this.RenderFramework();
        }
    }

    private string _frameworkParameter;
    private string _categoryParam;
    private Task _frameworkRender = Task.CompletedTask;
    /// <summary>
    /// Holds the exact delegate added to ItemsLoaded, because Dispose can only remove that same
    /// instance.
    /// </summary>
    private EventHandler<List<ProjectItem>> _itemsLoaded;

    /// <summary>
    /// Both branches fetch and assign the items; a framework that differs from SiteInfo.FrameWork
    /// is stored first, so the fetch can use it.
    /// </summary>
    private async Task RenderFramework()
    {
        var framework = frameworkParameter.ConvertFramework();

        if (SiteInfo.FrameWork != framework)
        {
            SiteInfo.FrameWork = framework;
            AllItems = await DataServiceProvider.GetItemsAsync();
            StateHasChanged();
        }
        else
        {
            AllItems = await DataServiceProvider.GetItemsAsync();
            StateHasChanged();
        }
    }

    [Parameter]
    public string categoryParam
    {
        get { return _categoryParam; }
        set
        {
            if (value is null || !value.IsValidString())
            {
                return;
            }

            _categoryParam = value;
            this.RenderCategory();
        }
    }

    /// <summary>
    /// Filters on the category parsed from the route, keeping only items whose Categories contain
    /// it, and the result becomes AllItems.
    /// </summary>
    private async void RenderCategory()
    {
        // A route that also names the framework reloads it first; filtering after that reload
        // keeps the full list from replacing this one.
        await _frameworkRender;
        Category category = categoryParam.GetCategory();

        var projectItems = await DataServiceProvider.GetItemsAsync();

        projectItems = projectItems.Where(x => x.Categories.Contains(category)).ToList();
        AllItems = projectItems;
        StateHasChanged();
    }

    protected override async void OnInitialized()
    {
        base.OnInitialized();
        Current = this;

        // When the data service finishes loading, its items replace the list and trigger a render.
        // Dispose removes the handler again.
        DataServiceProvider.ItemsLoaded += _itemsLoaded = (s, e) =>
        {
            AllItems = e;
        };

        // A category route has already filtered the items in its setter, which runs before this;
        // loading the whole list here would replace that filter.
        if (PreLoaded && !categoryParam.IsValidString())
        {
            AllItems = await DataServiceProvider.GetItemsAsync();
        }
    }

    /// <summary>
    /// While one RenderItems call is awaiting, a second call returns at once and is dropped, not
    /// queued.
    /// </summary>
    private bool rendering = false;

    public async void RenderItems(bool reload = false)
    {
        // Without reload, nothing happens until the data service reports ItemHasLoaded.
        if (!reload && DataServiceProvider.ItemHasLoaded == false)
        {
            return;
        }

        if (rendering)
        {
            return;
        }
        rendering = true;

        if (reload)
        {
            // Assigning AllItems here re-enters RenderItems through the setter, but rendering is
            // already true, so that inner call returns and this call goes on to shuffle and split
            // the list.
            AllItems = await DataServiceProvider.GetItemsAsync();
            AllItems = AllItems.Shuffle().ToList();
        }

        if (AllItems != null && AllItems.Count > 0)
        {
            // For example, 32 items give chunks of 15, 15 and 2, and the first chunk is shown.
            ChunkItems = AllItems.Chunk(15).ToList();
            ProjectItems = ChunkItems[0];

            foreach (var item in ProjectItems)
            {
                // Only items on the visible page are asked for their repository.
                item.GetRepository();
            }

            pageNumber = 1;

            StateHasChanged();
        }
        else
        {
            // With no items in hand, this branch fetches again and applies the route's framework
            // before fetching a second time.
            var items = await DataServiceProvider.GetItemsAsync();

            if (!string.IsNullOrEmpty(frameworkParameter))
            {
                var framework = frameworkParameter.ConvertFramework();

                if (SiteInfo.FrameWork != framework)
                {
                    SiteInfo.FrameWork = framework;
                    items = await DataServiceProvider.GetItemsAsync();
                }
            }

            // The fetched items, filtered by the route's category if it names one, replace the
            // pages shown before as one unpaged list.
            if (categoryParam.IsValidString())
            {
                Category category = categoryParam.GetCategory();

                items = items.Where(x => x.Categories.Contains(category)).ToList();
            }
            ProjectItems = items.ToArray();
            ChunkItems = null;
            StateHasChanged();
        }
        rendering = false;
    }

    private ProjectItem[] ProjectItems { get; set; }

    private List<ProjectItem[]> ChunkItems { get; set; }

    /// <summary>
    /// Setting null stores null without re-rendering.
    /// </summary>
    [Parameter]
    public List<ProjectItem> AllItems
    {
        get => _allItems;
        set
        {
            _allItems = value;
            if (_allItems != null)
            {
                RenderItems();
            }
        }
    }

    /// <summary>
    /// Keeps only the items whose Categories contain the given category and routes them through
    /// AllItems.
    /// </summary>
    private async void LoadSelectedPopularCategories(Category category)
    {
        await DataServiceProvider.GetItemsAsync();

        var projects = (await DataServiceProvider.GetItemsAsync()).Where(p => p.Categories.Contains(category)).ToList();

        AllItems = projects;
    }

    #region Pager

    /// <summary>
    /// Skips chunks up to the current one by reference and takes the next one; on the last chunk
    /// nothing is left, so DefaultIfEmpty wraps to the first, e.g. with 3 chunks, page 3 goes to
    /// page 1.
    /// </summary>
    private void NextPage()
    {
        this.ProjectItems = ChunkItems.SkipWhile(x => x != ProjectItems).Skip(1).DefaultIfEmpty(ChunkItems[0]).FirstOrDefault();

        foreach (var item in ProjectItems)
        {
            item.GetRepository();
        }

        // IndexOf compares array references, which match because ProjectItems is always one of the
        // chunk instances.
        pageNumber = ChunkItems.IndexOf(ProjectItems) + 1;

        StateHasChanged();
    }

    private void PreviousPage()
    {
        // Takes the chunks before the current one and picks the last of them; on the first chunk
        // none precede it, so the last chunk is chosen, e.g. page 1 of 3 goes to page 3.
        this.ProjectItems = ChunkItems.TakeWhile(x => x != ProjectItems).DefaultIfEmpty(ChunkItems[ChunkItems.Count - 1]).LastOrDefault();

        foreach (var item in ProjectItems)
        {
            item.GetRepository();
        }

        pageNumber = ChunkItems.IndexOf(ProjectItems) + 1;

        StateHasChanged();
    }

    #endregion Pager

    public void Dispose()
    {
        DataServiceProvider.ItemsLoaded -= _itemsLoaded;
    }
}
