/*
 * Tests the Properties page by driving its controls with bUnit and reading the markup of its two
 * list views. xUnit builds a new instance for each test, so the constructor gives every test a
 * fresh context and page with loose JavaScript interop. Because of that, localStorage.getItem
 * returns null and nothing is restored unless a test sets it up. Lists are picked by their place
 * on the page and items by their text. Most controls are found by their position among the page's
 * checkboxes, select boxes, number boxes, text boxes and buttons.
 */
using AngleSharp.Dom;
using Bunit;
using BlazorApp1.Pages;
using Xunit;

namespace BlazorApp1.Tests
{
    /// <summary>
    /// The Properties page: its panel drives both list views.
    /// </summary>
    public class PropertiesTests : BunitContext
    {
        private readonly IRenderedComponent<API> page;

        public PropertiesTests()
        {
            JSInterop.Mode = JSRuntimeMode.Loose;
            page = Render<API>();
        }

        /// <summary>
        /// The flat list view is 0, the nested one 1.
        /// </summary>
        private IElement List(int list) => page.FindAll(".e-listview")[list];

        /// <summary>
        /// Texts come in rendered order with hidden items left out, so these arrays show sorting,
        /// hiding and adding.
        /// </summary>
        private string[] Texts(int list) => List(list).QuerySelectorAll(".e-list-text").Select(text => text.TextContent).ToArray();

        /// <summary>
        /// An li's TextContent joins the text of all its descendants, and the checkbox and icon add
        /// none, so it equals the item's text; Single fails when no item or several items have that
        /// text.
        /// </summary>
        private IElement Item(int list, string text) => List(list).QuerySelectorAll("li").Single(item => item.TextContent == text);

        [Fact]
        public void ListsShowTheFoldersAndTheNestedOneOpensAFolderAndGoesBack()
        {
            // The page starts sorted ascending: with SortOrder None the same folders come as
            // Music, Videos, Documents, Pictures, Downloads.
            Assert.Equal(new[] { "Documents", "Downloads", "Music", "Pictures", "Videos" }, Texts(0));
            Assert.Equal(5, List(0).QuerySelectorAll(".e-list-icon.folder").Length);
            Assert.Equal(new[] { "Documents", "Music", "Pictures", "Videos" }, Texts(1));
            Item(1, "Pictures").Click();
            Assert.Equal("Pictures", List(1).QuerySelector(".e-headertext")!.TextContent);
            Assert.Equal(new[] { "Bridge.png", "Camera Roll", "Home.jpg", "Stone.jpg", "Wind.jpg" }, Texts(1));
            page.Find(".e-back-button").Click();
            Assert.Equal("Folder List", List(1).QuerySelector(".e-headertext")!.TextContent);
        }

        [Theory]
        [InlineData(0, "input.e-checkbox")]
        [InlineData(1, ".e-listview:not(.e-disabled)")]
        [InlineData(3, ".e-list-header")]
        [InlineData(4, ".e-list-icon")]
        [InlineData(5, "[dir=rtl]")]
        public void EachPropertyCheckboxChangesBothLists(int checkbox, string selector)
        {
            // The disabled and rtl markers sit on the list's own div, so Matches tests the div
            // itself and QuerySelector tests its descendants.
            bool Shows(int list) => List(list).Matches(selector) || List(list).QuerySelector(selector) != null;
            Assert.True(Shows(0) && Shows(1));
            // Box 2 is not among the cases; the persistence test shows that unchecking it stops
            // the storing.
            page.FindAll("#property input[type=checkbox]")[checkbox].Change(false);
            Assert.False(Shows(0) || Shows(1));
        }

