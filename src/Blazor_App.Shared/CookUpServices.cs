using System.Net.Http.Json;

using Blazor_App.Shared.Models;

namespace Blazor_App.Shared
{
    /// <summary>
    /// Sends submissions to the submission service and tells EventChanged whether it accepted them.
    /// </summary>
    public static class CookUpServices
    {
        /// <summary>
        /// Addressed at the submission service.
        /// </summary>
        public static HttpClient Http { get; set; }

        /// <summary>
        /// Raised after every submission: true when the service accepted it, false when it refused
        /// it or could not be reached.
        /// </summary>
        public static event EventHandler<bool> EventChanged;

        /// <summary>
        /// Sends the item under the selected framework: a new one is posted, an update is put.
        /// </summary>
        public static async Task Submit(ProjectItem item, bool isUpdate)
        {
            var submission = new { SiteInfo.FrameWork, item.ProjectUrl, item.Slug, item.Categories };
            bool accepted;
            try
            {
                var response = isUpdate
                    ? await Http.PutAsJsonAsync("submissions", submission)
                    : await Http.PostAsJsonAsync("submissions", submission);
                accepted = response.IsSuccessStatusCode;
            }
            catch (HttpRequestException)
            {
                accepted = false;
            }
            EventChanged?.Invoke(null, accepted);
        }
    }
}
