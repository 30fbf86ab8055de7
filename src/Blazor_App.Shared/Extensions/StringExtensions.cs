using Blazor_App.Shared.Enums;

namespace Blazor_App.Shared.Extensions
{
    /// <summary>
    /// Reads route texts. A text that names no member does not throw.
    /// </summary>
    public static class StringExtensions
    {
        public static bool IsValidString(this string value) => !string.IsNullOrWhiteSpace(value);

        /// <summary>
        /// The framework named by the text, ignoring case; the selected one when it names none.
        /// </summary>
        public static FrameWork ConvertFramework(this string value) =>
            Enum.TryParse(value, true, out FrameWork frameWork) && Enum.IsDefined(frameWork) ? frameWork : SiteInfo.FrameWork;

        /// <summary>
        /// The category named by the text, ignoring case; the default value, which no item holds,
        /// when it names none.
        /// </summary>
        public static Category GetCategory(this string value) =>
            Enum.TryParse(value, true, out Category category) && Enum.IsDefined(category) ? category : default;
    }
}