        [Fact]
        public void PersistenceRestoresCheckedAndSelectedItemsAndStoresOnlyWhenOn()
        {
            // The matcher takes any arguments. The first array holds checked ids and the second
            // selected ids, so id 02 comes back checked and 03 selected.
            JSInterop.Setup<string?>("localStorage.getItem", _ => true).SetResult("[[\"02\"],[\"03\"]]");
            IRenderedComponent<API> reloaded = Render<API>();
            IElement flat = reloaded.FindAll(".e-listview")[0];
            Assert.Equal("Videos", flat.QuerySelector("input[checked]")!.ParentElement!.TextContent);
            Assert.Equal("Documents", flat.QuerySelector(".e-active")!.TextContent);
            reloaded.FindAll(".e-listview input.e-checkbox")[0].Change(true);
            Assert.Single(JSInterop.Invocations["localStorage.setItem"]);
            reloaded.FindAll("#property input[type=checkbox]")[2].Change(false);
            reloaded.FindAll(".e-listview input.e-checkbox")[1].Change(true);
            // After property box 2 is unchecked, the next check stores nothing, so the count stays
            // at one.
            Assert.Single(JSInterop.Invocations["localStorage.setItem"]);
        }

        [Fact]
        public void PersistenceBringsBackOnlyThePictureThatWasChecked()
        {
            Item(1, "Pictures").Click();
            Item(1, "Stone.jpg").QuerySelector("input")!.Change(true);
            // Argument 0 is the storage key and argument 1 the JSON state.
            string stored = (string)JSInterop.Invocations["localStorage.setItem"].Single().Arguments[1]!;
            JSInterop.Setup<string?>("localStorage.getItem", _ => true).SetResult(stored);
            IRenderedComponent<API> reloaded = Render<API>();
            // Items of a folder show only once it is opened; Single fails if any other item of the
            // folder also comes back checked.
            reloaded.FindAll(".e-listview")[1].QuerySelectorAll("li").Single(item => item.TextContent == "Pictures").Click();
            Assert.Equal("Stone.jpg", Assert.Single(reloaded.FindAll(".e-listview")[1].QuerySelectorAll("input[checked]")).ParentElement!.TextContent);
        }

        [Fact]
        public void CheckboxPositionPutsTheCheckboxesAfterOrBeforeTheText()
        {
            // Select 0 is the checkbox position: Right puts the box last in each li, Left puts it
            // first.
            page.FindAll("select")[0].Change("Right");
            Assert.True(List(0).QuerySelector("li")!.LastElementChild!.Matches("input") && List(1).QuerySelector("li")!.LastElementChild!.Matches("input"));
            page.FindAll("select")[0].Change("Left");
            Assert.True(List(0).QuerySelector("li")!.FirstElementChild!.Matches("input") && List(1).QuerySelector("li")!.FirstElementChild!.Matches("input"));
        }

        [Fact]
        public void HeightAndWidthResizeBothListsInPixels()
        {
            // Number box 0 is the height and 1 the width; the list view adds px to a plain number.
            page.FindAll("input[type=number]")[0].Input("300");
            page.FindAll("input[type=number]")[1].Input("500");
            Assert.Equal("height: 300px; width: 500px", List(0).GetAttribute("style"));
            Assert.Equal("height: 300px; width: 500px", List(1).GetAttribute("style"));
        }

        [Fact]
        public void SortOrderOrdersEveryLevelOrKeepsTheDataOrder()
        {
            page.FindAll("select")[1].Change("Descending");
            Assert.Equal(new[] { "Videos", "Pictures", "Music", "Downloads", "Documents" }, Texts(0));
            Item(1, "Documents").Click();
            // The nested list stays open on Documents, so its first text shows the order of that
            // child level.
            Assert.Equal("Youth Empowerment.pdf", Texts(1)[0]);
            page.FindAll("select")[1].Change("None");
            Assert.Equal(new[] { "Music", "Videos", "Documents", "Pictures", "Downloads" }, Texts(0));
            Assert.Equal("Environment Pollution.docx", Texts(1)[0]);
        }

        [Fact]
        public void HeaderTitleBecomesTheTitleOfBothLists()
        {
            page.FindAll("input[type=text]")[0].Input("My Files");
            Assert.Equal(new[] { "My Files", "My Files" }, page.FindAll(".e-headertext").Select(title => title.TextContent));
        }

        [Fact]
        public void AnimationPlaysTheChosenEffectForTheTypedDurationOrNone()
        {
            page.FindAll("input[type=number]")[2].Input("1000");
            page.FindAll("select")[2].Change("Zoom");
            // The animation style is set only after a move, so a folder is opened first; with None
            // chosen, going back leaves the new list without a style.
            Item(1, "Music").Click();
            Assert.Equal("animation: e-zoom 1000ms", List(1).QuerySelector("ul")!.GetAttribute("style"));
            page.FindAll("select")[2].Change("None");
            page.Find(".e-back-button").Click();
            Assert.Null(List(1).QuerySelector("ul")!.GetAttribute("style"));
        }

