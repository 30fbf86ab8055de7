// Stand-in for the Blazored.Modal package, which the registry here does not serve: only the
// members this site calls.
using Microsoft.AspNetCore.Components;

namespace Blazored.Modal.Services
{
    public interface IModalService
    {
        /// <summary>
        /// Opens a dialog showing the component under the title.
        /// </summary>
        IModalReference Show<T>(string title) where T : IComponent;
    }

    public interface IModalReference
    {
        /// <summary>
        /// Removes the dialog from the page.
        /// </summary>
        void Close();
    }
}
