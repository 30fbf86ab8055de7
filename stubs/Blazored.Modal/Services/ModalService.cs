// Stand-in for the Blazored.Modal package, which the registry here does not serve: holds the open
// dialogs, which the outermost CascadingBlazoredModal renders.
using Microsoft.AspNetCore.Components;

namespace Blazored.Modal.Services
{
    public class ModalService : IModalService
    {
        private readonly List<ModalReference> _open = new();

        /// <summary>
        /// The open dialogs, oldest first.
        /// </summary>
        public IReadOnlyList<ModalReference> Open => _open;

        /// <summary>
        /// Raised when a dialog opens or closes.
        /// </summary>
        public event Action Changed;

        public IModalReference Show<T>(string title) where T : IComponent
        {
            var reference = new ModalReference(this, title, typeof(T));
            _open.Add(reference);
            Changed?.Invoke();
            return reference;
        }

        internal void Close(ModalReference reference)
        {
            if (_open.Remove(reference))
            {
                Changed?.Invoke();
            }
        }
    }

    public class ModalReference : IModalReference
    {
        private readonly ModalService _service;

        internal ModalReference(ModalService service, string title, Type componentType)
        {
            _service = service;
            Title = title;
            ComponentType = componentType;
        }

        public string Title { get; }

        public Type ComponentType { get; }

        public void Close() => _service.Close(this);
    }
}
