using Blazor_App.Shared;
using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Extensions;
using Blazor_App.Shared.Models;
using Blazor_App.Shared.Servers;

using VeldaVan.Blazor.Shared;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace VeldaVan.Blazor.Pages.Submit;

/// <summary>
/// Takes a repository URL and its categories and sends them. A URL already in the list updates
/// that item; any other is added to the list as a new item. MainLayout answers the result through
/// CookUpServices.EventChanged and reads isUpdate and Repo to do so.
/// </summary>
[Route("/submit-form/{framework}")]
public class SubmitPage : ComponentBase
{
    #region Fields

    private string projectUrl;
    private readonly List<Category> categories = new();

    #endregion Fields

    #region Properties

    [Parameter]
    public string framework { get; set; }

    /// <summary>
    /// Whether the last submission updated an item already in the list.
    /// </summary>
    public static bool isUpdate { get; private set; }

    /// <summary>
    /// The item of the last submission.
    /// </summary>
    public static ProjectItem Repo { get; private set; }

    #endregion Properties

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ContentPage>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)(content =>
        {
            content.OpenElement(2, "div");
            content.AddAttribute(3, "class", "submit-form");

            content.OpenElement(4, "h3");
            content.AddContent(5, "Submit a " + SiteInfo.FrameWork + " template");
            content.CloseElement();

            content.OpenElement(6, "input");
            content.AddAttribute(7, "type", "text");
            content.AddAttribute(8, "class", "form-control");
            content.AddAttribute(9, "placeholder", "https://github.com/owner/repository");
            content.AddAttribute(10, "value", projectUrl);
            content.AddAttribute(11, "onchange", EventCallback.Factory.CreateBinder(this, value => projectUrl = value, projectUrl));
            content.CloseElement();

            content.OpenElement(12, "div");
            content.AddAttribute(13, "class", "categories");
            foreach (var category in Enum.GetValues<Category>())
            {
                content.OpenElement(14, "label");
                content.OpenElement(15, "input");
                content.AddAttribute(16, "type", "checkbox");
                content.AddAttribute(17, "checked", categories.Contains(category));
                content.AddAttribute(18, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => ToggleCategory(category)));
                content.CloseElement();
                content.AddContent(19, category.ToString());
                content.CloseElement();
            }
            content.CloseElement();

            content.OpenElement(20, "button");
            content.AddAttribute(21, "class", "btn btn-default");
            content.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitAsync));
            content.AddContent(23, "Submit");
            content.CloseElement();

            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    protected override async Task OnParametersSetAsync()
    {
        // The submission goes to the route's framework; loading its items themes the layout.
        SiteInfo.FrameWork = framework.ConvertFramework();
        await DataServiceProvider.GetItemsAsync();
    }

    private void ToggleCategory(Category category)
    {
        if (!categories.Remove(category))
        {
            categories.Add(category);
        }
    }

    private async Task SubmitAsync()
    {
        if (!projectUrl.IsValidString())
        {
            MainLayout.Current.ShowAlert("Enter the repository's URL to submit it.");
            return;
        }

        var url = projectUrl.Trim();
        var items = await DataServiceProvider.GetItemsAsync();
        var item = items.FirstOrDefault(p => p.ProjectUrl == url);

        isUpdate = item is not null;
        if (isUpdate)
        {
            item.Categories = categories.ToList();
        }
        else
        {
            // A new item is listed at once; MainLayout removes it again if the service refuses it.
            item = new ProjectItem { ProjectUrl = url, Slug = url.TrimEnd('/').Split('/').Last(), Categories = categories.ToList() };
            items.Add(item);
        }
        Repo = item;

        await CookUpServices.Submit(item, isUpdate);
    }
}
