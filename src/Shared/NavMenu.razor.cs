/*
 * Renders a collapsible navigation sidebar in C# instead of Razor markup: a top bar with a toggle
 * button, then a list of links built from two static tables with a heading between them. Each
 * click on the toggler or on the list's container calls ToggleNavMenu, which flips
 * collapseNavMenu. The component then re-renders, and NavMenuCssClass re-reads the flag to choose
 * the container's class. AddLinks emits each table inside its own region.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
 
namespace BlazorApp1.Shared
{
    public class NavMenu : ComponentBase
    {
        /// <summary>
        /// Each tuple holds a relative route, a label with a leading space that separates it from
        /// the icon, and an icon class. Entries appear in the menu in array order.
        /// </summary>
        static readonly (string Href, string Text, string Icon)[] Links =
        {
            Link("TreeViewSample", " TreeView"),
            Link("DropDownList", " DropDown"),
            Link("DataSource", " Default DataSource"),
            Link("Fields", " Fields"),
            Link("GroupBy", " GroupBy"),
            Link("ShowCheckBox", " ShowCheckBox"),
            Link("CheckBoxPosition", " CheckBox Position"),
            Link("Virtualization", " Virtualization"),
            Link("CssClass", " CssClass"),
            Link("Enable", " Enable"),
            Link("HeaderTitle", " Header Title"),
            Link("DefaultTemplate", " Default Template"),
            Link("Multiple_Component", " Multiple Component"),
            Link("HeaderTemplate", " HeaderTemplate"),
            Link("GroupTemplate", " GroupTemplate"),
            Link("SortOrder", " SortOrder"),
            Link("Height", " Height"),
            Link("Width", " Width"),
            Link("ShowIcon", " ShowIcon"),
            Link("Dispose", " Dispose"),
            Link("Cascading", " Cascading"),
            Link("Lamda_Expression", " Lamda_Expression"),
            Link("EnableRtl", " EnableRtl"),
            Link("EnablePersistence", " EnablePersistence"),
            Link("EnableHtmlSanitizer", " EnableHtmlSanitizer"),
            Link("HtmlAttributes", " HtmlAttributes"),
            Link("Animation", " Animation"),
            Link("GetSelectedItem", " GetSelectedItem"),
            Link("Template", " Template"),
            Link("DynamicDataSource", " Dynamic DataSource"),
            Link("Template", " Template", "oi-home"),
            Link("RemoteData", " RemoteData", "oi-plus"),
            Link("JsonAdaptor", " Json Adaptor"),
            Link("UrlAdaptor", " Url Adaptor"),
            Link("ODataAdaptor", " OData Adaptor"),
            Link("WebApiAdaptor", " WebApi Adaptor"),
            Link("API", " Properties"),
            Link("AddItem", " AddItem"),
            Link("RemoveItem", " RemoveItem"),
            Link("EnableItem", " EnableItem"),
            Link("DisableItem", " DisableItem"),
            Link("Back", " Back"),
            Link("CheckAllItems", " CheckAllItems"),
            Link("CheckItem", " CheckItem"),
            Link("FindItem", " FindItem"),
            Link("HideItem", " HideItem"),
            Link("RefreshItemHeight", " RefreshItemHeight"),
            Link("RemoveMultipleItems", " RemoveMultipleItems"),
            Link("SelectItem", " SelectItem"),
            Link("SelectMultipleItems", " SelectMultipleItems"),
            Link("ShowItem", " ShowItem"),
            Link("UnCheckItem-AsyncCheckItem", " UnCheckItem Sync"),
            Link("UnCheckAllItems", " UnCheckAllItems"),
            Link("OnActionBegin", " OnActionBegin"),
            Link("OnActionComplete", " OnActionComplete"),
            Link("OnActionFailure", " OnActionFailure"),
            Link("Selected", " Selected"),
        };

        /// <summary>
        /// Rendered after the heading markup, in the same list as Links.
        /// </summary>
        static readonly (string Href, string Text, string Icon)[] SampleLinks =
        {
            Link("listview/checklist", " CheckList"),
            Link("listview/default-functionalities", " Default"),
            Link("listview/list-templates", " Template"),
            Link("listview/nested-list", " Nested List"),
            Link("listview/remote-data", " Remote Data"),
            Link("listview/virtualization", " Virtualization"),
            Link("TabListiview", " Call History"),
        };

        /// <summary>
        /// Starts true, so the menu is collapsed on first render.
        /// </summary>
        bool collapseNavMenu = true;
 
        /// <summary>
        /// When the menu is expanded this is null, and Blazor then leaves the class attribute off
        /// the container.
        /// </summary>
        string NavMenuCssClass  => collapseNavMenu ? "collapse" : null;
 
        /// <summary>
        /// This runs through an EventCallback whose receiver is this component, so ComponentBase
        /// re-renders after each call.
        /// </summary>
        void ToggleNavMenu()
        {
            collapseNavMenu = !collapseNavMenu;
        }

        /// <summary>
        /// Keeps the tables short. Entries that omit the icon get "oi-list-rich".
        /// </summary>
        static (string Href, string Text, string Icon) Link(string href, string text, string icon = "oi-list-rich")
        {
            return (href, text, icon);
        }

        /// <summary>
        /// Sequence numbers are constants in ascending source order, which lets the diffing
        /// algorithm match frames between renders. Don't compute them or reorder them.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "top-row pl-4 navbar navbar-dark");
            // The empty href attribute keeps the brand element a link.
            builder.AddMarkupContent(2, "<a class=\"navbar-brand\" href>BlazorApp1</a>");
            builder.OpenElement(3, "button");
            builder.AddAttribute(4, "class", "navbar-toggler");
            builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleNavMenu));
            builder.AddMarkupContent(6, "<span class=\"navbar-toggler-icon\"></span>");
            // Closes the button, and the next line closes the top-row div.
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", NavMenuCssClass);
            // A click anywhere in the list, including on a link, flips the flag again. For
            // example, an expanded menu collapses once a link is chosen.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleNavMenu));
            builder.OpenElement(10, "ul");
            builder.AddAttribute(11, "class", "nav flex-column");
            // The 12 and 14 passed here are region sequences. The items inside each region are
            // numbered separately.
            AddLinks(builder, 12, Links);
            builder.AddMarkupContent(13, "<li style=\"color: white\"><span>SB samples</span></li>");
            AddLinks(builder, 14, SampleLinks);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Opening a region gives the loop its own sequence space, so every iteration can reuse 0
        /// to 5. Each link becomes an li that wraps a NavLink component carrying the nav-link class
        /// and the href.
        /// </summary>
        static void AddLinks(RenderTreeBuilder builder, int sequence, (string Href, string Text, string Icon)[] links)
        {
            builder.OpenRegion(sequence);
            foreach (var link in links)
            {
                builder.OpenElement(0, "li");
                builder.AddAttribute(1, "class", "nav-item px-3");
                builder.OpenComponent<NavLink>(2);
                builder.AddAttribute(3, "class", "nav-link");
                builder.AddAttribute(4, "href", link.Href);
                // Each iteration's lambda captures that iteration's link. For example,
                // Link("Fields", " Fields") renders a span with classes "oi oi-list-rich" followed
                // by " Fields".
                builder.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
                    content.AddMarkupContent(0, $"<span class=\"oi {link.Icon}\" aria-hidden=\"true\"></span>{link.Text}")));
                builder.CloseComponent();
                builder.CloseElement();
            }
            // Must pair with OpenRegion above, or later frames would be placed inside the region.
            builder.CloseRegion();
        }
    }
}
