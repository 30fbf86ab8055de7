using Blazor_App.Shared.Models;

using VeldaVan.Blazor.Shared;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace VeldaVan.Blazor.Items;

/// <summary>
/// One card: the repository's name, description and stars once they have arrived (the slug until
/// then), a link to the repository and a way to the item's details.
/// </summary>
public class ItemView : ComponentBase
{
    #region Properties

    [Parameter]
    public ProjectItem ProjectRepo { get; set; }

    #endregion Properties

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var repository = ProjectRepo.Repository;

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "col-md-4 item-card");

        builder.OpenElement(2, "h4");
        builder.AddContent(3, repository?.Name ?? ProjectRepo.Slug);
        builder.CloseElement();

        if (repository != null)
        {
            builder.OpenElement(4, "p");
            builder.AddContent(5, repository.Description);
            builder.CloseElement();

            builder.OpenElement(6, "p");
            builder.AddAttribute(7, "class", "stars");
            builder.AddContent(8, "★ " + repository.StargazersCount);
            builder.CloseElement();
        }

        builder.OpenElement(9, "a");
        builder.AddAttribute(10, "href", ProjectRepo.ProjectUrl);
        builder.AddAttribute(11, "target", "_blank");
        builder.AddContent(12, "Repository");
        builder.CloseElement();

        builder.AddMarkupContent(13, " | ");

        builder.OpenElement(14, "a");
        builder.AddAttribute(15, "class", "details");
        builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MainLayout.Current.NavigateToDetails(ProjectRepo)));
        builder.AddContent(17, "Details");
        builder.CloseElement();

        builder.CloseElement();
    }

    protected override async Task OnParametersSetAsync()
    {
        // The request is made once per item; the card renders again when its details arrive.
        await ProjectRepo.GetRepository();
    }
}
