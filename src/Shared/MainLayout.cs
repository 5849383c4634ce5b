using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BlazorApp1.Shared
{
    /// <summary>
    /// The side menu on a dark sidebar beside the page's body.
    /// </summary>
    public class MainLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex");
            builder.OpenElement(2, "div");
            // The menu's brand, toggler icon and "SB samples" line are white.
            builder.AddAttribute(3, "class", "sidebar bg-dark");
            builder.OpenComponent<NavMenu>(4);
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "main flex-grow-1 p-4");
            builder.AddContent(7, Body);
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
