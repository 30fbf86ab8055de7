using System.Text.Json.Serialization;

namespace Blazor_App.Shared.Models
{
    /// <summary>
    /// The details of a repository as the repository API answers them.
    /// </summary>
    public class Repository
    {
        public string Name { get; set; }

        public string Description { get; set; }

        [JsonPropertyName("stargazers_count")]
        public int StargazersCount { get; set; }
    }
}
