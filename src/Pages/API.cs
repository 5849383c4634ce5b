/*
 * Builds a Blazor page at /API with a hand-written render tree holding two Syncfusion list views,
 * one flat and one hierarchical, next to a panel of property controls and method buttons. Each
 * property control writes one field of the component, and after its event callback the page
 * re-renders, so AddListView reads those fields again and passes them to both lists. The method
 * buttons read values from textboxes whose references were captured during rendering, and call
 * item methods on the captured reference to the first list view. OnInitialized fills both data
 * lists before the first render, and every helper wraps its output in a region of its own.
 */
#pragma warning disable 1591

namespace BlazorApp1.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Routing;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.JSInterop;
    using Syncfusion.Blazor;
    using Syncfusion.Blazor.Lists;
    using Syncfusion.Blazor.Inputs;
    using Syncfusion.Blazor.Buttons;
    

    /// <summary>
    /// Demonstrates the properties and methods of the ListView component.
    /// </summary>
    [Route("/API")]
    public class API : ComponentBase
    {
        /// <summary>
        /// stores the datasource for ListView component
        /// </summary>
        private List<ListDataModel> DataSource = new List<ListDataModel>();
        /// <summary>
        /// Hierarchical data for the second list view, where each item can hold nested items in
        /// Child.
        /// </summary>
        private List<DataModel> ListData = new List<DataModel>();
        /// <summary>
        /// stores the boolean value of show checkbox property for ListView component
        /// </summary>
        public bool IsCheck = true;
        /// <summary>
        /// stores the boolean value of enable property for ListView component
        /// </summary>
        public bool Enabled = true;
        /// <summary>
        /// stores the boolean value of enable persistence property for ListView component
        /// </summary>
        public bool Persist = true;
        /// <summary>
        /// stores the boolean value of show header property for ListView component
        /// </summary>
        public bool Header = true;
        /// <summary>
        /// stores the boolean value of show Icon property for ListView component
        /// </summary>
        public bool Icon = true;
        /// <summary>
        /// stores the boolean value of enablertl property for ListView component
        /// </summary>
        public bool rtl = true;
        /// <summary>
        /// stores the integer value of height property for ListView component
        /// </summary>
        public int height = 250;
        /// <summary>
        /// stores the integer value of width property for ListView component
        /// </summary>
        public int width = 400;
        /// <summary>
        /// stores the string value of header title for ListView component
        /// </summary>
        public string Title = "Folder List";
        /// <summary>
        /// Defines the checkbox position
        /// </summary>
        public class Position
        {
            public string? ID { get; set; }
            public string? Text { get; set; }
        }
        /// <summary>
        /// Two position entries with IDs "1" and "2", for Left and Right.
        /// </summary>
        private List<Position>? Pos = new List<Position> {
            new Position{ ID= "1", Text= "Left" },
            new Position{ ID= "2", Text= "Right" },
        };
        /// <summary>
        /// Defines the animation effect
        /// </summary>
        private AnimationSettings animation = new AnimationSettings { Duration = 300, Effect = ListViewEffect.Fade };
        /// <summary>
        /// Defines the listview effect
        /// </summary>
        private ListViewEffect effects;
        /// <summary>
        /// Defines the listview checkbox position
        /// </summary>
        private CheckBoxPosition chkPosition;
        /// <summary>
        /// Defines the sorting order
        /// </summary>
        private SortOrder order = SortOrder.Ascending;
        /// <summary>
        /// Reference to the flat list view, set by the reference capture in AddListView during
        /// rendering. Every method button acts on this list only, because the hierarchical list
        /// captures no reference.
        /// </summary>
        private SfListView<ListDataModel>? EjsLists;
        /// <summary>
        /// Reference to the Duration textbox, read by Animate when a new effect is picked.
        /// </summary>
        private SfNumericTextBox<double>? Ejsnum;

        /// <summary>
        /// Styles of the property panel and the folder and file icons.
        /// </summary>
        private const string Styles =
            "<style>\n" +
            "    .property-section table td {\n        width: 50%;\n    }\n\n" +
            "    .property-section table div {\n        padding-left: 10px;\n        padding-top: 10px;\n    }\n\n" +
            "    .e-listview .e-list-icon {\n        height: 24px;\n        width: 30px;\n    }\n\n" +
            "    .folder {\n        background-repeat: no-repeat;\n        background-image: url(\"css/listview/images/file_icons.png\");\n        background-position: -5px -466px;\n        background-size: 302%;\n    }\n\n" +
            "    .file {\n        background-repeat: no-repeat;\n        background-image: url(\"css/listview/images/file_icons.png\");\n        background-position: -5px -151px;\n        background-size: 302%;\n    }\n\n" +
            "    .col-lg-8 {\n        left: 423px;\n        bottom: 484px;\n    }\n" +
            "</style>";

        /// <summary>
        /// Renders the two list views and the panel of properties and methods.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Left column holding both list views, with the id "target".
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-lg-4 control-section");
            builder.AddAttribute(2, "id", "target");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "control-wrapper");
            // The field settings map the model's property names onto list roles, so "IconCss"
            // reads the Icon property, whose values are the CSS classes folder and file defined in
            // Styles.
            AddListView(builder, 5, this.DataSource, fields =>
            {
                fields.OpenComponent<ListViewFieldSettings>(0);
                fields.AddAttribute(1, "Id", "Id");
                fields.AddAttribute(2, "Text", "Text");
                fields.AddAttribute(3, "IconCss", "Icon");
                fields.CloseComponent();
            }, value => EjsLists = value);
            // Line break between the flat list and the hierarchical list.
            builder.AddMarkupContent(6, "<br>");
            // Besides the flat mappings, the hierarchical list maps Child to the nested items and
            // reuses Text as each item's tooltip.
            AddListView(builder, 7, ListData, fields =>
            {
                fields.OpenComponent<ListViewFieldSettings>(0);
                fields.AddAttribute(1, "Id", "Id");
                fields.AddAttribute(2, "Text", "Text");
                fields.AddAttribute(3, "Child", "Child");
                fields.AddAttribute(4, "IconCss", "Icon");
                fields.AddAttribute(5, "Tooltip", "Text");
                fields.CloseComponent();
            }, null);
            builder.CloseElement();
            builder.CloseElement();

            // Right column: a table with one row per property, followed by the method controls.
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "col-lg-8 property-section");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "id", "property");
            builder.AddAttribute(12, "title", "Properties");
            builder.AddAttribute(13, "style", "height:1000px");
            builder.OpenElement(14, "table");
            builder.AddAttribute(15, "id", "property");
            builder.AddAttribute(16, "title", "Properties");
            builder.OpenElement(17, "tbody");

            // Each row passes the field's current value, a setter that the checkbox calls on
            // change, and the same field as an expression. Together these do the work of
            // @bind-Checked.
            AddCheckBoxRow(builder, 18, "Checkbox", "Show Checkbox", IsCheck, value => IsCheck = value, () => IsCheck);
            AddCheckBoxRow(builder, 19, "Enable", "Enable", Enabled, value => Enabled = value, () => Enabled);
            AddCheckBoxRow(builder, 20, "EnablePersistence", "EnablePersistence", Persist, value => Persist = value, () => Persist);
            AddCheckBoxRow(builder, 21, "Header", "Show Header", Header, value => Header = value, () => Header);
            AddCheckBoxRow(builder, 22, "ShowIcon", "Show Icon", Icon, value => Icon = value, () => Icon);
            AddCheckBoxRow(builder, 23, "EnableRtl", "EnableRtl", rtl, value => rtl = value, () => rtl);

            // The option text has to match a CheckBoxPosition member name, because SelectItems
            // parses it with Enum.Parse.
            builder.OpenElement(24, "tr");
            AddLabelCell(builder, 25, "Checkbox Position");
            AddSelectCell(builder, 26, SelectItems, "Left", "Right");
            builder.CloseElement();

            // Height and Width are held as ints here and turned into strings only when AddListView
            // passes them on.
            AddNumericRow(builder, 27, "Height", height, value => height = value, () => height);
            AddNumericRow(builder, 28, "Width", width, value => width = value, () => width);

            builder.OpenElement(29, "tr");
            AddLabelCell(builder, 30, "Sort Order");
            // "Ascending" is listed first, which matches the starting value of order. "None" has
            // to be a SortOrder member name for sorting to parse it.
            AddSelectCell(builder, 31, sorting, "Ascending", "Descending", "None");
            builder.CloseElement();

            builder.OpenElement(32, "tr");
            AddLabelCell(builder, 33, "Header Title");
            builder.OpenElement(34, "td");
            builder.OpenElement(35, "div");
            // Value, ValueChanged and ValueExpression written out the way @bind-Value would write
            // them, so typing a title updates Title, and both list headers show it on the next
            // render.
            builder.OpenComponent<SfTextBox>(36);
            builder.AddAttribute(37, "Width", "120px");
            builder.AddAttribute(38, "Value", Title);
            builder.AddAttribute(39, "ValueChanged", EventCallback.Factory.Create<string>(this, value => Title = value));
            builder.AddAttribute(40, "ValueExpression", (Expression<Func<string>>)(() => Title));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(41, "tr");
            AddLabelCell(builder, 42, "Animation");
            // "Fade" is listed first, which matches the starting effect in animation.
            AddSelectCell(builder, 43, Animate, "Fade", "None", "SlideDown", "SlideLeft", "Zoom");
            AddLabelCell(builder, 44, "Duration");
            builder.OpenElement(45, "td");
            builder.OpenComponent<SfNumericTextBox<double>>(46);
            // 300 matches the starting Duration of animation. Nothing writes this box back to a
            // field; Animate reads its Value directly through Ejsnum.
            builder.AddAttribute(47, "Value", 300d);
            builder.AddAttribute(48, "Width", "120px");
            // Keeps the reference so Animate can read the duration that was typed.
            builder.AddComponentReferenceCapture(49, value => Ejsnum = (SfNumericTextBox<double>)value);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(50, "tr");
            AddLabelCell(builder, 51, "Change DataSource");
            builder.OpenElement(52, "td");
            builder.OpenElement(53, "div");
            // The button calls ChangeDataSource. The EventCallback re-renders this component
            // afterwards, so the flat list receives the new list.
            builder.OpenComponent<SfButton>(54);
            builder.AddAttribute(55, "CssClass", "m-5");
            builder.AddAttribute(56, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ChangeDataSource));
            builder.AddAttribute(57, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Change Data Source")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Raw markup row heading the method controls.
            builder.AddMarkupContent(58, "<tr><b>Methods:</b></tr>");
            // The first ID and Text boxes describe the item that each single-item button acts on.
            AddTextBoxRow(builder, 59, "Enter ID value", value => EjsId1 = value);
            AddTextBoxRow(builder, 60, "Enter Text value", value => Ejstext1 = value);

            builder.OpenElement(61, "tr");
            builder.OpenElement(62, "td");
            // Each button gets a parameterless handler, and AddButton wraps it in an EventCallback
            // that receives the mouse event arguments.
            AddButton(builder, 63, "Add", "Add item", Add);
            AddButton(builder, 64, "remove", "Remove item", Remove);
            builder.CloseElement();
            builder.OpenElement(65, "td");
            AddButton(builder, 66, "check", "Check item", Check);
            AddButton(builder, 67, "check", "UnCheck item", UnCheck);
            builder.CloseElement();
            builder.OpenElement(68, "td");
            AddButton(builder, 69, "hide", "Hide item", Hide);
            AddButton(builder, 70, "show", "Show item", Show);
            builder.CloseElement();
            builder.OpenElement(71, "td");
            AddButton(builder, 72, "disable", "Disable item", Disable);
            AddButton(builder, 73, "Enable", "Enable item", this.EnableItem);
            builder.CloseElement();
            builder.OpenElement(74, "td");
            AddButton(builder, 75, "select", "Select item", Select);
            AddButton(builder, 76, "find", "Find item", Find);
            builder.CloseElement();
            builder.CloseElement();

            // The second group of boxes feeds the multi-item buttons: EjsId2 pairs with Ejstext2,
            // and EjsId3 pairs with Ejstext3.
            AddTextBoxRow(builder, 77, "Enter ID value", value => EjsId2 = value);
            AddTextBoxRow(builder, 78, "Enter ID value", value => EjsId3 = value);
            AddTextBoxRow(builder, 79, "Enter Text Value 1", value => Ejstext2 = value);
            AddTextBoxRow(builder, 80, "Enter Text Value 2", value => Ejstext3 = value);

            builder.OpenElement(81, "tr");
            builder.OpenElement(82, "td");
            AddButton(builder, 83, "multiple", "Select Multiple items", SelectMultiple);
            AddButton(builder, 84, "removeitems", "Remove Multiple item", RemoveMultiple);
            builder.CloseElement();
            builder.CloseElement();

            // Closes tbody, table, the property div and the right column, in that order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            // Adds the style block last, as raw markup after both columns.
            builder.AddMarkupContent(85, Styles);
        }

        /// <summary>
        /// Renders a list view bound to the shared properties.
        /// </summary>
        private void AddListView<TValue>(RenderTreeBuilder builder, int sequence, List<TValue> dataSource, RenderFragment fieldSettings, Action<SfListView<TValue>>? referenceCapture)
        {
            // The region gives this helper its own sequence numbers, starting at 0. The caller
            // passes a different fixed sequence for each call, 5 and 7, so the renderer's diffing
            // keeps the two list views apart.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "sample-container");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "default-section");
            builder.OpenComponent<SfListView<TValue>>(4);
            // The list that the caller passes is read at each render. Assigning a new list to
            // DataSource therefore reaches the flat list view when the page next renders.
            builder.AddAttribute(5, "DataSource", dataSource);
            builder.AddAttribute(6, "ShowHeader", Header);
            builder.AddAttribute(7, "HeaderTitle", Title);
            // Example: height 250 is passed as "250".
            builder.AddAttribute(8, "Height", height.ToString());
            builder.AddAttribute(9, "Width", width.ToString());
            builder.AddAttribute(10, "ShowCheckBox", IsCheck);
            builder.AddAttribute(11, "Enabled", Enabled);
            builder.AddAttribute(12, "EnablePersistence", Persist);
            builder.AddAttribute(13, "ShowIcon", Icon);
            builder.AddAttribute(14, "EnableRtl", rtl);
            // Checkbox position, sort order and animation all come from fields set by the select
            // handlers, so both lists change together.
            builder.AddAttribute(15, "CheckBoxPosition", chkPosition);
            builder.AddAttribute(16, "SortOrder", order);
            builder.AddAttribute(17, "Animation", animation);
            builder.AddAttribute(18, "ChildContent", fieldSettings);
            // Only the flat list passes a callback. The hierarchical list passes null, which
            // leaves it without a captured reference.
            if (referenceCapture != null)
            {
                // The capture hands over the component as an object, so the lambda casts it to the
                // typed list view before calling the caller's setter.
                builder.AddComponentReferenceCapture(19, value => referenceCapture((SfListView<TValue>)value));
            }
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a table cell holding a caption.
        /// </summary>
        private void AddLabelCell(RenderTreeBuilder builder, int sequence, string caption)
        {
            // The caption goes into the page as raw markup, not as encoded text. Every call passes
            // a fixed string.
            builder.AddMarkupContent(sequence, "<td><div>" + caption + "</div></td>");
        }

        /// <summary>
        /// Renders a row with a checkbox bound to a boolean property.
        /// </summary>
        private void AddCheckBoxRow(RenderTreeBuilder builder, int sequence, string caption, string label, bool value, Action<bool> valueChanged, Expression<Func<bool>> valueExpression)
        {
            // A region per row keeps the fixed numbers 0 to 8 used inside from clashing between
            // the six checkbox rows.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "tr");
            AddLabelCell(builder, 1, caption);
            builder.OpenElement(2, "td");
            builder.OpenElement(3, "div");
            builder.OpenComponent<SfCheckBox<bool>>(4);
            builder.AddAttribute(5, "Label", label);
            builder.AddAttribute(6, "Checked", value);
            // Wraps the setter in an EventCallback on this component, so each change re-renders
            // the page.
            builder.AddAttribute(7, "CheckedChanged", EventCallback.Factory.Create<bool>(this, valueChanged));
            builder.AddAttribute(8, "CheckedExpression", valueExpression);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a row with a numeric textbox bound to an integer property.
        /// </summary>
        private void AddNumericRow(RenderTreeBuilder builder, int sequence, string caption, int value, Action<int> valueChanged, Expression<Func<int>> valueExpression)
        {
            // Same shape as AddCheckBoxRow, but with an integer numeric textbox that writes back
            // through valueChanged.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "tr");
            AddLabelCell(builder, 1, caption);
            builder.OpenElement(2, "td");
            builder.OpenElement(3, "div");
            builder.OpenComponent<SfNumericTextBox<int>>(4);
            builder.AddAttribute(5, "Width", "120px");
            builder.AddAttribute(6, "Value", value);
            // Each new value, for example a width of 500, goes into the field, and the next render
            // passes it to both list views.
            builder.AddAttribute(7, "ValueChanged", EventCallback.Factory.Create<int>(this, valueChanged));
            builder.AddAttribute(8, "ValueExpression", valueExpression);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a table cell with a drop-down of the given options.
        /// </summary>
        private void AddSelectCell(RenderTreeBuilder builder, int sequence, Action<ChangeEventArgs> onChange, params string[] options)
        {
            // Builds a plain HTML select. The handler receives ChangeEventArgs, whose Value holds
            // the value string of the chosen option.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "td");
            builder.OpenElement(1, "div");
            builder.OpenElement(2, "select");
            builder.AddAttribute(3, "class", "form-control");
            builder.AddAttribute(4, "style", "height: 32px;");
            // The handler is wrapped in an EventCallback on this component, so the list views
            // re-render with the new enum value.
            builder.AddAttribute(5, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, onChange));
            // Every option reuses the numbers 6 to 8. Inside a loop this is the usual pattern, and
            // the region keeps the numbers local.
            foreach (string option in options)
            {
                builder.OpenElement(6, "option");
                builder.AddAttribute(7, "value", option);
                builder.AddContent(8, option);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a row with a textbox whose reference is captured.
        /// </summary>
        private void AddTextBoxRow(RenderTreeBuilder builder, int sequence, string caption, Action<SfTextBox> referenceCapture)
        {
            // Renders a row with an unbound textbox. The only link back to the component is the
            // reference capture, which the method handlers read later through Value.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "tr");
            AddLabelCell(builder, 1, caption);
            builder.OpenElement(2, "td");
            builder.OpenElement(3, "div");
            builder.OpenComponent<SfTextBox>(4);
            builder.AddAttribute(5, "Width", "120px");
            // The references are set during the render that creates the textboxes, so the method
            // buttons rendered in that same pass find them set.
            builder.AddComponentReferenceCapture(6, value => referenceCapture((SfTextBox)value));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a button that calls the given method.
        /// </summary>
        private void AddButton(RenderTreeBuilder builder, int sequence, string id, string text, Action onClick)
        {
            // Renders a plain button with the "e-btn" class. The given id goes onto the button
            // element as its HTML id.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.OpenElement(1, "button");
            builder.AddAttribute(2, "class", "e-btn");
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddAttribute(4, "id", id);
            builder.AddContent(5, text);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void ChangeDataSource()
        {
           // Replaces the flat list's data with six items whose IDs run from "1" to "6" and that
           // have no Icon. From then on, the method buttons act on this new list.
           this.DataSource = new List<ListDataModel> {
            new ListDataModel() { Id= "1", Text= "Modified source 1"},
            new ListDataModel() { Id= "2", Text= "Modified source 2"},
            new ListDataModel() { Id= "3", Text= "Modified source 3"},
            new ListDataModel() { Id= "4", Text= "Modified source 4"},
            new ListDataModel() { Id= "5", Text= "Modified source 5"},
            new ListDataModel() { Id= "6", Text= "Modified source 6"},
           };
        }
        /// <summary>
        /// Maps the data source with listview items.
        /// </summary>
        protected override void OnInitialized()
        {
            // Runs once before the first render, so both lists already hold data when the list
            // views are first built.
            base.OnInitialized();
            // Flat items "01" to "05", each with the folder icon class.
            this.DataSource.Add(new ListDataModel() { Id = "01", Text = "Music", Icon = "folder" });
            this.DataSource.Add(new ListDataModel() { Id = "02", Text = "Videos", Icon = "folder" });
            this.DataSource.Add(new ListDataModel() { Id = "03", Text = "Documents", Icon = "folder" });
            this.DataSource.Add(new ListDataModel() { Id = "04", Text = "Pictures", Icon = "folder" });
            this.DataSource.Add(new ListDataModel() { Id = "05", Text = "Downloads", Icon = "folder" });
            // ListData property, which shows the hierarchical items.
            ListData.Add(new DataModel() { Id = "01", Text = "Music", Icon = "folder", Child = new List<DataModel>() { new DataModel() { Id = "01-01", Text = "Gouttes.mp3", Icon = "file" } } });
            ListData.Add(new DataModel() { Id = "02", Text = "Videos", Icon = "folder", Child = new List<DataModel>() { new DataModel() { Id = "02-01", Text = "Naturals.mp4", Icon = "file" }, new DataModel() { Id = "02-02", Text = "Wild.mpeg", Icon = "file" } } });
            ListData.Add(new DataModel()
            {
                Id = "03",
                Text = "Documents",
                Icon = "folder",
                Child = new List<DataModel>()
                {
                     new DataModel() { Id = "03-01", Text = "Environment Pollution.docx", Icon = "file" },
                     new DataModel() { Id = "03-02", Text = "Global Water, Sanitation, & Hygiene.docx", Icon = "file" },
                     new DataModel() { Id = "03-03", Text = "Global Warming.ppt", Icon = "file" },
                     new DataModel() { Id = "03-04", Text = "Social Network.pdf", Icon = "file" },
                     new DataModel() { Id = "03-05", Text = "Youth Empowerment.pdf", Icon = "file" }
                }
            });
            // Pictures holds a third level: Camera Roll ("04-01") contains the items "04-01-01" to
            // "04-01-03".
            ListData.Add(new DataModel()
            {
                 Id = "04",
                 Text = "Pictures",
                 Icon = "folder",
                 Child = new List<DataModel>()
                 {
                      new DataModel() {Id = "04-01", Text = "Camera Roll", Icon = "folder", Child = new List<DataModel>() {
                           new DataModel() {Id = "04-01-01", Text = "WIN_20160726_094117.JPG", Icon = "file"},
                           new DataModel() {Id = "04-01-02", Text = "WIN_20160726_094118.JPG", Icon = "file"},
                           new DataModel() {Id = "04-01-03", Text = "WIN_20160726_094119.JPG", Icon = "file"}
                           }},
                      new DataModel() { Id = "04-02", Text = "Wind.jpg", Icon = "file" },
                      new DataModel() { Id = "04-03", Text = "Stone.jpg", Icon = "file" },
                      new DataModel() { Id = "04-04", Text = "Home.jpg", Icon = "file" },
                      new DataModel() { Id = "04-05", Text = "Bridge.png", Icon = "file" }
                 }
            });
        }
        /// <summary>
        /// To maps the animation effect with listview items.
        /// </summary>
        /// <param name="e">e</param>
        private void Animate(ChangeEventArgs e)
        {
            // Turns the option text into an enum value, for example "Zoom" into
            // ListViewEffect.Zoom. Any text that isn't a member name makes Enum.Parse throw.
            ListViewEffect anime = (ListViewEffect)Enum.Parse(typeof(ListViewEffect), e.Value.ToString());
            // The loop picks the member equal to the parsed value, which comes to the same thing
            // as using anime directly.
            foreach (ListViewEffect item in Enum.GetValues(typeof(ListViewEffect)))
            {
                if (anime == item)
                {
                    effects = item;
                    // Builds a new AnimationSettings instead of changing the old one, taking the
                    // duration from the Duration box at this moment. Example: picking "Zoom" while
                    // the box shows 500 gives Duration 500 with Effect Zoom, and both lists
                    // receive it on the next render. If only the duration is changed, nothing
                    // happens until an effect is picked again.
                    animation = new AnimationSettings 
                    { 
                        Duration = Ejsnum.Value, 
                        Effect = effects,
                    };
                }
            }
        }
        /// <summary>
        /// To maps the checkbox position with listview items.
        /// </summary>
        /// <param name="e">e</param>
        private void SelectItems(ChangeEventArgs e)
        {
            // Parses "Left" or "Right" into CheckBoxPosition. The loop then keeps the matching
            // member in chkPosition, which AddListView passes to both lists.
            CheckBoxPosition value = (CheckBoxPosition)Enum.Parse(typeof(CheckBoxPosition), e.Value.ToString());
            foreach (CheckBoxPosition item in Enum.GetValues(typeof(CheckBoxPosition)))
            {
                if (value == item)
                {
                    chkPosition = item;
                }
            }
        }
        /// <summary>
        /// To maps the sort order with listview items.
        /// </summary>
        /// <param name="e">e</param>
        private void sorting(ChangeEventArgs e)
        {
            // Parses "Ascending", "Descending" or "None" into SortOrder and keeps the matching
            // member in order, which both list views receive on the next render.
            SortOrder data = (SortOrder)Enum.Parse(typeof(SortOrder), e.Value.ToString());
            foreach (SortOrder item in Enum.GetValues(typeof(SortOrder)))
            {
                if (data == item)
                {
                    order = item;
                }
            }
        }
        /// <summary>
        /// Represents the ID and Text of Textbox
        /// </summary>
        public SfTextBox? EjsId1;
        /// <summary>
        /// Captured by AddTextBoxRow, in the order ID 1, Text 1, ID 2, ID 3, Text 2, Text 3.
        /// </summary>
        public SfTextBox? Ejstext1;
        public SfTextBox? EjsId2,EjsId3;
        public SfTextBox? Ejstext2, Ejstext3;
        /// <summary>
        /// Wraps one new item, built from the first ID and Text boxes, in a list and passes it to
        /// the flat list view's AddItem. No Icon value is set on the item.
        /// </summary>
        public void Add()
        {
            List<ListDataModel> dataSource = new List<ListDataModel>() {
                 new ListDataModel { Id = EjsId1.Value,Text = Ejstext1.Value}
             };
            EjsLists.AddItem(dataSource);
        }
        public void Remove()
        {
            // Describes the item to remove by the typed ID and Text. The same pattern is used by
            // every single-item handler below.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            EjsLists.RemoveItem(item);
        }
        public void Check()
        {
            // Checks the item that matches the typed ID and Text.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            EjsLists.CheckItem(item);
        }
        public void UnCheck()
        {
            // Unchecks the item that matches the typed ID and Text.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            EjsLists.UncheckItem(item);
        }
        public void Hide()
        {
            // Hides the item that matches the typed ID and Text.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            EjsLists.HideItem(item);
        }
        public void Show()
        {
            // Shows the item that matches the typed ID and Text.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            EjsLists.ShowItem(item);
        }
        public void Disable()
        {
            // Disables the item that matches the typed ID and Text.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            EjsLists.DisableItem(item);
        }
        public void EnableItem()
        {
            // Named EnableItem so it does not clash with the Enabled field; it passes the typed
            // item to the list view's EnableItem.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            EjsLists.EnableItem(item);
        }
        public void Select()
        {
            // Selects the item that matches the typed ID and Text.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            EjsLists.SelectItem(item);
        }
        private async void Find()
        {
            // Awaits the list view's FindItem for the item that matches the typed ID and Text.
            ListDataModel item = new ListDataModel { Id = EjsId1.Value, Text = Ejstext1.Value };
            ListDataModel selectedItem = await EjsLists.FindItem(item);
        }
        public void SelectMultiple()
        {
            // Builds two items from the second group of boxes, pairing EjsId2 with Ejstext2 and
            // EjsId3 with Ejstext3, and selects both in one call.
            List<ListDataModel> selectItems = new List<ListDataModel>() {
                 new ListDataModel { Id = EjsId2.Value,Text = Ejstext2.Value},
                 new ListDataModel { Id = EjsId3.Value, Text = Ejstext3.Value},
             };
            EjsLists.SelectMultipleItems(selectItems);
        }
        public void RemoveMultiple()
        {
            // Builds the same two items as SelectMultiple and removes both from the flat list in
            // one call.
            List<ListDataModel> removeItems = new List<ListDataModel>() {
                 new ListDataModel { Id = EjsId2.Value,Text = Ejstext2.Value},
                 new ListDataModel { Id = EjsId3.Value, Text = Ejstext3.Value},
             };
            EjsLists.RemoveMultipleItems(removeItems);
        }
        /// <summary>
        /// Defines an item of the flat list
        /// </summary>
        private class ListDataModel
        {
            /// <summary>
            /// Id, Text and Icon are the property names that the flat field settings refer to. Icon
            /// holds a CSS class name such as folder.
            /// </summary>
            public string? Id { get; set; }
            public string? Text { get; set; }
            public string? Icon { get; set; }
        }
        /// <summary>
        /// Defines an item of the hierarchical list
        /// </summary>
        private class DataModel
        {
            public string? Id { get; set; }
            public string? Text { get; set; }
            public string? Icon { get; set; }
            /// <summary>
            /// Nested items, which the hierarchical field settings map as Child. Leaf items leave
            /// it null.
            /// </summary>
            public List<DataModel>? Child { get; set; }
        }
    }
}
#pragma warning restore 1591
