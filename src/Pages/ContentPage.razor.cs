/*
 * Writes a site stylesheet into the page and then shows the caller's Content inside a
 * CascadingBlazoredModal, all through one hand-written BuildRenderTree. The stylesheet is one
 * style element. Its fixed CSS text is split into pieces, and the colour values between the pieces
 * come from SiteInfo's text and accent colours and a constant hover colour. Two local helpers emit
 * the pieces and the colours in turn and share one counter, which numbers those frames 1 to 251 in
 * call order. The style element uses number 0, and the modal wrapper uses fixed numbers from 252
 * up, so the count and order of the helper calls are tied to those fixed numbers.
 */
using Blazor_App.Shared;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;


namespace VeldaVan.Blazor.Pages
{
    /// <summary>
    /// Component with no Razor markup of its own: everything it shows comes from the
    /// BuildRenderTree override. Its one parameter, Content, is the fragment placed inside the
    /// modal wrapper after the stylesheet.
    /// </summary>
    public class ContentPage : ComponentBase
    {
        /// <summary>
        /// colour used for hover, focus and active states
        /// </summary>
        private const string HoverColor = "#B12B3D";

        /// <summary>
        /// The content to display in the layout
        /// </summary>
        [Parameter]
        public RenderFragment Content { get; set; }

        /// <summary>
        /// provides access to modals
        /// </summary>
        [Inject]
        private IModalService modal { get; set; }

        [Inject]
        private IJSRuntime JS { get; set; }

        /// <summary>
        /// provides access to interact with page URL
        /// </summary>
        [Inject]
        private NavigationManager Navigation { get; set; }

        /// <summary>
        /// Writes the themed stylesheet and wraps the content in the modal container
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Both site colours are read once at the start of each render, so every rule in this
            // stylesheet gets the same values. A change in SiteInfo shows up only on the next
            // render of this component.
            string textColor = SiteInfo.TextColor;
            // The accent colour fills backgrounds, borders and link colours of highlighted
            // elements. The text colour is used for body text and for content placed on accent
            // backgrounds, such as table headers, .default-bg blocks and default buttons.
            string accentColor = SiteInfo.AccentColor;
            // Shared counter for frame sequence numbers. It starts at 1 because 0 is taken by the
            // style element opened below. Each Css or Color call takes the current value and then
            // adds one, so the 251 calls in this method use 1 through 251 in the order they are
            // written.
            int sequence = 1;

            // Css adds its string as a markup frame, so the fixed CSS text goes into the style
            // element exactly as written, newlines and indentation included.
            void Css(string markup) => builder.AddMarkupContent(sequence++, markup);
            // Color adds its value as a text frame, not as markup, so the colour string is placed
            // as plain text between the fixed CSS pieces. It shares the counter with Css, so
            // swapping, adding or removing any call renumbers every frame after it.
            void Color(string value) => builder.AddContent(sequence++, value);

