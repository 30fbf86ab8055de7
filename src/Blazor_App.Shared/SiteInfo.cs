/*
 * Keeps the selected framework as static state shared by the whole app. Each colour is worked out
 * from it on every read, so a change shows at the next render. Flutter has its own set of colours,
 * and every other value, Xamarin included, takes the default arm.
 */
using Blazor_App.Shared.Enums;

namespace Blazor_App.Shared
{
    /// <summary>
    /// The selected framework and the site colours, which follow it.
    /// </summary>
    public static class SiteInfo
    {
        /// <summary>
        /// DetailsPage and SubmitPage set this from their route text, and the items that
        /// DataServiceProvider loads follow it.
        /// </summary>
        public static FrameWork FrameWork { get; set; }

        public static string BackgroundColor => FrameWork switch
        {
            FrameWork.Flutter => "#f2fbff",
            _ => "#f5f7fb"
        };

        public static string BarBackgroundColor => FrameWork switch
        {
            FrameWork.Flutter => "#d3effc",
            _ => "#dfe8f5"
        };

        public static string TextColor => FrameWork switch
        {
            FrameWork.Flutter => "#0b2545",
            _ => "#1f2d3d"
        };

        public static string AccentColor => FrameWork switch
        {
            FrameWork.Flutter => "#0a84c1",
            _ => "#3178c6"
        };
    }
}
