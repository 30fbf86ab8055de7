// Stand-in for the Blazored.Modal package, which the registry here does not serve: renders its
// child content and, when no other container encloses it, the open dialogs over the page.
using Blazored.Modal.Services;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Blazored.Modal
{
    public class CascadingBlazoredModal : ComponentBase, IDisposable
    {
        [Inject]
        private ModalService Modal { get; set; }

        /// <summary>
        /// The container that encloses this one; only the outermost renders the dialogs, so each
        /// shows once.
        /// </summary>
        [CascadingParameter]
        private CascadingBlazoredModal Outer { get; set; }

        [Parameter]
        public RenderFragment ChildContent { get; set; }

        protected override void OnInitialized()
        {
            if (Outer is null)
            {
                Modal.Changed += OnChanged;
            }
        }

        private void OnChanged() => InvokeAsync(StateHasChanged);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<CascadingBlazoredModal>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "IsFixed", true);
            builder.AddAttribute(3, "ChildContent", ChildContent);
            builder.CloseComponent();

            if (Outer is not null)
            {
                return;
            }

            foreach (var dialog in Modal.Open)
            {
                builder.OpenElement(4, "div");
                builder.SetKey(dialog);
                builder.AddAttribute(5, "class", "blazored-modal-overlay");
                builder.AddAttribute(6, "style", "position:fixed; inset:0; z-index:1000; display:flex; align-items:center; justify-content:center; background:rgba(0,0,0,0.4);");
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "blazored-modal");
                builder.AddAttribute(9, "style", "background:#ffffff; padding:16px; border-radius:4px; min-width:300px;");
                builder.OpenElement(10, "h3");
                builder.AddContent(11, dialog.Title);
                builder.CloseElement();
                builder.OpenComponent(12, dialog.ComponentType);
                builder.CloseComponent();
                builder.CloseElement();
                builder.CloseElement();
            }
        }

        public void Dispose()
        {
            Modal.Changed -= OnChanged;
        }
    }
}
