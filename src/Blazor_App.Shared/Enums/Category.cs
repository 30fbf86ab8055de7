using System.Text.Json.Serialization;

namespace Blazor_App.Shared.Enums
{
    /// <summary>
    /// The categories a template is tagged with. Members are numbered from 1, so the default value
    /// names no category: GetCategory gives it for a route text that names none.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter<Category>))]
    public enum Category
    {
        Business = 1,
        Education,
        Entertainment,
        Finance,
        Food,
        Health,
        News,
        Shopping,
        Social,
        Travel
    }
}