        [Fact]
        public void ChangeDataSourceReplacesTheFlatListOnly()
        {
            page.FindAll("button").Single(button => button.TextContent == "Change Data Source").Click();
            // Six items named Modified source 1 to 6 replace the five folders, while the nested
            // list keeps its data.
            Assert.Equal(Enumerable.Range(1, 6).Select(n => "Modified source " + n), Texts(0));
            Assert.Equal(new[] { "Documents", "Music", "Pictures", "Videos" }, Texts(1));
        }

        /// <summary>
        /// Types into the page's text boxes: 1 and 2 are the first ID and Text, 3 to 6 the second
        /// pair of IDs and the two texts.
        /// </summary>
        private static void Type(IRenderedComponent<API> copy, int box, string value) => copy.FindAll("input[type=text]")[box].Input(value);

        private static void Press(IRenderedComponent<API> copy, string text) => copy.FindAll("button").Single(button => button.TextContent == text).Click();

        [Fact]
        public void SingleItemMethodsActOnTheItemWithTheTypedId()
        {
            // Pressed before any id is typed, it must change nothing and throw nothing.
            Press(page, "Check item");
            Type(page, 1, "06");
            Type(page, 2, "Extra");
            Press(page, "Add item");
            Assert.Equal(new[] { "Documents", "Downloads", "Extra", "Music", "Pictures", "Videos" }, Texts(0));
            Press(page, "Check item");
            Assert.True(Item(0, "Extra").QuerySelector("input")!.HasAttribute("checked"));
            Press(page, "UnCheck item");
            Assert.False(Item(0, "Extra").QuerySelector("input")!.HasAttribute("checked"));
            Press(page, "Hide item");
            Assert.DoesNotContain("Extra", Texts(0));
            Press(page, "Show item");
            Press(page, "Disable item");
            Assert.Contains("e-disabled", Item(0, "Extra").ClassName);
            // A disabled item gets no onclick, and bUnit throws when Click finds no handler.
            Assert.Throws<MissingEventHandlerException>(() => Item(0, "Extra").Click());
            Press(page, "Enable item");
            Press(page, "Select item");
            Assert.Equal("e-list-item e-active", Item(0, "Extra").ClassName);
            // Snapshots each item's class, text and checked box, to show that Find item and the
            // actions on the unknown id 99 change nothing.
            string State() => string.Join("|", List(0).QuerySelectorAll("li").Select(item => item.ClassName + item.TextContent + item.QuerySelector("input[checked]")));
            string state = State();
            Press(page, "Find item");
            Type(page, 1, "99");
            Press(page, "Check item");
            Press(page, "Remove item");
            Assert.Equal(state, State());
            Type(page, 1, "06");
            Press(page, "Remove item");
            Assert.DoesNotContain("Extra", Texts(0));
        }

        [Fact]
        public void SelectMultipleAndRemoveMultipleActOnBothTypedIds()
        {
            // The second pair of id boxes gets 01 and 02, which the assertion shows belong to
            // Music and Videos.
            Type(page, 3, "01");
            Type(page, 4, "02");
            Press(page, "Select Multiple items");
            Assert.Equal(new[] { "Music", "Videos" }, List(0).QuerySelectorAll(".e-active").Select(item => item.TextContent));
            Press(page, "Remove Multiple item");
            Assert.Equal(new[] { "Documents", "Downloads", "Pictures" }, Texts(0));
        }

        [Fact]
        public void EachCopyOfThePageReadsItsOwnBoxes()
        {
            // A second copy in the same context; adding through the first must not reach its
            // markup.
            IRenderedComponent<API> second = Render<API>();
            Type(page, 1, "06");
            Type(page, 2, "Extra");
            Press(page, "Add item");
            Assert.Contains("Extra", Texts(0));
            Assert.DoesNotContain("Extra", second.Markup);
        }
    }
}
