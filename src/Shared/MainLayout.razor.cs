/*
 * Renders the site's outer layout and serves as a shared hub for navigation, dialogs and browser
 * calls. Each render writes a stylesheet whose colours come from SiteInfo and HoverColor. It then
 * wraps a header, the routed page Body and a footer inside a Blazored modal host. OnInitialized
 * subscribes to two static events, one carrying a submit or update outcome and one signalling that
 * items were loaded, and publishes the instance through the static Current property; Dispose
 * removes both handlers. The public methods turn calls into relative navigations, modal dialogs or
 * JavaScript interop calls, and SelectFrameWork changes SiteInfo.FrameWork before re-rendering and
 * navigating.
 */
using Blazor_App.Shared;
using VeldaVan.Blazor.Dialogs;
using VeldaVan.Blazor.Main;
using VeldaVan.Blazor.Pages;
using VeldaVan.Blazor.Pages.Submit;
using Blazor_App.Shared.Enums;
using Blazor_App.Shared.Models;
using Blazor_App.Shared.Servers;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace VeldaVan.Blazor.Shared
{
    /// <summary>
    /// Derives from LayoutComponentBase so the router supplies the current page as Body.
    /// Implementing IDisposable means the renderer calls Dispose when the layout leaves the tree,
    /// and that is where the static event subscriptions made in OnInitialized are undone.
    /// </summary>
    public class MainLayout : LayoutComponentBase, IDisposable
    {
        /// <summary>
        /// Used by ShowTextViewer. Dialogs opened through it are shown by the
        /// CascadingBlazoredModal that BuildRenderTree places around the whole visible layout, so
        /// that wrapper has to stay in the tree for Show to display anything.
        /// </summary>
        [Inject] private IModalService modal { get; set; }
        /// <summary>
        /// Carries every browser call this layout makes: alert, the scroll helper and the clipboard
        /// helper. Each call names a global JavaScript function by string, so renaming one of those
        /// functions in the page scripts means changing the matching string here.
        /// </summary>
        [Inject] private IJSRuntime JS { get; set; }
        /// <summary>
        /// Resolves the relative paths passed to NavigateTo against the app's base URI, so none of
        /// the navigation methods below start their path with a slash.
        /// </summary>
        [Inject] private NavigationManager Navigation { get; set; }
        private static bool SetAppCenter;
        /// <summary>
        /// These two fields keep the exact delegate instances added in OnInitialized. Removing an
        /// event handler needs the same instance, so Dispose can only detach them because they are
        /// stored here. A new lambda written in Dispose would not match, and the static events
        /// would keep this component and its injected services reachable.
        /// </summary>
        private EventHandler<bool> submitted;
        private EventHandler<List<ProjectItem>> itemsLoaded;
        /// <summary>
        /// A single static slot holding the most recently initialised layout, so code without a
        /// reference to the component can reach its public methods. When a second instance
        /// initialises, it replaces the value held here.
        /// </summary>
        public static MainLayout Current { get; private set; }

        /// <summary>
        /// Attribute name added to every element this layout renders, so selectors scoped to this
        /// component match them. The same text is also written literally inside the raw markup
        /// strings for the scroll icon, the inline style block and the logo. Changing this constant
        /// alone leaves those three elements with the old attribute.
        /// </summary>
        private const string ScopeId = "b-sqgpggpbft";
        /// <summary>
        /// Colour for hover, focus, active and several highlight states in the generated
        /// stylesheet. Some rules inside the markup strings spell out the same colour value
        /// directly, in the social links, header dropdown buttons and tag cloud borders. Those
        /// rules do not follow a change to this constant.
        /// </summary>
        private const string HoverColor = "#B12B3D";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The stylesheet is a style element at the top of the layout and is rebuilt on every
            // render, so a change to the SiteInfo colours takes effect at the next render without
            // a page reload. The integers passed to each builder call are sequence numbers that
            // Blazor's diffing uses to match frames between one render and the next. They should
            // stay fixed at each call site and rise in source order, so a frame inserted between
            // two calls needs its own new number.
            builder.OpenElement(0, "style");
            // AddAttribute with only a name adds the attribute without a value. This marks the
            // style element with the scope attribute, like every other element built here.
            builder.AddAttribute(1, ScopeId);
            // Static CSS text goes in as markup frames and each colour as a separate text frame,
            // so between renders only the short colour values can differ while the markup pieces
            // stay the same. Each markup string ends just before a property value, and the next
            // one begins with the semicolon that closes it. A colour frame therefore has to sit
            // between every pair of markup frames, or the CSS runs together.
            builder.AddMarkupContent(2, "\n    body {\n        color: ");
            // TextColor and AccentColor are read from static SiteInfo members during each render.
            // For example, if AccentColor holds a value V, the next render produces 'a { color: V;
            // ...' and the same V in every other rule that uses the accent.
            builder.AddContent(3, SiteInfo.TextColor);
            // Here TextColor styles plain body text and list links, and the next value sets
            // ordinary links to AccentColor. A change to either colour repaints most of the site
            // at the next render.
            builder.AddMarkupContent(4, ";\n       \n    }\n\n    li a {\n        font-weight: bold;\n        color: ");
            builder.AddContent(5, SiteInfo.TextColor);
            builder.AddMarkupContent(6, ";\n    }\n\n    a {\n        color: ");
            builder.AddContent(7, SiteInfo.AccentColor);
            builder.AddMarkupContent(8, ";\n        cursor: pointer;\n        font-weight: bold;\n    }\n\n    i {\n        font-weight: bold;\n        color: ");
            builder.AddContent(9, SiteInfo.TextColor);
            builder.AddMarkupContent(10, ";\n    }\n\n    a:hover {\n        color: ");
            // From here on, the hover and focus rules take the HoverColor constant instead of a
            // SiteInfo value, so they look the same whatever colours SiteInfo reports.
            builder.AddContent(11, HoverColor);
            builder.AddMarkupContent(12, ";\n        font-weight: bold;\n    }\n\n    a:focus,\n    a:active {\n        color: ");
            builder.AddContent(13, HoverColor);
            builder.AddMarkupContent(14, ";\n    }\n\n    mark,\n    .mark {\n        background-color: ");
            builder.AddContent(15, SiteInfo.AccentColor);
            builder.AddMarkupContent(16, ";\n        color: #ffffff;\n    }\n\n    .text-default {\n        color: ");
            builder.AddContent(17, SiteInfo.AccentColor);
            // The comment banners and long runs of spaces inside these CSS strings pass through
            // unchanged. They end up in the page's style element but have no effect on the rules.
            builder.AddMarkupContent(18, ";\n    }\n    /* Tables\n                                                        ---------------------------------- */\n    .table.table-colored {\n        border-bottom-color: ");
            builder.AddContent(19, SiteInfo.AccentColor);
            builder.AddMarkupContent(20, ";\n    }\n\n    .table-colored > thead > tr > th {\n        border-color: ");
            builder.AddContent(21, SiteInfo.AccentColor);
            builder.AddMarkupContent(22, ";\n        background-color: ");
            builder.AddContent(23, SiteInfo.AccentColor);
            builder.AddMarkupContent(24, ";\n        color: ");
            builder.AddContent(25, SiteInfo.TextColor);
            // Colours written as literals inside this and similar markup strings, such as the dark
            // header backgrounds and the rgba overlays, are fixed. Only the values passed through
            // AddContent respond to SiteInfo or HoverColor.
            builder.AddMarkupContent(26, ";\n    }\n    /* 2- Layout\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    .header-top.dark {\n        background-color: #2c3836;\n        border-bottom: 1px solid #242d2b;\n    }\n\n    .header.dark {\n        background-color: #384744;\n        border-top-color: #384744;\n    }\n\n    .header-top.colored {\n        background-color: ");
            builder.AddContent(27, SiteInfo.AccentColor);
            builder.AddMarkupContent(28, ";\n        border-bottom: 1px solid ");
            builder.AddContent(29, SiteInfo.AccentColor);
            builder.AddMarkupContent(30, ";\n    }\n\n    .default-bg {\n        background-color: ");
            builder.AddContent(31, SiteInfo.AccentColor);
            builder.AddMarkupContent(32, ";\n        color: ");
            builder.AddContent(33, SiteInfo.TextColor);
            builder.AddMarkupContent(34, ";\n    }\n    /*Transparent Header*/\n    .transparent-header header.header.dark.transparent-header-on {\n        background-color: rgba(56, 71, 68, 0.8);\n        border-top-color: rgba(36, 45, 43, 0.5);\n    }\n    /*Fixed Navigation*/\n    .fixed-header-on .dark.header.fixed {\n        background-color: rgba(56, 71, 68, 0.95);\n    }\n    /* Small devices (tablets, 768px and up) */\n\n    /*Translucent Backgrounds*/\n    .default-translucent-bg:after {\n        background-color: rgba(33, 187, 157, 0.7);\n    }\n\n    .default-translucent-bg.hovered:hover:after {\n        background-color: rgba(33, 187, 157, 0.8);\n    }\n\n    .default-hovered:hover:after,\n    .default-hovered:hover {\n        background-color: ");
            builder.AddContent(35, SiteInfo.AccentColor);
            builder.AddMarkupContent(36, ";\n    }\n    /* 4 Pages\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    /* Blog Timeline layout\n                                                        ---------------------------------- */\n    .timeline-date-label:after {\n        background-color: ");
            builder.AddContent(37, SiteInfo.AccentColor);
            builder.AddMarkupContent(38, ";\n    }\n    /* 5 Components\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    /* Buttons\n                                                        ---------------------------------- */\n    /*Default Button*/\n    .btn-default {\n        color: ");
            builder.AddContent(39, SiteInfo.TextColor);
            builder.AddMarkupContent(40, ";\n        background-color: ");
            builder.AddContent(41, SiteInfo.AccentColor);
            builder.AddMarkupContent(42, ";\n        border-color: ");
            builder.AddContent(43, SiteInfo.AccentColor);
            builder.AddMarkupContent(44, ";\n    }\n\n        .btn-default:hover,\n        .btn-default:focus,\n        .btn-default.focus,\n        .btn-default:active,\n        .btn-default.active,\n        .open > .dropdown-toggle.btn-default {\n            color: ");
            builder.AddContent(45, SiteInfo.TextColor);
            builder.AddMarkupContent(46, ";\n            background-color: ");
            builder.AddContent(47, HoverColor);
            builder.AddMarkupContent(48, ";\n            border-color: ");
            builder.AddContent(49, HoverColor);
            builder.AddMarkupContent(50, ";\n        }\n\n        .btn-default.disabled,\n        .btn-default[disabled],\n        fieldset[disabled] .btn-default {\n            background-color: ");
            builder.AddContent(51, SiteInfo.AccentColor);
            builder.AddMarkupContent(52, ";\n            border-color: ");
            builder.AddContent(53, HoverColor);
            builder.AddMarkupContent(54, ";\n        }\n\n    .btn-default-transparent {\n        color: ");
            builder.AddContent(55, SiteInfo.TextColor);
            builder.AddMarkupContent(56, ";\n        background-color: transparent;\n        border-color: ");
            builder.AddContent(57, SiteInfo.AccentColor);
            builder.AddMarkupContent(58, ";\n    }\n\n        .btn-default-transparent:hover,\n        .btn-default-transparent:focus,\n        .btn-default-transparent.focus,\n        .btn-default-transparent:active,\n        .btn-default-transparent.active,\n        .open > .dropdown-toggle.btn-default-transparent {\n            color: ");
            builder.AddContent(59, SiteInfo.TextColor);
            builder.AddMarkupContent(60, ";\n            background-color: ");
            builder.AddContent(61, HoverColor);
            // The border colour in this rule is a fixed literal, unlike the HoverColor background
            // just before it, so changing HoverColor makes the two differ.
            builder.AddMarkupContent(62, ";\n            border-color: #188771;\n        }\n\n    .default-bg .btn-default,\n    .default-translucent-bg .btn-default,\n    .default-bg .btn-default-transparent,\n    .default-translucent-bg .btn-default-transparent {\n        color: ");
            builder.AddContent(63, HoverColor);
            builder.AddMarkupContent(64, ";\n        background-color: #ffffff;\n        border-color: #ffffff;\n    }\n\n        .default-bg .btn-default:hover,\n        .default-translucent-bg .btn-default:hover,\n        .default-bg .btn-default:focus,\n        .default-translucent-bg .btn-default:focus,\n        .default-bg .btn-default.focus,\n        .default-translucent-bg .btn-default.focus,\n        .default-bg .btn-default:active,\n        .default-translucent-bg .btn-default:active,\n        .default-bg .btn-default.active,\n        .default-translucent-bg .btn-default.active,\n        .default-bg .open > .dropdown-toggle.btn-default,\n        .default-translucent-bg .open > .dropdown-toggle.btn-default,\n        .default-bg .btn-default-transparent:hover,\n        .default-translucent-bg .btn-default-transparent:hover,\n        .default-bg .btn-default-transparent:focus,\n        .default-translucent-bg .btn-default-transparent:focus,\n        .default-bg .btn-default-transparent.focus,\n        .default-translucent-bg .btn-default-transparent.focus,\n        .default-bg .btn-default-transparent:active,\n        .default-translucent-bg .btn-default-transparent:active,\n        .default-bg .btn-default-transparent.active,\n        .default-translucent-bg .btn-default-transparent.active,\n        .default-bg .open > .dropdown-toggle.btn-default-transparent,\n        .default-translucent-bg .open > .dropdown-toggle.btn-default-transparent {\n             color: ");
            builder.AddContent(65, SiteInfo.TextColor);
            builder.AddMarkupContent(66, ";\n            background-color: transparent;\n            border-color: ");
            builder.AddContent(67, SiteInfo.AccentColor);
            builder.AddMarkupContent(68, ";\n        }\n    /*White Button*/\n    .btn-white {\n        color: ");
            builder.AddContent(69, SiteInfo.TextColor);
            builder.AddMarkupContent(70, ";\n        background-color: #ffffff;\n        border-color: #ffffff;\n    }\n\n        .btn-white:hover,\n        .btn-white:focus,\n        .btn-white.focus,\n        .btn-white:active,\n        .btn-white.active,\n        .open > .dropdown-toggle.btn-white {\n            color: ");
            builder.AddContent(71, HoverColor);
            // The hover-effect classes take their backgrounds from HoverColor. Their
            // pseudo-elements are drawn in HoverColor or in white, depending on the effect family,
            // and the rules for browsers without CSS transitions fall back to the same HoverColor
            // on hover.
            builder.AddMarkupContent(72, ";\n            background-color: #ffffff;\n            border-color: #ffffff;\n        }\n    /*Background Transition*/\n    .hvr-sweep-to-right:hover,\n    .hvr-sweep-to-left:hover,\n    .hvr-sweep-to-bottom:hover,\n    .hvr-sweep-to-top:hover,\n    .hvr-bounce-to-right:hover,\n    .hvr-bounce-to-left:hover,\n    .hvr-bounce-to-bottom:hover,\n    .hvr-bounce-to-top:hover,\n    .hvr-radial-out:hover,\n    .hvr-rectangle-out:hover,\n    .hvr-shutter-out-horizontal:hover,\n    .hvr-shutter-out-vertical:hover {\n        background: transparent;\n    }\n\n    .hvr-radial-in,\n    .hvr-rectangle-in,\n    .hvr-shutter-in-horizontal,\n    .hvr-shutter-in-vertical {\n        background: ");
            builder.AddContent(73, HoverColor);
            builder.AddMarkupContent(74, ";\n    }\n\n        .hvr-radial-in:hover,\n        .hvr-rectangle-in:hover,\n        .hvr-shutter-in-horizontal:hover,\n        .hvr-shutter-in-vertical:hover {\n            background: ");
            builder.AddContent(75, HoverColor);
            builder.AddMarkupContent(76, ";\n        }\n\n        .hvr-radial-in:before,\n        .hvr-rectangle-in:before,\n        .hvr-shutter-in-horizontal:before,\n        .hvr-shutter-in-vertical:before {\n            background: #ffffff;\n        }\n\n    .hvr-sweep-to-right:before,\n    .hvr-sweep-to-left:before,\n    .hvr-sweep-to-bottom:before,\n    .hvr-sweep-to-top:before,\n    .hvr-bounce-to-right:before,\n    .hvr-bounce-to-left:before,\n    .hvr-bounce-to-bottom:before,\n    .hvr-bounce-to-top:before,\n    .hvr-radial-out:before,\n    .hvr-rectangle-out:before,\n    .hvr-shutter-out-horizontal:before,\n    .hvr-shutter-out-vertical:before {\n        background: ");
            builder.AddContent(77, HoverColor);
            builder.AddMarkupContent(78, ";\n    }\n    /*ie9*/\n    .no-csstransitions .hvr-radial-in,\n    .no-csstransitions .hvr-rectangle-in,\n    .no-csstransitions .hvr-shutter-in-horizontal,\n    .no-csstransitions .hvr-shutter-in-vertical {\n        background: transparent;\n    }\n\n        .no-csstransitions .hvr-sweep-to-right:hover,\n        .no-csstransitions .hvr-sweep-to-left:hover,\n        .no-csstransitions .hvr-sweep-to-bottom:hover,\n        .no-csstransitions .hvr-sweep-to-top:hover,\n        .no-csstransitions .hvr-bounce-to-right:hover,\n        .no-csstransitions .hvr-bounce-to-left:hover,\n        .no-csstransitions .hvr-bounce-to-bottom:hover,\n        .no-csstransitions .hvr-bounce-to-top:hover,\n        .no-csstransitions .hvr-radial-out:hover,\n        .no-csstransitions .hvr-rectangle-out:hover,\n        .no-csstransitions .hvr-shutter-out-horizontal:hover,\n        .no-csstransitions .hvr-shutter-out-vertical:hover,\n        .no-csstransitions .hvr-radial-in:hover,\n        .no-csstransitions .hvr-rectangle-in:hover,\n        .no-csstransitions .hvr-shutter-in-horizontal:hover,\n        .no-csstransitions .hvr-shutter-in-vertical:hover {\n            background: ");
            builder.AddContent(79, HoverColor);
            builder.AddMarkupContent(80, ";\n        }\n    /* Image overlay\n                                                        ---------------------------------- */\n    .overlay-top a,\n    .overlay-bottom a,\n    .overlay-to-top a {\n        color: ");
            builder.AddContent(81, SiteInfo.TextColor);
            builder.AddMarkupContent(82, ";\n    }\n    /* Pager\n                                                        ---------------------------------- */\n    ul.pagination li > a:hover,\n    ul.pagination li > a:focus {\n        background-color: transparent;\n        color: ");
            builder.AddContent(83, SiteInfo.AccentColor);
            builder.AddMarkupContent(84, ";\n        background-color: ");
            builder.AddContent(85, HoverColor);
            builder.AddMarkupContent(86, ";\n        border-color: ");
            builder.AddContent(87, HoverColor);
            builder.AddMarkupContent(88, ";\n    }\n\n    ul.pagination li.active a,\n    .pagination > .active > a:hover,\n    .pagination > .active > a:focus {\n        color: ");
            builder.AddContent(89, HoverColor);
            builder.AddMarkupContent(90, ";\n        background-color: ");
            builder.AddContent(91, SiteInfo.AccentColor);
            builder.AddMarkupContent(92, ";\n        border-color: ");
            builder.AddContent(93, SiteInfo.AccentColor);
            builder.AddMarkupContent(94, ";\n    }\n    /* Breadcrumb\n                                                        ---------------------------------- */\n    .banner .breadcrumb > li a:hover {\n        color: ");
            builder.AddContent(95, HoverColor);
            builder.AddMarkupContent(96, ";\n    }\n    /* Nav pills\n                                                        ---------------------------------- */\n    .nav-pills.style-2 > li.active > a,\n    .nav-pills.style-2 > li.active > a:hover,\n    .nav-pills.style-2 > li.active > a:focus,\n    .nav-pills.style-2 > li > a:hover,\n    .nav-pills.style-2 > li > a:focus {\n        color: ");
            builder.AddContent(97, SiteInfo.AccentColor);
            builder.AddMarkupContent(98, ";\n        background-color: #fafafa;\n        border: 1px solid #eaeaea;\n    }\n\n    .nav-pills.nav-stacked > li.active > a,\n    .nav-pills.nav-stacked > li.active > a:hover,\n    .nav-pills.nav-stacked > li.active > a:focus,\n    .nav-pills.nav-stacked > li > a:hover,\n    .nav-pills.nav-stacked > li > a:focus {\n        color: ");
            builder.AddContent(99, SiteInfo.AccentColor);
            builder.AddMarkupContent(100, ";\n        background-color: transparent;\n        border-color: transparent;\n    }\n\n    .nav-pills > li.active > a:after {\n        color: ");
            builder.AddContent(101, SiteInfo.AccentColor);
            builder.AddMarkupContent(102, ";\n    }\n\n    .nav-pills.nav-stacked:not(.list-style-icons) > li.active > a:hover:after,\n    .nav-pills.nav-stacked:not(.list-style-icons) > li.active > a:focus:after,\n    .nav-pills.nav-stacked:not(.list-style-icons) > li > a:hover:after,\n    .nav-pills.nav-stacked:not(.list-style-icons) > li > a:focus:after {\n        color: ");
            builder.AddContent(103, HoverColor);
            builder.AddMarkupContent(104, ";\n    }\n\n    .nav-pills.nav-stacked.list-style-icons > li > a > i {\n         color: ");
            builder.AddContent(105, SiteInfo.TextColor);
            builder.AddMarkupContent(106, ";\n    }\n\n    .nav-pills.nav-stacked.list-style-icons > li.active > a > i,\n    .nav-pills.nav-stacked.list-style-icons > li > a:hover > i,\n    .nav-pills.nav-stacked.list-style-icons > li > a:focus > i {\n        color: ");
            builder.AddContent(107, HoverColor);
            builder.AddMarkupContent(108, ";\n    }\n    /*footer*/\n    .dark .footer-content .nav-pills > li > a,\n    .dark .footer-content .nav-pills > li.active > a,\n    .dark .footer-content .nav-pills > li.active > a:focus,\n    .dark .footer-content .nav-pills > li > a:focus {\n         color: ");
            builder.AddContent(109, SiteInfo.TextColor);
            builder.AddMarkupContent(110, ";\n    }\n\n        .dark .footer-content .nav-pills > li.active > a:hover,\n        .dark .footer-content .nav-pills > li > a:hover {\n            color: ");
            builder.AddContent(111, HoverColor);
            builder.AddMarkupContent(112, ";\n        }\n    /* Collapse\n                                                        ---------------------------------- */\n    /*Style 2*/\n    .collapse-style-2 .panel-heading a {\n         color: ");
            builder.AddContent(113, SiteInfo.TextColor);
            builder.AddMarkupContent(114, ";\n        background-color: ");
            builder.AddContent(115, SiteInfo.AccentColor);
            builder.AddMarkupContent(116, ";\n    }\n\n    .panel-heading a {\n        color: inherit;\n    }\n    /* Progress bars\n                                                        ---------------------------------- */\n    .progress-bar-default {\n        background-color: ");
            builder.AddContent(117, SiteInfo.AccentColor);
            builder.AddMarkupContent(118, ";\n    }\n    /* Forms\n                                                        ---------------------------------- */\n    .default-bg .form-control {\n        background-color: rgba(0, 0, 0, 0.2);\n        border-color: ");
            builder.AddContent(119, HoverColor);
            builder.AddMarkupContent(120, ";\n        -webkit-box-shadow: inset 0 2px 3px rgba(0, 0, 0, 0.35);\n        box-shadow: inset 0 2px 3px rgba(0, 0, 0, 0.35);\n        color: ");
            builder.AddContent(121, SiteInfo.TextColor);
            builder.AddMarkupContent(122, ";\n    }\n\n    .default-bg .has-success .form-control:focus,\n    .default-bg .has-warning .form-control:focus,\n    .default-bg .has-error .form-control:focus {\n        -webkit-box-shadow: inset 0 2px 3px rgba(0, 0, 0, 0.35);\n        box-shadow: inset 0 2px 3px rgba(0, 0, 0, 0.35);\n    }\n\n    .default-bg .input-group-addon {\n        background-color: rgba(0, 0, 0, 0.2);\n        border-color: ");
            builder.AddContent(123, HoverColor);
            builder.AddMarkupContent(124, ";\n    }\n\n    .default-bg .form-control:focus {\n        background-color: rgba(0, 0, 0, 0.1);\n    }\n\n    .default-bg .form-control-feedback {\n         color: ");
            builder.AddContent(125, SiteInfo.TextColor);
            builder.AddMarkupContent(126, ";\n    }\n\n    .dark.header .form-control,\n    .dark.header-top .form-control {\n        border-color: #2c3836;\n    }\n    /*Icons\n                                                        ---------------------------------- */\n    .icon.default-bg {\n        background-color: ");
            builder.AddContent(127, SiteInfo.AccentColor);
            builder.AddMarkupContent(128, ";\n        color: #ffffff;\n    }\n\n    .icon.light-bg {\n        background-color: #fff;\n        color: ");
            builder.AddContent(129, SiteInfo.AccentColor);
            builder.AddMarkupContent(130, ";\n    }\n    /*Listing Items\n                                                        ---------------------------------- */\n    .listing-item .overlay-container .badge {\n        border: 1px solid ");
            builder.AddContent(131, SiteInfo.AccentColor);
            builder.AddMarkupContent(132, ";\n        background-color: rgba(255, 255, 255, 0.95);\n        color: ");
            builder.AddContent(133, SiteInfo.AccentColor);
            builder.AddMarkupContent(134, ";\n    }\n    /*Modals\n                                                        ---------------------------------- */\n    .modal-content .modal-header {\n        background-color: ");
            builder.AddContent(135, SiteInfo.AccentColor);
            builder.AddMarkupContent(136, ";\n    }\n\n    .modal-content .modal-title {\n        color: ");
            builder.AddContent(137, SiteInfo.TextColor);
            builder.AddMarkupContent(138, ";\n    }\n    /*Breadcrumb\n                                                        ---------------------------------- */\n    .banner .dark.breadcrumb-container {\n        background-color: rgba(56, 71, 68, 0.6);\n    }\n    /*Pace (Page loader)\n                                                        ---------------------------------- */\n    .page-loader-1 .pace {\n        border: 1px solid ");
            builder.AddContent(139, SiteInfo.AccentColor);
            builder.AddMarkupContent(140, ";\n    }\n\n        .page-loader-1 .pace .pace-progress {\n            background: ");
            builder.AddContent(141, SiteInfo.AccentColor);
            builder.AddMarkupContent(142, ";\n        }\n\n    .page-loader-2 .pace .pace-progress:before {\n        background: ");
            builder.AddContent(143, SiteInfo.AccentColor);
            builder.AddMarkupContent(144, ";\n    }\n\n    .page-loader-2 .pace .pace-activity {\n        border: 5px solid ");
            builder.AddContent(145, SiteInfo.AccentColor);
            builder.AddMarkupContent(146, ";\n    }\n\n        .page-loader-2 .pace .pace-activity:after {\n            border: 5px solid ");
            builder.AddContent(147, SiteInfo.AccentColor);
            builder.AddMarkupContent(148, ";\n        }\n\n        .page-loader-2 .pace .pace-activity:before {\n            border: 5px solid ");
            builder.AddContent(149, SiteInfo.AccentColor);
            builder.AddMarkupContent(150, ";\n        }\n\n    .page-loader-3 .pace .pace-progress {\n        background: ");
            builder.AddContent(151, SiteInfo.AccentColor);
            builder.AddMarkupContent(152, ";\n    }\n\n    .page-loader-4 .pace .pace-progress {\n        background: ");
            builder.AddContent(153, SiteInfo.AccentColor);
            builder.AddMarkupContent(154, ";\n    }\n\n    .page-loader-5 .pace .pace-progress:after {\n        color: ");
            builder.AddContent(155, SiteInfo.AccentColor);
            builder.AddMarkupContent(156, ";\n    }\n\n    .page-loader-6 .pace .pace-activity {\n        background: ");
            builder.AddContent(157, SiteInfo.AccentColor);
            // The navigation menu rules mix both sources. First-level link text on hover and for
            // the active item uses AccentColor, while opened items and dropdown items get a
            // HoverColor background with white text.
            builder.AddMarkupContent(158, ";\n    }\n    /* 6 Navigations\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    /* 6.1 Light Version\n                                                        ---------------------------------- */\n    /* first level menu item on hover/focus */\n    .navbar-default .navbar-nav > li > a:hover,\n    .navbar-default .navbar-nav > li > a:focus,\n    .navbar-default .navbar-nav > .active > a,\n    .navbar-default .navbar-nav > .active > a:hover,\n    .navbar-default .navbar-nav > .active > a:focus {\n        background-color: transparent;\n        color: ");
            builder.AddContent(159, SiteInfo.AccentColor);
            builder.AddMarkupContent(160, ";\n    }\n\n    .transparent-header .header:not(.dark) .navbar-nav > li.open > a,\n    .transparent-header .header:not(.dark) .navbar-nav > li > a:hover,\n    .transparent-header .header:not(.dark) .navbar-nav > li > a:focus {\n        color: ");
            builder.AddContent(161, SiteInfo.AccentColor);
            builder.AddMarkupContent(162, ";\n    }\n    /* first level menu item when opened */\n    .main-navigation .navbar-nav > .open > a,\n    .main-navigation .navbar-nav > .open > a:hover,\n    .main-navigation .navbar-nav > .open > a:focus,\n    .main-navigation .navbar-nav > .dropdown > a:focus {\n        background-color: ");
            builder.AddContent(163, HoverColor);
            builder.AddMarkupContent(164, ";\n        color: ");
            builder.AddContent(165, SiteInfo.AccentColor);
            builder.AddMarkupContent(166, ";\n        border-bottom-color: #ffffff;\n        border-right: 1px solid #f5f5f5;\n        border-left: 1px solid #f5f5f5;\n    }\n    /* second level menu item on focus/hover and when opened */\n    .dropdown-menu > li > a:hover,\n    .dropdown-menu > li > a:focus,\n    .nav .open > a,\n    .nav .open > a:hover,\n    .nav .open > a:focus,\n    .dropdown-menu > .active > a,\n    .dropdown-menu > .active > a:hover,\n    .dropdown-menu > .active > a:focus,\n    .dropdown-menu .menu > .active > a,\n    .dropdown-menu .menu > .active > a:hover,\n    .dropdown-menu .menu > .active > a:focus {\n        background-color: ");
            builder.AddContent(167, HoverColor);
            builder.AddMarkupContent(168, ";\n        color: ");
            // The white text colour here is passed as a literal through AddContent rather than
            // sitting inside the markup string. It never changes, so it behaves the same as the
            // surrounding markup.
            builder.AddContent(169, "#ffffff");
            builder.AddMarkupContent(170, ";\n        border-color: #f7f7f7;\n    }\n    /* Mega Menu\n                                                        ------------------------------ */\n    header:not(.dark) .mega-menu .menu > li > a:hover i,\n    header:not(.dark) .dropdown-menu > li > a:hover i,\n    header:not(.dark) .mega-menu .menu > li.active > a i,\n    header:not(.dark) .dropdown-menu > li.active > a i {\n        color: ");
            builder.AddContent(171, SiteInfo.AccentColor);
            builder.AddMarkupContent(172, ";\n    }\n    /* mega menu menu item on focus/hover*/\n    .mega-menu .menu > li > a:hover,\n    .mega-menu .menu > li > a:focus {\n        background-color: ");
            builder.AddContent(173, HoverColor);
            builder.AddMarkupContent(174, ";\n        color: ");
            builder.AddContent(175, "#ffffff");
            builder.AddMarkupContent(176, ";\n        border-color: #f7f7f7;\n        text-decoration: none;\n    }\n    /* Arrow for parent menu item\n                                                        ------------------------------ */\n    .header:not(.dark) .active.dropdown > a:before,\n    .header:not(.dark).centered .active.dropdown > a:before {\n        color: ");
            builder.AddContent(177, SiteInfo.AccentColor);
            builder.AddMarkupContent(178, ";\n    }\n\n    .transparent-header .header:not(.dark) .dropdown:not(.open):not(.active) > a:before {\n        color: ");
            builder.AddContent(179, SiteInfo.TextColor);
            builder.AddMarkupContent(180, ";\n    }\n\n    .transparent-header .header:not(.dark) .navbar-default .navbar-nav > .dropdown.open > a:before {\n        color: ");
            builder.AddContent(181, SiteInfo.AccentColor);
            builder.AddMarkupContent(182, ";\n    }\n\n    .dropdown .dropdown.open > a:before,\n    .header.centered:not(.dark) .dropdown .dropdown.open > a:before {\n        color: ");
            builder.AddContent(183, SiteInfo.AccentColor);
            builder.AddMarkupContent(184, ";\n    }\n    /* Mobile Menu\n                                                        ------------------------------ */\n    /* mobile menu toggle button on hover/focus */\n    .navbar-default .navbar-toggle {\n        border-color: #ccc;\n    }\n\n        .navbar-default .navbar-toggle:hover,\n        .navbar-default .navbar-toggle:focus {\n            background-color: ");
            builder.AddContent(185, HoverColor);
            builder.AddMarkupContent(186, ";\n            border-color: ");
            builder.AddContent(187, HoverColor);
            builder.AddMarkupContent(188, ";\n        }\n\n        .navbar-default .navbar-toggle .icon-bar {\n            background-color: ");
            builder.AddContent(189, HoverColor);
            builder.AddMarkupContent(190, ";\n        }\n\n        .navbar-default .navbar-toggle:hover .icon-bar,\n        .navbar-default .navbar-toggle:focus .icon-bar {\n            background-color: ");
            builder.AddContent(191, HoverColor);
            builder.AddMarkupContent(192, ";\n        }\n    /* Small devices (tablets, phones less than 767px) */\n\n    /* 6.2 Dark Version\n                                                        ------------------------------ */\n    /* first level active menu item when opened */\n    .dark.header .main-navigation .navbar-nav > .open > a,\n    .dark.header .main-navigation .navbar-nav > .open > a:hover,\n    .dark.header .main-navigation .navbar-nav > .open > a:focus,\n    .dark.header .main-navigation .navbar-nav > .dropdown > a:focus {\n        border-bottom-color: #2c3836;\n    }\n    /* second level menu item */\n    .dark.header .dropdown-menu {\n        background-color: #2c3836;\n        border: 1px solid rgba(56, 71, 68, 0.8);\n    }\n\n        .dark.header .dropdown-menu .divider {\n            background-color: #384744;\n        }\n\n        .dark.header .dropdown-menu > li > a,\n        .dark.header .mega-menu .menu > li > a {\n            border-bottom: 1px solid rgba(56, 71, 68, 0.8);\n        }\n\n            .dark.header .mega-menu .menu > li > a:hover,\n            .dark.header .mega-menu .menu > li > a:focus {\n                border-color: rgba(56, 71, 68, 0.8);\n            }\n\n            .dark.header .dropdown-menu > li > a:hover,\n            .dark.header .dropdown-menu > li > a:focus,\n            .dark.header .nav .open > a,\n            .dark.header .nav .open > a:hover,\n            .dark.header .nav .open > a:focus,\n            .dark.header .dropdown-menu > .active > a,\n            .dark.header .dropdown-menu > .active > a:hover,\n            .dark.header .dropdown-menu > .active > a:focus,\n            .dark.header .dropdown-menu .menu > .active > a,\n            .dark.header .dropdown-menu .menu > .active > a:hover,\n            .dark.header .dropdown-menu .menu > .active > a:focus {\n                border-color: rgba(56, 71, 68, 0.8);\n            }\n\n    /* 6.3 Subfooter navigation\n                                                        ------------------------------ */\n    .subfooter .navbar-default .nav > li > a:hover,\n    .subfooter .navbar-default .nav > .active > a:hover,\n    .subfooter .navbar-default .nav > .active > a:focus {\n        background-color: transparent;\n        text-decoration: underline;\n        color: ");
            builder.AddContent(193, HoverColor);
            builder.AddMarkupContent(194, ";\n    }\n    /* 6.3 Offcanvas navigation\n                                                        ------------------------------ */\n    #offcanvas .nav .open > a,\n    #offcanvas .nav .open > a:hover,\n    #offcanvas .nav .open > a:focus,\n    #offcanvas .nav > li > a:hover,\n    #offcanvas .nav > li > a:focus,\n    #offcanvas .navbar-nav > li.active > a {\n        color: ");
            builder.AddContent(195, HoverColor);
            builder.AddMarkupContent(196, ";\n        background-color: #ffffff;\n    }\n    /*Nav arrows*/\n    #offcanvas .dropdown > a:before {\n        color: ");
            builder.AddContent(197, SiteInfo.TextColor);
            builder.AddMarkupContent(198, ";\n    }\n\n    #offcanvas .dropdown.open > a:before {\n        color: ");
            builder.AddContent(199, SiteInfo.AccentColor);
            builder.AddMarkupContent(200, ";\n    }\n    /* 7 Blocks/Widgets\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    /* Social icons block\n                                                        ------------------------------ */\n    .social-links li a {\n        border: 1px solid #e7e7e7;\n        color: ");
            builder.AddContent(201, SiteInfo.TextColor);
            builder.AddMarkupContent(202, ";\n    }\n\n        .social-links li a:hover {\n            background-color: transparent;\n            border-color: ");
            builder.AddContent(203, HoverColor);
            builder.AddMarkupContent(204, ";\n            color: ");
            builder.AddContent(205, HoverColor);
            builder.AddMarkupContent(206, ";\n        }\n\n    .dark.social-links li a {\n        background-color: rgba(0, 0, 0, 0.6);\n        border: 1px solid rgba(0, 0, 0, 0.1);\n         color: ");
            builder.AddContent(207, SiteInfo.TextColor);
            builder.AddMarkupContent(208, ";\n    }\n\n    .social-links.animated-effect-1 li a:hover {\n         color: ");
            builder.AddContent(209, SiteInfo.TextColor);
            // The markup that follows starts with ' !important', so this text colour wins over
            // other rules for hovered links in the animated social links block.
            builder.AddMarkupContent(210, " !important;\n    }\n\n    .social-links.animated-effect-1 li a:after {\n        background-color: ");
            builder.AddContent(211, SiteInfo.AccentColor);
            builder.AddMarkupContent(212, ";\n    }\n\n    .default.social-links li a {\n        background-color: ");
            builder.AddContent(213, SiteInfo.AccentColor);
            // This rule's border colour is written directly into the markup. It matches HoverColor
            // only while that constant keeps its current value.
            builder.AddMarkupContent(214, ";\n        border: 1px solid #B12B3D;\n        color: #ffffff;\n    }\n\n        .default.social-links li a:hover {\n            background-color: ");
            builder.AddContent(215, HoverColor);
            builder.AddMarkupContent(216, ";\n            color: ");
            builder.AddContent(217, SiteInfo.TextColor);
            builder.AddMarkupContent(218, ";\n        }\n    /*Header Top Dropdowns*/\n    .header-top:not(.dark) .social-links .dropdown.open > button > i:before {\n        color: ");
            builder.AddContent(219, SiteInfo.AccentColor);
            builder.AddMarkupContent(220, ";\n    }\n\n    .header-top.colored .social-links .dropdown > button > i:before,\n    .header-top.colored .social-links .dropdown.open > button > i:before {\n         color: ");
            builder.AddContent(221, SiteInfo.TextColor);
            builder.AddMarkupContent(222, ";\n    }\n\n    .dark.header-top .dropdown-menu {\n        border: 1px solid #242d2b;\n        border-top: none;\n        background: #2c3836;\n    }\n\n    .header-dropdown-buttons .btn-group .dropdown-menu {\n        border: none;\n    }\n\n    /*Header Dropdowns (search, cart etc)\n                                                        ---------------------------------- */\n    .header-dropdown-buttons .btn-group > .btn {\n        background-color: #f2f2f2;\n        border: 1px solid #e9e9e9;\n    }\n\n        .header-dropdown-buttons .btn-group > .btn:hover {\n            background-color: ");
            builder.AddContent(223, SiteInfo.AccentColor);
            builder.AddMarkupContent(224, ";\n            color: ");
            builder.AddContent(225, SiteInfo.TextColor);
            builder.AddMarkupContent(226, ";\n            border-color: #B12B3D;\n        }\n\n    .header-dropdown-buttons .btn-group.open > .btn {\n        background-color: ");
            builder.AddContent(227, SiteInfo.AccentColor);
            builder.AddMarkupContent(228, ";\n         color: ");
            builder.AddContent(229, SiteInfo.TextColor);
            builder.AddMarkupContent(230, ";\n        border-color: #B12B3D;\n    }\n\n    .colored.header-top .dropdown-menu {\n        border: 1px solid ");
            builder.AddContent(231, SiteInfo.AccentColor);
            builder.AddMarkupContent(232, ";\n        background: ");
            builder.AddContent(233, SiteInfo.AccentColor);
            builder.AddMarkupContent(234, ";\n    }\n    /* Media\n                                                        ---------------------------------- */\n    .media:hover .icon {\n        background-color: transparent;\n        color: ");
            builder.AddContent(235, SiteInfo.AccentColor);
            builder.AddMarkupContent(236, ";\n        border: 1px solid ");
            builder.AddContent(237, SiteInfo.AccentColor);
            builder.AddMarkupContent(238, ";\n    }\n    /* Pricing tables\n                                                        ---------------------------------- */\n    .popover-title {\n        background-color: ");
            builder.AddContent(239, SiteInfo.AccentColor);
            builder.AddMarkupContent(240, ";\n         color: ");
            builder.AddContent(241, SiteInfo.TextColor);
            builder.AddMarkupContent(242, ";\n    }\n    /* Tags cloud block\n                                                        ---------------------------------- */\n    .tag a {\n        color: ");
            builder.AddContent(243, SiteInfo.TextColor);
            builder.AddMarkupContent(244, ";\n        background-color: ");
            builder.AddContent(245, SiteInfo.AccentColor);
            builder.AddMarkupContent(246, ";\n        border: 1px solid #B12B3D;\n    }\n\n        .tag a:hover {\n            color: ");
            builder.AddContent(247, SiteInfo.AccentColor);
            builder.AddMarkupContent(248, ";\n            background-color: #ffffff;\n            border-color: #B12B3D;\n            text-decoration: none;\n        }\n    /* 8 Main Slideshow\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    .tp-bannertimer {\n        background-color: rgba(33, 187, 157, 0.8);\n    }\n    /* 9 Owl Carousel\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    .content-slider-with-large-controls .owl-buttons .owl-prev:after,\n    .content-slider-with-large-controls-autoplay .owl-buttons .owl-prev:after {\n        color: ");
            builder.AddContent(249, SiteInfo.AccentColor);
            builder.AddMarkupContent(250, ";\n    }\n\n    .content-slider-with-large-controls .owl-buttons .owl-next:after,\n    .content-slider-with-large-controls-autoplay .owl-buttons .owl-next:after {\n        color: ");
            builder.AddContent(251, SiteInfo.AccentColor);
            // The final markup closes the last rule. CloseElement then ends the style element, and
            // everything after it is the visible layout.
            builder.AddMarkupContent(252, ";\n    }\n\n");
            builder.CloseElement();
            builder.AddMarkupContent(253, "\n");

            // The whole visible layout is the ChildContent of CascadingBlazoredModal. That
            // component cascades the modal service to the components inside it and hosts the
            // dialogs they open, including the one from ShowTextViewer.
            builder.OpenComponent<CascadingBlazoredModal>(254);
            // The fragment runs when CascadingBlazoredModal renders, using the builder passed in
            // as content. It reads Body and the SiteInfo colours at that moment, and its sequence
            // numbers continue from the outer numbering, starting at 256.
            builder.AddAttribute(255, "ChildContent", (RenderFragment)(content =>
            {
                // Outermost visible wrapper. It and the 'no-trans transparent-header' div below
                // are the last two elements closed at the end of the fragment.
                content.OpenElement(256, "div");
                content.AddAttribute(257, ScopeId);

                content.OpenElement(258, "div");
                // The 'transparent-header' class on this wrapper is what the stylesheet's
                // '.transparent-header' selectors above match against.
                content.AddAttribute(259, "class", "no-trans transparent-header");
                content.AddAttribute(260, ScopeId);

                content.OpenElement(261, "div");
                // The EventCallback is created with this component as its receiver, so Blazor's
                // event handling re-renders the layout after ScrollToTop is invoked. The clickable
                // element is a circle with an up-arrow icon added as raw markup.
                content.AddAttribute(262, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ScrollToTop));
                content.AddAttribute(263, "class", "scrollToTop circle");
                content.AddAttribute(264, ScopeId);
                // The builder does not touch raw markup, so the scope attribute is typed into the
                // string by hand and must match ScopeId.
                content.AddMarkupContent(265, "<i class=\"icon-up-open-big\" b-sqgpggpbft></i>");
                content.CloseElement();
                content.AddMarkupContent(266, "\n\n            \n            \n            ");

                content.OpenElement(267, "div");
                content.AddAttribute(268, "class", "page-wrapper");
                // The page wrapper's inline background comes from SiteInfo.BackgroundColor at each
                // render. The wrapper holds the header container, the routed page and the footer,
                // and it is closed by the third-to-last CloseElement of the fragment.
                content.AddAttribute(269, "style", $"background-color:{SiteInfo.BackgroundColor};");
                content.AddAttribute(270, ScopeId);

                content.OpenElement(271, "div");
                content.AddAttribute(272, "class", "header-container");
                // The same BarBackgroundColor value is repeated inline on the header container,
                // the header, the inner container and the right column. Each of them reads
                // SiteInfo separately during the render.
                content.AddAttribute(273, "style", $"background-color:{SiteInfo.BarBackgroundColor}; ");
                content.AddAttribute(274, ScopeId);
                // Inline rules show an element with class hiddenMenu while the link directly
                // before it is hovered, and keep it visible while the pointer is over the menu
                // itself. A submenu placed right after its link therefore opens on hover without
                // any script.
                content.AddMarkupContent(275, "<style type=\"text/css\" b-sqgpggpbft>\n                        ul li a:hover + .hiddenMenu,\n                        .hiddenMenu:hover {\n                            display: block;\n                        }\n                    </style>\n                    ");

                content.OpenElement(276, "header");
                content.AddAttribute(277, "class", "header fixed clearfix");
                // Sets border-width to zero inline on the header, which overrides any border width
                // coming from class rules.
                content.AddAttribute(278, "style", $"background-color:{SiteInfo.BarBackgroundColor}; border-width:0px;");
                content.AddAttribute(279, ScopeId);

                content.OpenElement(280, "div");
                content.AddAttribute(281, "class", "container");
                content.AddAttribute(282, "style", $"background-color:{SiteInfo.BarBackgroundColor};");
                content.AddAttribute(283, ScopeId);

                content.OpenElement(284, "div");
                content.AddAttribute(285, "class", "row");
                content.AddAttribute(286, ScopeId);

                content.OpenElement(287, "div");
                content.AddAttribute(288, "class", "col-md-3");
                content.AddAttribute(289, ScopeId);

                content.OpenElement(290, "div");
                content.AddAttribute(291, "class", "header-left clearfix");
                content.AddAttribute(292, ScopeId);
                // Logo markup that links to the site root. Like the other raw strings, it carries
                // the scope attribute as literal text.
                content.AddMarkupContent(293, "<div id=\"logo\" class=\"logo\" b-sqgpggpbft><a href=\"/\" b-sqgpggpbft><div b-sqgpggpbft><img width=\"30\" height=\"30\" src=\"/img/codericon.png\" href=\"~/img/codericon.png\" b-sqgpggpbft></div></a></div>\n\n                                        ");

                content.OpenElement(294, "div");
                content.AddAttribute(295, "class", "site-slogan");
                content.AddAttribute(296, "style", $"color:{SiteInfo.TextColor};");
                content.AddAttribute(297, ScopeId);
                // The slogan is whatever FrameWork.ToString() yields, followed by ' App
                // Templates'. For a value whose name is X, the header shows 'X App Templates'. It
                // changes when SelectFrameWork assigns SiteInfo.FrameWork and the layout
                // re-renders.
                content.AddContent(298, SiteInfo.FrameWork.ToString());
                content.AddMarkupContent(299, " App Templates\n                                        ");
                content.CloseElement();

                // These two calls close the header-left div and the col-md-3 column. The slogan
                // div was already closed just above.
                content.CloseElement();
                content.CloseElement();
                content.AddMarkupContent(300, "\n                                ");

                content.OpenElement(301, "div");
                content.AddAttribute(302, "class", "col-md-9");
                content.AddAttribute(303, "style", $"background-color:{SiteInfo.BarBackgroundColor};");
                content.AddAttribute(304, ScopeId);

                content.OpenElement(305, "div");
                content.AddAttribute(306, "class", "header-right clearfix");
                content.AddAttribute(307, ScopeId);

                content.OpenElement(308, "div");
                content.AddAttribute(309, "class", "main-navigation  animated");
                content.AddAttribute(310, ScopeId);
                // TopMenuHeader sits inside the main-navigation div and receives no parameters
                // from this layout.
                content.OpenComponent<TopMenuHeader>(311);
                content.CloseComponent();
                content.CloseElement();

                // These six closes unwind header-right, col-md-9, row, container, header and
                // header-container, in that order. Adding or removing an element in the header
                // means adjusting this count, or the article and footer end up nested inside the
                // header.
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
                content.AddMarkupContent(312, "\n\n                ");

                content.OpenElement(313, "article");
                content.AddAttribute(314, ScopeId);
                // Body is the routed page supplied through LayoutComponentBase. Wrapping it in an
                // article places every page between the header and the footer inside the page
                // wrapper.
                content.AddContent(315, Body);
                content.CloseElement();
                content.AddMarkupContent(316, "\n\n                ");

                // FooterView follows the article inside the page wrapper and receives no
                // parameters.
                content.OpenComponent<FooterView>(317);
                content.CloseComponent();

                // These last three closes end the page wrapper, the 'no-trans transparent-header'
                // div and the outermost div. Every element the fragment opens must be closed
                // before CloseComponent ends the modal host.
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// The handlers are attached to static events once for each initialisation of this
        /// component, and Dispose detaches them again. Current is only assigned after the
        /// subscription is in place.
        /// </summary>
        protected override void OnInitialized()
        {
            // The base call runs first. The handlers that follow capture this instance through JS,
            // StateHasChanged and the two handler fields.
            base.OnInitialized();
            // Assigning to the field inside the += expression stores the delegate and subscribes
            // it in one step. Because the lambda is async and EventHandler returns void, whoever
            // raises the event does not wait for the alert or the item lookup to finish. The bool
            // argument carries the outcome, with true meaning success.
            CookUpServices.EventChanged += submitted = async (s, e) =>
            {
                if(e)
                {
                    // On success the alert names SiteInfo.FrameWork as it is when the event
                    // arrives, not as it was when the submission started.
                    await JS.InvokeVoidAsync("alert", $"Summited to {SiteInfo.FrameWork}😊👍✅");
                }
                else
                {
                    // On failure the wording depends on static state in SubmitPage. When isUpdate
                    // is true, the update message is shown and the cleanup below is skipped.
                    if(SubmitPage.isUpdate)
                    {
                        await JS.InvokeVoidAsync("alert", "Failed to update 😌");
                    }
                    else
                    {
                        await JS.InvokeVoidAsync("alert", "Failed to submit 😌");
                        // Cleanup runs only for a failed new submission that has a Repo set. It
                        // fetches the item list from DataServiceProvider and searches it for an
                        // entry with the same ProjectUrl.
                        if (SubmitPage.Repo is not null)
                        {
                           var items = await DataServiceProvider.GetItemsAsync();
                            // A null list ends the handler here, after the failure alert has
                            // already been shown.
                            if (items is null) return;

                            // FirstOrDefault takes only the first entry whose ProjectUrl matches,
                            // and any later entries with the same URL stay in the list. For
                            // example, if entries A and B both have URL u and Repo.ProjectUrl is
                            // u, only A is removed. If nothing matches, the list is left as it
                            // was.
                            var item = items.Where(p => p.ProjectUrl == SubmitPage.Repo.ProjectUrl).FirstOrDefault();
                            if (item is not null)
                            {
                                items.Remove(item);
                            }
                        }
                    }
                }
            };

            // A route that changes the framework loads its items; rendering again then brings the
            // stylesheet, slogan and backgrounds in line with it.
            DataServiceProvider.ItemsLoaded += itemsLoaded = (s, e) => StateHasChanged();

            // Replaces any layout instance that Current held before, so static callers from now on
            // reach this one.
            Current = this;
        }
        /// <summary>
        /// Shows the message through the browser's global alert function. Because the method is
        /// async void, callers get control back without waiting for the user to dismiss the alert.
        /// </summary>
        public async void ShowAlert(string message)
        {
            await JS.InvokeVoidAsync("alert", message);
        }
        /// <summary>
        /// Invokes the global JavaScript function OnScrollEvent, which must be defined on the page.
        /// It is wired to the scroll-to-top circle in BuildRenderTree.
        /// </summary>
        public async void ScrollToTop()
        {
            await JS.InvokeVoidAsync("OnScrollEvent");
        }
        /// <summary>
        /// This holds the one dialog opened through ShowTextViewer. A second call replaces the
        /// reference without closing the earlier dialog.
        /// </summary>
        public IModalReference Dialog { get; private set; }

        /// <summary>
        /// Calling this with no open dialog does nothing, so repeated calls are harmless. Pass true
        /// to re-render the layout after the dialog closes. The reference is cleared last, so
        /// ShowTextViewer can open a new dialog afterwards.
        /// </summary>
        public void CloseDialog(bool state = false)
        {
            if (Dialog is null) return;
            Dialog.Close();
            if (state)
            {
                StateHasChanged();
            }
            Dialog = null;
        }

        /// <summary>
        /// Opens TextViewerDialog with the title 'Select Books' through the injected modal service.
        /// It stores the returned reference so CloseDialog can close that dialog later.
        /// </summary>
        public void ShowTextViewer()
        {
            Dialog = modal.Show<TextViewerDialog>("Select Books");
        }
        /// <summary>
        /// Paths without a leading slash resolve against the app's base URI, so 'privacy' lands
        /// under whatever base address the page declares. The about route below works the same way.
        /// </summary>
        public void ShowPrivacy()
        {
            Navigation.NavigateTo("privacy");
        }
        public void NavigateToAbout()
        {
            Navigation.NavigateTo("about");
        }
        /// <summary>
        /// The submit route carries the framework as it is at call time; for example, a value named
        /// X gives 'submit-form/X'.
        /// </summary>
        public void NavigateToSubmitForm()
        {
            Navigation.NavigateTo($"submit-form/{SiteInfo.FrameWork}");
        }

        /// <summary>
        /// SiteInfo.FrameWork is assigned first so that the queued render, and any code that reads
        /// SiteInfo after navigating, sees the new value. StateHasChanged refreshes this layout's
        /// slogan and stylesheet, and the route then carries the same value. For example, a value
        /// named X navigates to 'framework/X'.
        /// </summary>
        public void SelectFrameWork(FrameWork frameWork)
        {
            SiteInfo.FrameWork = frameWork;
            StateHasChanged();
            Navigation.NavigateTo($"framework/{frameWork}");
        }

        /// <summary>
        /// Always navigates to the same route, with the literal segment 2000 as its parameter.
        /// </summary>
        public void NavigateToCount()
        {
            Navigation.NavigateTo("counter/2000");
        }

        /// <summary>
        /// Navigates to 'search/', leaving the segment after the slash empty.
        /// </summary>
        public void NavigateToSearch()
        {
            Navigation.NavigateTo("search/");
        }

        /// <summary>
        /// Returns the interop Task so callers can await completion. The global copyClipboard
        /// function receives the element's id, not the text to copy.
        /// </summary>
        public async Task CopyTextToClipboard(string elementId)
        {
          await  JS.InvokeVoidAsync("copyClipboard", elementId);
        }

        /// <summary>
        /// Builds 'details/{framework}/{slug}' from the current SiteInfo.FrameWork and the item's
        /// Slug. A null item throws a NullReferenceException before any navigation takes place.
        /// </summary>
        public void NavigateToDetails(ProjectItem item)
        {
            Navigation.NavigateTo($"details/{SiteInfo.FrameWork}/{item.Slug}");
        }

        /// <summary>
        /// The category is formatted by its default string conversion inside the path. For
        /// framework X and category C, this gives 'category/X/C'.
        /// </summary>
        public void NavigateToCategory(Category categoryParam)
        {
            Navigation.NavigateTo($"category/{SiteInfo.FrameWork}/{categoryParam}");
        }

        /// <summary>
        /// Both fields are null if OnInitialized never ran, and removing a null delegate does
        /// nothing, so Dispose is harmless in that case. Current keeps whatever value it held.
        /// </summary>
        public void Dispose()
        {
            CookUpServices.EventChanged -= submitted;
            DataServiceProvider.ItemsLoaded -= itemsLoaded;
        }
    }
}
