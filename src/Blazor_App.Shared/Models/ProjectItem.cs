using System.Net.Http.Json;

using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Servers;

namespace Blazor_App.Shared.Models
{
    /// <summary>
    /// One listed template: its repository URL, slug and categories, and the repository's details
    /// once they have been requested and have arrived.
    /// </summary>
    public class ProjectItem
    {
        private Task _repositoryRequest;

        public string ProjectUrl { get; set; }

        public string Slug { get; set; }

        public List<Category> Categories { get; set; } = new();

        /// <summary>
        /// Null until the details arrive, and after a request that failed.
        /// </summary>
        public Repository Repository { get; private set; }

        /// <summary>
        /// Requests the repository's details (repos/{owner}/{repo}, taken from ProjectUrl) on the
        /// first call; every later call returns that same request.
        /// </summary>
        public Task GetRepository() => _repositoryRequest ??= RequestRepositoryAsync();

        private async Task RequestRepositoryAsync()
        {
            try
            {
                var path = new Uri(ProjectUrl).AbsolutePath.Trim('/');
                Repository = await DataServiceProvider.RepositoryApi.GetFromJsonAsync<Repository>("repos/" + path);
            }
            catch (Exception)
            {
                // A repository that the API does not hold, or a URL that names none, leaves the
                // card on its slug.
            }
        }
    }
}
