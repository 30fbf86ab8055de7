using System.Text.Json.Serialization;

namespace Blazor_App.Shared.Enums
{
    /// <summary>
    /// The app frameworks the site lists templates for. The member name is shown in the slogan,
    /// written into routes and names the data file of the framework's items.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter<FrameWork>))]
    public enum FrameWork
    {
        Xamarin,
        Flutter
    }
}
