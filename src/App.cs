using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using BlazorApp1.Shared;

namespace BlazorApp1
{
    /// <summary>
    /// Routes each address to a page of this assembly, shown inside MainLayout.
    /// </summary>
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", typeof(App).Assembly);
            builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(0);
                found.AddAttribute(1, "RouteData", routeData);
                found.AddAttribute(2, "DefaultLayout", typeof(MainLayout));
                found.CloseComponent();
            }));
            // An address that no page serves keeps the layout and shows the text in its body.
            builder.AddAttribute(3, "NotFound", (RenderFragment)(notFound =>
            {
                notFound.OpenComponent<LayoutView>(0);
                notFound.AddAttribute(1, "Layout", typeof(MainLayout));
                notFound.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
                    content.AddMarkupContent(0, "<p>Sorry, there's nothing at this address.</p>")));
                notFound.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