            // Everything up to the CloseElement below is the content of this one style element.
            // The CSS is built by alternating a Css piece, which ends just after a property name,
            // with a Color value that fills in that property.
            builder.OpenElement(0, "style");
            // Worked example: with a text colour of #333333, this piece, the next Color call and
            // the start of the next piece produce body { color: #333333; }. Each Css piece opens
            // with the semicolon that ends the previous declaration.
            Css("\n    body {\n        color: ");
            Color(textColor);
            // Links inside list items use the text colour, while plain links use the accent
            // colour. The selector li a is more specific than a, so list links keep the text
            // colour whichever rule comes first.
            Css(";\n\n    }\n\n    li a {\n        font-weight: bold;\n        color: ");
            Color(textColor);
            Css(";\n    }\n\n    a {\n        color: ");
            Color(accentColor);
            // Italic elements also get bold weight and the text colour.
            Css(";\n        cursor: pointer;\n        font-weight: bold;\n    }\n\n    i {\n        font-weight: bold;\n        color: ");
            Color(textColor);
            // The a:hover, a:focus and a:active states all take HoverColor, so a link in any of
            // these states shows the same colour.
            Css(";\n    }\n\n    a:hover {\n        color: ");
            Color(HoverColor);
            Css(";\n        font-weight: bold;\n    }\n\n    a:focus,\n    a:active {\n        color: ");
            Color(HoverColor);
            // Highlighted text (mark and .mark) gets the accent colour as its background, with the
            // white text colour written into the markup.
            Css(";\n    }\n\n    mark,\n    .mark {\n        background-color: ");
            Color(accentColor);
            Css(";\n        color: #ffffff;\n    }\n\n    .text-default {\n        color: ");
            Color(accentColor);
            // Colored tables: the bottom border and the header cells take the accent colour, and
            // header text takes the text colour.
            Css(";\n    }\n    /* Tables\n                                                        ---------------------------------- */\n    .table.table-colored {\n        border-bottom-color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .table-colored > thead > tr > th {\n        border-color: ");
            Color(accentColor);
            Css(";\n        background-color: ");
            Color(accentColor);
            Css(";\n        color: ");
            Color(textColor);
            // The dark header rules in this piece use fixed colours written into the markup. Only
            // .header-top.colored gets a site colour, the accent, for both its background and its
            // bottom border.
            Css(";\n    }\n    /* 2- Layout\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    .header-top.dark {\n        background-color: #2c3836;\n        border-bottom: 1px solid #242d2b;\n    }\n\n    .header.dark {\n        background-color: #384744;\n        border-top-color: #384744;\n    }\n\n    .header-top.colored {\n        background-color: ");
            Color(accentColor);
            Css(";\n        border-bottom: 1px solid ");
            Color(accentColor);
            // .default-bg blocks pair an accent background with text-coloured content. Later rules
            // for buttons and form controls inside .default-bg build on this pairing.
            Css(";\n    }\n\n    .default-bg {\n        background-color: ");
            Color(accentColor);
            Css(";\n        color: ");
            Color(textColor);
            // The transparent header, fixed navigation and translucent background rules in this
            // piece keep fixed rgba colours. The only rule here that uses a site colour is
            // .default-hovered on hover, which gets the accent.
            Css(";\n    }\n    /*Transparent Header*/\n    .transparent-header header.header.dark.transparent-header-on {\n        background-color: rgba(56, 71, 68, 0.8);\n        border-top-color: rgba(36, 45, 43, 0.5);\n    }\n    /*Fixed Navigation*/\n    .fixed-header-on .dark.header.fixed {\n        background-color: rgba(56, 71, 68, 0.95);\n    }\n    /* Small devices (tablets, 768px and up) */\n\n    /*Translucent Backgrounds*/\n    .default-translucent-bg:after {\n        background-color: rgba(33, 187, 157, 0.7);\n    }\n\n    .default-translucent-bg.hovered:hover:after {\n        background-color: rgba(33, 187, 157, 0.8);\n    }\n\n    .default-hovered:hover:after,\n    .default-hovered:hover {\n        background-color: ");
            Color(accentColor);
            Css(";\n    }\n    /* 4 Pages\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    /* Blog Timeline layout\n                                                        ---------------------------------- */\n    .timeline-date-label:after {\n        background-color: ");
            Color(accentColor);
            // Default buttons: text colour on an accent background, with a matching accent border.
            Css(";\n    }\n    /* 5 Components\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    /* Buttons\n                                                        ---------------------------------- */\n    /*Default Button*/\n    .btn-default {\n        color: ");
            Color(textColor);
            Css(";\n        background-color: ");
            Color(accentColor);
            Css(";\n        border-color: ");
            Color(accentColor);
            // In the hover, focus, active and open dropdown toggle states, a default button swaps
            // its background and border to HoverColor. Its text stays in the text colour.
            Css(";\n    }\n\n        .btn-default:hover,\n        .btn-default:focus,\n        .btn-default.focus,\n        .btn-default:active,\n        .btn-default.active,\n        .open > .dropdown-toggle.btn-default {\n            color: ");
            Color(textColor);
            Css(";\n            background-color: ");
            Color(HoverColor);
            Css(";\n            border-color: ");
            Color(HoverColor);
            // Disabled default buttons keep the accent background but take HoverColor for the
            // border.
            Css(";\n        }\n\n        .btn-default.disabled,\n        .btn-default[disabled],\n        fieldset[disabled] .btn-default {\n            background-color: ");
            Color(accentColor);
            Css(";\n            border-color: ");
            Color(HoverColor);
            // Transparent default buttons show only an accent border around text-coloured content.
            Css(";\n        }\n\n    .btn-default-transparent {\n        color: ");
            Color(textColor);
            Css(";\n        background-color: transparent;\n        border-color: ");
            Color(accentColor);
            // On hover, focus or active the transparent button fills with HoverColor. In this
            // state its border colour is fixed in the next markup piece and is not one of the site
            // colours.
            Css(";\n    }\n\n        .btn-default-transparent:hover,\n        .btn-default-transparent:focus,\n        .btn-default-transparent.focus,\n        .btn-default-transparent:active,\n        .btn-default-transparent.active,\n        .open > .dropdown-toggle.btn-default-transparent {\n            color: ");
            Color(textColor);
            Css(";\n            background-color: ");
            Color(HoverColor);
            // Inside .default-bg or .default-translucent-bg both button kinds become white, with
            // HoverColor text on a white background and border.
            Css(";\n            border-color: #188771;\n        }\n\n    .default-bg .btn-default,\n    .default-translucent-bg .btn-default,\n    .default-bg .btn-default-transparent,\n    .default-translucent-bg .btn-default-transparent {\n        color: ");
            Color(HoverColor);
            // In their interactive states these buttons go transparent, with text-coloured content
            // and an accent border.
            Css(";\n        background-color: #ffffff;\n        border-color: #ffffff;\n    }\n\n        .default-bg .btn-default:hover,\n        .default-translucent-bg .btn-default:hover,\n        .default-bg .btn-default:focus,\n        .default-translucent-bg .btn-default:focus,\n        .default-bg .btn-default.focus,\n        .default-translucent-bg .btn-default.focus,\n        .default-bg .btn-default:active,\n        .default-translucent-bg .btn-default:active,\n        .default-bg .btn-default.active,\n        .default-translucent-bg .btn-default.active,\n        .default-bg .open > .dropdown-toggle.btn-default,\n        .default-translucent-bg .open > .dropdown-toggle.btn-default,\n        .default-bg .btn-default-transparent:hover,\n        .default-translucent-bg .btn-default-transparent:hover,\n        .default-bg .btn-default-transparent:focus,\n        .default-translucent-bg .btn-default-transparent:focus,\n        .default-bg .btn-default-transparent.focus,\n        .default-translucent-bg .btn-default-transparent.focus,\n        .default-bg .btn-default-transparent:active,\n        .default-translucent-bg .btn-default-transparent:active,\n        .default-bg .btn-default-transparent.active,\n        .default-translucent-bg .btn-default-transparent.active,\n        .default-bg .open > .dropdown-toggle.btn-default-transparent,\n        .default-translucent-bg .open > .dropdown-toggle.btn-default-transparent {\n             color: ");
            Color(textColor);
            Css(";\n            background-color: transparent;\n            border-color: ");
            Color(accentColor);
            // White buttons keep a white background and border. Only the text changes, from the
            // text colour to HoverColor in the interactive states.
            Css(";\n        }\n    /*White Button*/\n    .btn-white {\n        color: ");
            Color(textColor);
            Css(";\n        background-color: #ffffff;\n        border-color: #ffffff;\n    }\n\n        .btn-white:hover,\n        .btn-white:focus,\n        .btn-white.focus,\n        .btn-white:active,\n        .btn-white.active,\n        .open > .dropdown-toggle.btn-white {\n            color: ");
            Color(HoverColor);
            // Hover transition effects: the sweep, bounce and out variants clear their own
            // background on hover and paint a HoverColor :before layer. The in variants carry a
            // HoverColor background, also on hover, with a white :before layer.
            Css(";\n            background-color: #ffffff;\n            border-color: #ffffff;\n        }\n    /*Background Transition*/\n    .hvr-sweep-to-right:hover,\n    .hvr-sweep-to-left:hover,\n    .hvr-sweep-to-bottom:hover,\n    .hvr-sweep-to-top:hover,\n    .hvr-bounce-to-right:hover,\n    .hvr-bounce-to-left:hover,\n    .hvr-bounce-to-bottom:hover,\n    .hvr-bounce-to-top:hover,\n    .hvr-radial-out:hover,\n    .hvr-rectangle-out:hover,\n    .hvr-shutter-out-horizontal:hover,\n    .hvr-shutter-out-vertical:hover {\n        background: transparent;\n    }\n\n    .hvr-radial-in,\n    .hvr-rectangle-in,\n    .hvr-shutter-in-horizontal,\n    .hvr-shutter-in-vertical {\n        background: ");
            Color(HoverColor);
            Css(";\n    }\n\n        .hvr-radial-in:hover,\n        .hvr-rectangle-in:hover,\n        .hvr-shutter-in-horizontal:hover,\n        .hvr-shutter-in-vertical:hover {\n            background: ");
            Color(HoverColor);
            Css(";\n        }\n\n        .hvr-radial-in:before,\n        .hvr-rectangle-in:before,\n        .hvr-shutter-in-horizontal:before,\n        .hvr-shutter-in-vertical:before {\n            background: #ffffff;\n        }\n\n    .hvr-sweep-to-right:before,\n    .hvr-sweep-to-left:before,\n    .hvr-sweep-to-bottom:before,\n    .hvr-sweep-to-top:before,\n    .hvr-bounce-to-right:before,\n    .hvr-bounce-to-left:before,\n    .hvr-bounce-to-bottom:before,\n    .hvr-bounce-to-top:before,\n    .hvr-radial-out:before,\n    .hvr-rectangle-out:before,\n    .hvr-shutter-out-horizontal:before,\n    .hvr-shutter-out-vertical:before {\n        background: ");
            Color(HoverColor);
            // When an ancestor has .no-csstransitions, the in variants drop their background.
            // Every listed variant then gets a plain HoverColor background on hover.
            Css(";\n    }\n    /*ie9*/\n    .no-csstransitions .hvr-radial-in,\n    .no-csstransitions .hvr-rectangle-in,\n    .no-csstransitions .hvr-shutter-in-horizontal,\n    .no-csstransitions .hvr-shutter-in-vertical {\n        background: transparent;\n    }\n\n        .no-csstransitions .hvr-sweep-to-right:hover,\n        .no-csstransitions .hvr-sweep-to-left:hover,\n        .no-csstransitions .hvr-sweep-to-bottom:hover,\n        .no-csstransitions .hvr-sweep-to-top:hover,\n        .no-csstransitions .hvr-bounce-to-right:hover,\n        .no-csstransitions .hvr-bounce-to-left:hover,\n        .no-csstransitions .hvr-bounce-to-bottom:hover,\n        .no-csstransitions .hvr-bounce-to-top:hover,\n        .no-csstransitions .hvr-radial-out:hover,\n        .no-csstransitions .hvr-rectangle-out:hover,\n        .no-csstransitions .hvr-shutter-out-horizontal:hover,\n        .no-csstransitions .hvr-shutter-out-vertical:hover,\n        .no-csstransitions .hvr-radial-in:hover,\n        .no-csstransitions .hvr-rectangle-in:hover,\n        .no-csstransitions .hvr-shutter-in-horizontal:hover,\n        .no-csstransitions .hvr-shutter-in-vertical:hover {\n            background: ");
            Color(HoverColor);
            // Links inside image overlays use the text colour.
            Css(";\n        }\n    /* Image overlay\n                                                        ---------------------------------- */\n    .overlay-top a,\n    .overlay-bottom a,\n    .overlay-to-top a {\n        color: ");
            Color(textColor);
            // Pagination hover sets background-color twice in one block. The later HoverColor
            // declaration wins over the earlier transparent one, so hovered page links get a
            // HoverColor background and border with text-coloured numbers.
            Css(";\n    }\n    /* Pager\n                                                        ---------------------------------- */\n    ul.pagination li > a:hover,\n    ul.pagination li > a:focus {\n        background-color: transparent;\n        color: ");
            Color(textColor);
            Css(";\n        background-color: ");
            Color(HoverColor);
            Css(";\n        border-color: ");
            Color(HoverColor);
            // The active page link gets an accent background and border with HoverColor text, both
            // at rest and on hover or focus.
            Css(";\n    }\n\n    ul.pagination li.active a,\n    .pagination > .active > a:hover,\n    .pagination > .active > a:focus {\n        color: ");
            Color(HoverColor);
            Css(";\n        background-color: ");
            Color(accentColor);
            Css(";\n        border-color: ");
            Color(accentColor);
            // Banner breadcrumb links take HoverColor on hover.
            Css(";\n    }\n    /* Breadcrumb\n                                                        ---------------------------------- */\n    .banner .breadcrumb > li a:hover {\n        color: ");
            Color(HoverColor);
            // Style-2 pills, when active or hovered, show accent text on a fixed light background
            // and border.
            Css(";\n    }\n    /* Nav pills\n                                                        ---------------------------------- */\n    .nav-pills.style-2 > li.active > a,\n    .nav-pills.style-2 > li.active > a:hover,\n    .nav-pills.style-2 > li.active > a:focus,\n    .nav-pills.style-2 > li > a:hover,\n    .nav-pills.style-2 > li > a:focus {\n        color: ");
            Color(accentColor);
            // Stacked pills show accent text on a transparent background when active, hovered or
            // focused.
            Css(";\n        background-color: #fafafa;\n        border: 1px solid #eaeaea;\n    }\n\n    .nav-pills.nav-stacked > li.active > a,\n    .nav-pills.nav-stacked > li.active > a:hover,\n    .nav-pills.nav-stacked > li.active > a:focus,\n    .nav-pills.nav-stacked > li > a:hover,\n    .nav-pills.nav-stacked > li > a:focus {\n        color: ");
            Color(accentColor);
            // The :after marker of an active pill takes the accent colour. For stacked pills
            // without list-style-icons, it changes to HoverColor when the item is hovered or
            // focused.
            Css(";\n        background-color: transparent;\n        border-color: transparent;\n    }\n\n    .nav-pills > li.active > a:after {\n        color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .nav-pills.nav-stacked:not(.list-style-icons) > li.active > a:hover:after,\n    .nav-pills.nav-stacked:not(.list-style-icons) > li.active > a:focus:after,\n    .nav-pills.nav-stacked:not(.list-style-icons) > li > a:hover:after,\n    .nav-pills.nav-stacked:not(.list-style-icons) > li > a:focus:after {\n        color: ");
            Color(HoverColor);
            // Icons in stacked pills with list-style-icons default to the text colour. They switch
            // to HoverColor when the item is active, hovered or focused.
            Css(";\n    }\n\n    .nav-pills.nav-stacked.list-style-icons > li > a > i {\n         color: ");
            Color(textColor);
            Css(";\n    }\n\n    .nav-pills.nav-stacked.list-style-icons > li.active > a > i,\n    .nav-pills.nav-stacked.list-style-icons > li > a:hover > i,\n    .nav-pills.nav-stacked.list-style-icons > li > a:focus > i {\n        color: ");
            Color(HoverColor);
            // Footer pill links inside .dark use the text colour, including the active link, and
            // turn HoverColor only on hover.
            Css(";\n    }\n    /*footer*/\n    .dark .footer-content .nav-pills > li > a,\n    .dark .footer-content .nav-pills > li.active > a,\n    .dark .footer-content .nav-pills > li.active > a:focus,\n    .dark .footer-content .nav-pills > li > a:focus {\n         color: ");
            Color(textColor);
            Css(";\n    }\n\n        .dark .footer-content .nav-pills > li.active > a:hover,\n        .dark .footer-content .nav-pills > li > a:hover {\n            color: ");
            Color(HoverColor);
            // Style-2 collapse headings show text-coloured links on an accent background. Links in
            // other panel headings inherit their colour from the heading.
            Css(";\n        }\n    /* Collapse\n                                                        ---------------------------------- */\n    /*Style 2*/\n    .collapse-style-2 .panel-heading a {\n         color: ");
            Color(textColor);
            Css(";\n        background-color: ");
            Color(accentColor);
            // Default progress bars are filled with the accent colour.
            Css(";\n    }\n\n    .panel-heading a {\n        color: inherit;\n    }\n    /* Progress bars\n                                                        ---------------------------------- */\n    .progress-bar-default {\n        background-color: ");
            Color(accentColor);
            // Form controls on .default-bg get a dark translucent fill, a HoverColor border and
            // text-coloured input. Focused controls in the success, warning or error states keep
            // the same inset shadow.
            Css(";\n    }\n    /* Forms\n                                                        ---------------------------------- */\n    .default-bg .form-control {\n        background-color: rgba(0, 0, 0, 0.2);\n        border-color: ");
            Color(HoverColor);
            Css(";\n        -webkit-box-shadow: inset 0 2px 3px rgba(0, 0, 0, 0.35);\n        box-shadow: inset 0 2px 3px rgba(0, 0, 0, 0.35);\n        color: ");
            Color(textColor);
            // Input group add-ons on .default-bg match the HoverColor border of the controls.
            Css(";\n    }\n\n    .default-bg .has-success .form-control:focus,\n    .default-bg .has-warning .form-control:focus,\n    .default-bg .has-error .form-control:focus {\n        -webkit-box-shadow: inset 0 2px 3px rgba(0, 0, 0, 0.35);\n        box-shadow: inset 0 2px 3px rgba(0, 0, 0, 0.35);\n    }\n\n    .default-bg .input-group-addon {\n        background-color: rgba(0, 0, 0, 0.2);\n        border-color: ");
            Color(HoverColor);
            // Feedback icons inside .default-bg forms take the text colour. Form controls in dark
            // headers keep a fixed border colour.
            Css(";\n    }\n\n    .default-bg .form-control:focus {\n        background-color: rgba(0, 0, 0, 0.1);\n    }\n\n    .default-bg .form-control-feedback {\n         color: ");
            Color(textColor);
            // Icon styles: .default-bg icons are white on the accent colour, and .light-bg icons
            // are accent on white.
            Css(";\n    }\n\n    .dark.header .form-control,\n    .dark.header-top .form-control {\n        border-color: #2c3836;\n    }\n    /*Icons\n                                                        ---------------------------------- */\n    .icon.default-bg {\n        background-color: ");
            Color(accentColor);
            Css(";\n        color: #ffffff;\n    }\n\n    .icon.light-bg {\n        background-color: #fff;\n        color: ");
            Color(accentColor);
            // Listing badges over images show accent text inside an accent border, on a near-white
            // fill.
            Css(";\n    }\n    /*Listing Items\n                                                        ---------------------------------- */\n    .listing-item .overlay-container .badge {\n        border: 1px solid ");
            Color(accentColor);
            Css(";\n        background-color: rgba(255, 255, 255, 0.95);\n        color: ");
            Color(accentColor);
            // Modal headers use an accent background with text-coloured titles.
            Css(";\n    }\n    /*Modals\n                                                        ---------------------------------- */\n    .modal-content .modal-header {\n        background-color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .modal-content .modal-title {\n        color: ");
            Color(textColor);
            // In page loader variants 1 to 6, the border, progress fill, spinner rings or progress
            // marker take the accent colour. The dark breadcrumb container just before them keeps
            // a fixed rgba colour.
            Css(";\n    }\n    /*Breadcrumb\n                                                        ---------------------------------- */\n    .banner .dark.breadcrumb-container {\n        background-color: rgba(56, 71, 68, 0.6);\n    }\n    /*Pace (Page loader)\n                                                        ---------------------------------- */\n    .page-loader-1 .pace {\n        border: 1px solid ");
            Color(accentColor);
            Css(";\n    }\n\n        .page-loader-1 .pace .pace-progress {\n            background: ");
            Color(accentColor);
            Css(";\n        }\n\n    .page-loader-2 .pace .pace-progress:before {\n        background: ");
            Color(accentColor);
            Css(";\n    }\n\n    .page-loader-2 .pace .pace-activity {\n        border: 5px solid ");
            Color(accentColor);
            Css(";\n    }\n\n        .page-loader-2 .pace .pace-activity:after {\n            border: 5px solid ");
            Color(accentColor);
            Css(";\n        }\n\n        .page-loader-2 .pace .pace-activity:before {\n            border: 5px solid ");
            Color(accentColor);
            Css(";\n        }\n\n    .page-loader-3 .pace .pace-progress {\n        background: ");
            Color(accentColor);
            Css(";\n    }\n\n    .page-loader-4 .pace .pace-progress {\n        background: ");
            Color(accentColor);
            Css(";\n    }\n\n    .page-loader-5 .pace .pace-progress:after {\n        color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .page-loader-6 .pace .pace-activity {\n        background: ");
            Color(accentColor);
            // In the light navigation, first-level items that are hovered, focused or active show
            // accent text on a transparent background. The same accent applies to open, hovered or
            // focused items under a non-dark transparent header.
            Css(";\n    }\n    /* 6 Navigations\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    /* 6.1 Light Version\n                                                        ---------------------------------- */\n    /* first level menu item on hover/focus */\n    .navbar-default .navbar-nav > li > a:hover,\n    .navbar-default .navbar-nav > li > a:focus,\n    .navbar-default .navbar-nav > .active > a,\n    .navbar-default .navbar-nav > .active > a:hover,\n    .navbar-default .navbar-nav > .active > a:focus {\n        background-color: transparent;\n        color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .transparent-header .header:not(.dark) .navbar-nav > li.open > a,\n    .transparent-header .header:not(.dark) .navbar-nav > li > a:hover,\n    .transparent-header .header:not(.dark) .navbar-nav > li > a:focus {\n        color: ");
            Color(accentColor);
            // An opened first-level menu item gets a hover-red background with accent text.
            // Second-level and mega menu items below get it with white text.
            Css(";\n    }\n    /* first level menu item when opened */\n    .main-navigation .navbar-nav > .open > a,\n    .main-navigation .navbar-nav > .open > a:hover,\n    .main-navigation .navbar-nav > .open > a:focus,\n    .main-navigation .navbar-nav > .dropdown > a:focus {\n        background-color: ");
            Color(HoverColor);
            Css(";\n        color: ");
            Color(accentColor);
            // Second-level dropdown items, open nav items and active entries in dropdown and mega
            // menus get a HoverColor background.
            Css(";\n        border-bottom-color: #ffffff;\n        border-right: 1px solid #f5f5f5;\n        border-left: 1px solid #f5f5f5;\n    }\n    /* second level menu item on focus/hover and when opened */\n    .dropdown-menu > li > a:hover,\n    .dropdown-menu > li > a:focus,\n    .nav .open > a,\n    .nav .open > a:hover,\n    .nav .open > a:focus,\n    .dropdown-menu > .active > a,\n    .dropdown-menu > .active > a:hover,\n    .dropdown-menu > .active > a:focus,\n    .dropdown-menu .menu > .active > a,\n    .dropdown-menu .menu > .active > a:hover,\n    .dropdown-menu .menu > .active > a:focus {\n        background-color: ");
            Color(HoverColor);
            Css(";\n        color: ");
            // This literal white goes in through Color, so it is a text frame and takes a counter
            // number like the site colours. Moving it into the markup would shift the number of
            // every frame after it.
            Color("#ffffff");
            // Icons in hovered or active menu items of non-dark headers take the accent colour.
            Css(";\n        border-color: #f7f7f7;\n    }\n    /* Mega Menu\n                                                        ------------------------------ */\n    header:not(.dark) .mega-menu .menu > li > a:hover i,\n    header:not(.dark) .dropdown-menu > li > a:hover i,\n    header:not(.dark) .mega-menu .menu > li.active > a i,\n    header:not(.dark) .dropdown-menu > li.active > a i {\n        color: ");
            Color(accentColor);
            // Mega menu items on hover or focus match the dropdown items: HoverColor background,
            // white text and no underline.
            Css(";\n    }\n    /* mega menu menu item on focus/hover*/\n    .mega-menu .menu > li > a:hover,\n    .mega-menu .menu > li > a:focus {\n        background-color: ");
            Color(HoverColor);
            Css(";\n        color: ");
            Color("#ffffff");
            // Dropdown arrows (the :before markers) are accent for active or open parents. In a
            // non-dark transparent header, the arrows of closed, inactive items use the text
            // colour.
            Css(";\n        border-color: #f7f7f7;\n        text-decoration: none;\n    }\n    /* Arrow for parent menu item\n                                                        ------------------------------ */\n    .header:not(.dark) .active.dropdown > a:before,\n    .header:not(.dark).centered .active.dropdown > a:before {\n        color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .transparent-header .header:not(.dark) .dropdown:not(.open):not(.active) > a:before {\n        color: ");
            Color(textColor);
            Css(";\n    }\n\n    .transparent-header .header:not(.dark) .navbar-default .navbar-nav > .dropdown.open > a:before {\n        color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .dropdown .dropdown.open > a:before,\n    .header.centered:not(.dark) .dropdown .dropdown.open > a:before {\n        color: ");
            Color(accentColor);
            // Mobile menu toggle: on hover or focus the button's background and border turn
            // HoverColor. Its icon bars are HoverColor both at rest and on hover or focus.
            Css(";\n    }\n    /* Mobile Menu\n                                                        ------------------------------ */\n    /* mobile menu toggle button on hover/focus */\n    .navbar-default .navbar-toggle {\n        border-color: #ccc;\n    }\n\n        .navbar-default .navbar-toggle:hover,\n        .navbar-default .navbar-toggle:focus {\n            background-color: ");
            Color(HoverColor);
            Css(";\n            border-color: ");
            Color(HoverColor);
            Css(";\n        }\n\n        .navbar-default .navbar-toggle .icon-bar {\n            background-color: ");
            Color(HoverColor);
            Css(";\n        }\n\n        .navbar-default .navbar-toggle:hover .icon-bar,\n        .navbar-default .navbar-toggle:focus .icon-bar {\n            background-color: ");
            Color(HoverColor);
            // The dark header rules in this piece use only fixed colours. The site colours come
            // back with the subfooter links, which are underlined in HoverColor on hover.
            Css(";\n        }\n    /* Small devices (tablets, phones less than 767px) */\n\n    /* 6.2 Dark Version\n                                                        ------------------------------ */\n    /* first level active menu item when opened */\n    .dark.header .main-navigation .navbar-nav > .open > a,\n    .dark.header .main-navigation .navbar-nav > .open > a:hover,\n    .dark.header .main-navigation .navbar-nav > .open > a:focus,\n    .dark.header .main-navigation .navbar-nav > .dropdown > a:focus {\n        border-bottom-color: #2c3836;\n    }\n    /* second level menu item */\n    .dark.header .dropdown-menu {\n        background-color: #2c3836;\n        border: 1px solid rgba(56, 71, 68, 0.8);\n    }\n\n        .dark.header .dropdown-menu .divider {\n            background-color: #384744;\n        }\n\n        .dark.header .dropdown-menu > li > a,\n        .dark.header .mega-menu .menu > li > a {\n            border-bottom: 1px solid rgba(56, 71, 68, 0.8);\n        }\n\n            .dark.header .mega-menu .menu > li > a:hover,\n            .dark.header .mega-menu .menu > li > a:focus {\n                border-color: rgba(56, 71, 68, 0.8);\n            }\n\n            .dark.header .dropdown-menu > li > a:hover,\n            .dark.header .dropdown-menu > li > a:focus,\n            .dark.header .nav .open > a,\n            .dark.header .nav .open > a:hover,\n            .dark.header .nav .open > a:focus,\n            .dark.header .dropdown-menu > .active > a,\n            .dark.header .dropdown-menu > .active > a:hover,\n            .dark.header .dropdown-menu > .active > a:focus,\n            .dark.header .dropdown-menu .menu > .active > a,\n            .dark.header .dropdown-menu .menu > .active > a:hover,\n            .dark.header .dropdown-menu .menu > .active > a:focus {\n                border-color: rgba(56, 71, 68, 0.8);\n            }\n\n    /* 6.3 Subfooter navigation\n                                                        ------------------------------ */\n    .subfooter .navbar-default .nav > li > a:hover,\n    .subfooter .navbar-default .nav > .active > a:hover,\n    .subfooter .navbar-default .nav > .active > a:focus {\n        background-color: transparent;\n        text-decoration: underline;\n        color: ");
            Color(HoverColor);
            // Offcanvas navigation items that are open, hovered, focused or active show HoverColor
            // on white. Their arrows are text-coloured when closed and accent when open.
            Css(";\n    }\n    /* 6.3 Offcanvas navigation\n                                                        ------------------------------ */\n    #offcanvas .nav .open > a,\n    #offcanvas .nav .open > a:hover,\n    #offcanvas .nav .open > a:focus,\n    #offcanvas .nav > li > a:hover,\n    #offcanvas .nav > li > a:focus,\n    #offcanvas .navbar-nav > li.active > a {\n        color: ");
            Color(HoverColor);
            Css(";\n        background-color: #ffffff;\n    }\n    /*Nav arrows*/\n    #offcanvas .dropdown > a:before {\n        color: ");
            Color(textColor);
            Css(";\n    }\n\n    #offcanvas .dropdown.open > a:before {\n        color: ");
            Color(accentColor);
            // Social icon links default to the text colour. On hover they take a HoverColor border
            // and colour over a transparent fill. The dark variant keeps the text colour on a dark
            // translucent fill.
            Css(";\n    }\n    /* 7 Blocks/Widgets\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    /* Social icons block\n                                                        ------------------------------ */\n    .social-links li a {\n        border: 1px solid #e7e7e7;\n        color: ");
            Color(textColor);
            Css(";\n    }\n\n        .social-links li a:hover {\n            background-color: transparent;\n            border-color: ");
            Color(HoverColor);
            Css(";\n            color: ");
            Color(HoverColor);
            Css(";\n        }\n\n    .dark.social-links li a {\n        background-color: rgba(0, 0, 0, 0.6);\n        border: 1px solid rgba(0, 0, 0, 0.1);\n         color: ");
            Color(textColor);
            Css(";\n    }\n\n    .social-links.animated-effect-1 li a:hover {\n         color: ");
            Color(textColor);
            // This piece starts with !important, which applies to the text colour just before it.
            // That lets the text colour beat other colour rules for animated-effect-1 links on
            // hover. The :after layer of those links is accent.
            Css(" !important;\n    }\n\n    .social-links.animated-effect-1 li a:after {\n        background-color: ");
            Color(accentColor);
            // The default social variant has an accent fill, white icons and a border whose
            // #B12B3D is plain markup text. That value equals HoverColor but does not follow
            // changes to the constant, and the same holds for the other places this value is
            // written into the markup. On hover the variant takes a HoverColor fill and
            // text-coloured icons.
            Css(";\n    }\n\n    .default.social-links li a {\n        background-color: ");
            Color(accentColor);
            Css(";\n        border: 1px solid #B12B3D;\n        color: #ffffff;\n    }\n\n        .default.social-links li a:hover {\n            background-color: ");
            Color(HoverColor);
            Css(";\n            color: ");
            Color(textColor);
            // Header-top dropdown button icons are accent when open in a non-dark bar, and
            // text-coloured in a colored bar.
            Css(";\n        }\n    /*Header Top Dropdowns*/\n    .header-top:not(.dark) .social-links .dropdown.open > button > i:before {\n        color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .header-top.colored .social-links .dropdown > button > i:before,\n    .header-top.colored .social-links .dropdown.open > button > i:before {\n         color: ");
            Color(textColor);
            // Header dropdown buttons (search, cart and similar) start with fixed light colours.
            // On hover, or when open, they switch to an accent background with text-coloured
            // content and a fixed border from the markup.
            Css(";\n    }\n\n    .dark.header-top .dropdown-menu {\n        border: 1px solid #242d2b;\n        border-top: none;\n        background: #2c3836;\n    }\n\n    .header-dropdown-buttons .btn-group .dropdown-menu {\n        border: none;\n    }\n\n    /*Header Dropdowns (search, cart etc)\n                                                        ---------------------------------- */\n    .header-dropdown-buttons .btn-group > .btn {\n        background-color: #f2f2f2;\n        border: 1px solid #e9e9e9;\n    }\n\n        .header-dropdown-buttons .btn-group > .btn:hover {\n            background-color: ");
            Color(accentColor);
            Css(";\n            color: ");
            Color(textColor);
            Css(";\n            border-color: #B12B3D;\n        }\n\n    .header-dropdown-buttons .btn-group.open > .btn {\n        background-color: ");
            Color(accentColor);
            Css(";\n         color: ");
            Color(textColor);
            // Dropdown menus in the colored header-top bar use the accent colour for both border
            // and background.
            Css(";\n        border-color: #B12B3D;\n    }\n\n    .colored.header-top .dropdown-menu {\n        border: 1px solid ");
            Color(accentColor);
            Css(";\n        background: ");
            Color(accentColor);
            // When a media item is hovered, its icon turns accent with an accent border over a
            // transparent fill.
            Css(";\n    }\n    /* Media\n                                                        ---------------------------------- */\n    .media:hover .icon {\n        background-color: transparent;\n        color: ");
            Color(accentColor);
            Css(";\n        border: 1px solid ");
            Color(accentColor);
            // Popover titles use an accent background with the text colour.
            Css(";\n    }\n    /* Pricing tables\n                                                        ---------------------------------- */\n    .popover-title {\n        background-color: ");
            Color(accentColor);
            Css(";\n         color: ");
            Color(textColor);
            // Tags are text-coloured on accent. On hover they swap to accent text on white, with
            // no underline.
            Css(";\n    }\n    /* Tags cloud block\n                                                        ---------------------------------- */\n    .tag a {\n        color: ");
            Color(textColor);
            Css(";\n        background-color: ");
            Color(accentColor);
            Css(";\n        border: 1px solid #B12B3D;\n    }\n\n        .tag a:hover {\n            color: ");
            Color(accentColor);
            // The slideshow timer keeps a fixed rgba fill. The large previous and next carousel
            // controls draw their :after arrows in the accent colour.
            Css(";\n            background-color: #ffffff;\n            border-color: #B12B3D;\n            text-decoration: none;\n        }\n    /* 8 Main Slideshow\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    .tp-bannertimer {\n        background-color: rgba(33, 187, 157, 0.8);\n    }\n    /* 9 Owl Carousel\n                                                        -------------------------------------------------\n                                                        -------------------------------------------------*/\n    .content-slider-with-large-controls .owl-buttons .owl-prev:after,\n    .content-slider-with-large-controls-autoplay .owl-buttons .owl-prev:after {\n        color: ");
            Color(accentColor);
            Css(";\n    }\n\n    .content-slider-with-large-controls .owl-buttons .owl-next:after,\n    .content-slider-with-large-controls-autoplay .owl-buttons .owl-next:after {\n        color: ");
            Color(accentColor);
            // Last piece: it only closes the final rule, and after this call the counter stands at
            // 252 with 251 as the last number used.
            Css(";\n    }\n\n");
            // Closes the style element, so nothing after this point is part of the stylesheet.
            builder.CloseElement();

            // Fixed sequence numbers resume at 252, one past the last counter value. Adding a Css
            // or Color call above would push the counter to 252 and reuse the numbers given here.
            builder.AddMarkupContent(252, "\n");
            // The page content is rendered as the child content of CascadingBlazoredModal from
            // Blazored.Modal, so it sits inside that component's output rather than beside the
            // stylesheet.
            builder.OpenComponent<CascadingBlazoredModal>(253);
            // The lambda is not run here. It is stored as the ChildContent attribute and runs when
            // CascadingBlazoredModal renders that fragment, adding Content at that point. The
            // number 255 applies to the frame written inside that fragment.
            builder.AddAttribute(254, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(255, Content)));
            builder.CloseComponent();
        }
    }
}
