/*
 * Renders the side menu and the App router with bUnit and checks their markup. The menu test
 * checks that each link has one open-iconic icon, and that the toggler and then a click on the
 * list's parent switch the collapse class off and on again. The router test navigates before
 * rendering App, then navigates the live component again, checking the page, the not-found text
 * and the sidebar each time.
 */
using Bunit;
using BlazorApp1.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BlazorApp1.Tests
{
    /// <summary>
    /// The side menu, and the router that the host page starts.
    /// </summary>
    public class NavigationTests : BunitContext
    {
        [Fact]
        public void MenuStartsCollapsedOpensOnTheTogglerAndClosesOnAClickInTheList()
        {
            IRenderedComponent<NavMenu> menu = Render<NavMenu>();
            Assert.All(menu.FindAll("a.nav-link"), link => Assert.Single(link.QuerySelectorAll(".oi")));
            Assert.Single(menu.FindAll(".oi-home"));
            Assert.Single(menu.FindAll(".oi-plus"));
            Assert.Single(menu.FindAll(".collapse > ul"));
            menu.Find(".navbar-toggler").Click();
            Assert.Empty(menu.FindAll(".collapse"));
            menu.Find("ul").ParentElement!.Click();
            Assert.Single(menu.FindAll(".collapse > ul"));
        }

        [Fact]
        public void RouterShowsThePropertiesPageOrTheNotFoundTextInTheLayout()
        {
            // Loose mode gives default values for JavaScript calls that are not set up, such as
            // the list views' localStorage calls, instead of failing the render.
            JSInterop.Mode = JSRuntimeMode.Loose;
            NavigationManager navigation = Services.GetRequiredService<NavigationManager>();
            navigation.NavigateTo("API");
            IRenderedComponent<App> app = Render<App>();
            Assert.Contains("active", app.Find("a[href=API]").ClassName);
            Assert.Equal(2, app.FindAll(".main .e-listview").Count);
            // App stays rendered, and the router re-renders in place for the new address.
            navigation.NavigateTo("nowhere");
            Assert.Contains("nothing at this address", app.Find(".main").TextContent);
            Assert.Single(app.FindAll(".sidebar .navbar-toggler"));
        }
    }
}
