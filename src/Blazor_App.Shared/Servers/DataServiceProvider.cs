using System.Net.Http.Json;

using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Models;

namespace Blazor_App.Shared.Servers
{
    /// <summary>
    /// Loads the selected framework's items from wwwroot/data/{FrameWork}.json and keeps them: every
    /// call gives the same list object until the framework changes.
    /// </summary>
    public static class DataServiceProvider
    {
        private static Task<List<ProjectItem>> _loading;
        private static FrameWork _loadedFrameWork;

        /// <summary>
        /// Reads the data files from the site itself.
        /// </summary>
        public static HttpClient Http { get; set; }

        /// <summary>
        /// Answers repos/{owner}/{repo} with a repository's details.
        /// </summary>
        public static HttpClient RepositoryApi { get; set; }

        public static bool ItemHasLoaded { get; private set; }

        public static event EventHandler<List<ProjectItem>> ItemsLoaded;

        /// <summary>
        /// Gives the selected framework's items, loading them when the framework changed. Raises
        /// ItemsLoaded with the list unless notify is false, as it must be when called from inside
        /// that event.
        /// </summary>
        public static async Task<List<ProjectItem>> GetItemsAsync(bool notify = true)
        {
            if (_loading is null || _loadedFrameWork != SiteInfo.FrameWork)
            {
                _loadedFrameWork = SiteInfo.FrameWork;
                _loading = Http.GetFromJsonAsync<List<ProjectItem>>($"data/{_loadedFrameWork}.json");
            }

            var items = await _loading;
            ItemHasLoaded = true;
            if (notify)
            {
                ItemsLoaded?.Invoke(null, items);
            }
            return items;
        }
    }
}
