// Stands in for the component library that no registry here serves: written from the Properties
// page (src/Pages/API.cs) as its caller, with only what that page uses.
using System.Collections;
using System.Globalization;
using System.Text.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace Syncfusion.Blazor.Lists
{
    /// <summary>
    /// Lists the items of DataSource, reading their values through the names that
    /// ListViewFieldSettings gives. An item with a Child list opens it on a click.
    /// </summary>
    public class SfListView<TValue> : ComponentBase
    {
        [Inject] private IJSRuntime JS { get; set; } = default!;

        [Parameter] public IEnumerable<TValue>? DataSource { get; set; }
        [Parameter] public bool ShowHeader { get; set; }
        [Parameter] public string? HeaderTitle { get; set; }
        [Parameter] public string? Height { get; set; }
        [Parameter] public string? Width { get; set; }
        [Parameter] public bool ShowCheckBox { get; set; }
        /// <summary>
        /// Left unset, this is false, so the list is greyed out and takes no clicks; Syncfusion's
        /// list view instead defaults Enabled to true.
        /// </summary>
        [Parameter] public bool Enabled { get; set; }
        [Parameter] public bool EnablePersistence { get; set; }
        [Parameter] public bool ShowIcon { get; set; }
        [Parameter] public bool EnableRtl { get; set; }
        [Parameter] public CheckBoxPosition CheckBoxPosition { get; set; }
        [Parameter] public SortOrder SortOrder { get; set; }
        [Parameter] public AnimationSettings? Animation { get; set; }
        [Parameter] public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// An item of the data with the state that clicks and the methods change.
        /// </summary>
        private class ListItem
        {
            public TValue Data = default!;
            public List<ListItem>? Children;
            public bool Checked, Selected, Hidden, Disabled;
        }

        private const string Styles =
            "<style>\n" +
            "    .e-listview { border: 1px solid #dee2e6; overflow: auto; text-align: start; }\n" +
            "    .e-listview.e-disabled, .e-listview .e-disabled { opacity: .5; pointer-events: none; }\n" +
            "    .e-listview .e-list-header { padding: 8px 12px; font-weight: bold; border-bottom: 1px solid #dee2e6; }\n" +
            "    .e-listview .e-list-parent { list-style: none; margin: 0; padding: 0; }\n" +
            "    .e-listview .e-list-item { padding: 6px 12px; cursor: pointer; }\n" +
            "    .e-listview .e-list-item.e-active { background: #cce5ff; }\n" +
            "    .e-listview .e-list-icon { display: inline-block; vertical-align: middle; margin: 0 6px; }\n" +
            "    .e-listview .e-has-child::after { content: \"\\203A\"; float: inline-end; }\n" +
            "    @keyframes e-fade { from { opacity: 0; } }\n" +
            "    @keyframes e-slideleft { from { transform: translateX(100%); } }\n" +
            "    @keyframes e-slidedown { from { transform: translateY(-100%); } }\n" +
            "    @keyframes e-zoom { from { transform: scale(0); } }\n" +
            "</style>";

        private readonly Action<ListViewFieldSettings> register;
        private ListViewFieldSettings? fields;
        private IEnumerable<TValue>? builtFrom;
        private List<ListItem> items = new List<ListItem>();
        /// <summary>
        /// The opened items; the children of the last one are shown.
        /// </summary>
        private readonly List<ListItem> path = new List<ListItem>();
        /// <summary>
        /// Counts the openings and goings back; each one renders a new list, on which the
        /// animation plays.
        /// </summary>
        private int moves;

        public SfListView()
        {
            register = Register;
        }

        /// <summary>
        /// One localStorage key for each list view; the two on the page list different types.
        /// </summary>
        private string StorageKey => "listview-" + typeof(TValue).FullName;

        private void Register(ListViewFieldSettings settings)
        {
            if (fields != settings)
            {
                fields = settings;
                Build();
                StateHasChanged();
            }
        }

        protected override void OnParametersSet()
        {
            Build();
        }

        /// <summary>
        /// A new DataSource object replaces the items; the same one keeps the list's own changes.
        /// </summary>
        private void Build()
        {
            if (fields != null && !ReferenceEquals(DataSource, builtFrom))
            {
                builtFrom = DataSource;
                items = ToItems(DataSource) ?? new List<ListItem>();
                path.Clear();
            }
        }

        private List<ListItem>? ToItems(IEnumerable? data)
        {
            return data?.Cast<TValue>()
                .Select(value => new ListItem { Data = value, Children = ToItems(Read(value, fields!.Child) as IEnumerable) })
                .ToList();
        }

        private object? Read(TValue value, string? field)
        {
            return field == null ? null : typeof(TValue).GetProperty(field)?.GetValue(value);
        }

        private string? Id(TValue value) => Read(value, fields?.Id)?.ToString();

        private string? Text(ListItem item) => Read(item.Data, fields?.Text)?.ToString();

        /// <summary>
        /// Every item at every level.
        /// </summary>
        private static IEnumerable<ListItem> All(List<ListItem>? level)
        {
            return level?.SelectMany(item => All(item.Children).Prepend(item)) ?? Enumerable.Empty<ListItem>();
        }

        private IEnumerable<ListItem> Sorted(List<ListItem> level)
        {
            return SortOrder switch
            {
                SortOrder.Ascending => level.OrderBy(Text, StringComparer.OrdinalIgnoreCase),
                SortOrder.Descending => level.OrderByDescending(Text, StringComparer.OrdinalIgnoreCase),
                _ => level,
            };
        }

        /// <summary>
        /// A plain number, as the page passes it, is a size in pixels.
        /// </summary>
        private static string? Pixels(string? size)
        {
            return double.TryParse(size, NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? size + "px" : size;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, Styles);
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", Enabled ? "e-listview" : "e-listview e-disabled");
            builder.AddAttribute(3, "dir", EnableRtl ? "rtl" : "ltr");
            builder.AddAttribute(4, "style", $"height: {Pixels(Height)}; width: {Pixels(Width)}");
            builder.OpenComponent<CascadingValue<Action<ListViewFieldSettings>>>(5);
            builder.AddAttribute(6, "Value", register);
            builder.AddAttribute(7, "IsFixed", true);
            builder.AddAttribute(8, "ChildContent", ChildContent);
            builder.CloseComponent();
            if (ShowHeader)
            {
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "e-list-header");
                if (path.Count > 0)
                {
                    builder.OpenElement(11, "button");
                    builder.AddAttribute(12, "class", "e-back-button");
                    builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Back));
                    builder.AddContent(14, "\u2039");
                    builder.CloseElement();
                }
                builder.OpenElement(15, "span");
                builder.AddAttribute(16, "class", "e-headertext");
                builder.AddContent(17, path.Count > 0 ? Text(path[^1]) : HeaderTitle);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.OpenElement(18, "ul");
            // A new key for each move makes a new list element, so the animation plays again.
            builder.SetKey(moves);
            builder.AddAttribute(19, "class", "e-list-parent");
            if (moves > 0 && Animation != null && Animation.Effect != ListViewEffect.None)
            {
                builder.AddAttribute(20, "style", FormattableString.Invariant(
                    $"animation: e-{Animation.Effect.ToString().ToLowerInvariant()} {Animation.Duration}ms"));
            }
            foreach (ListItem item in Sorted(path.Count > 0 ? path[^1].Children! : items))
            {
                if (!item.Hidden)
                {
                    AddItem(builder, 21, item);
                }
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        private void AddItem(RenderTreeBuilder builder, int sequence, ListItem item)
        {
            // The region lets every item use the same inner numbers.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "li");
            builder.AddAttribute(1, "class", "e-list-item" + (item.Selected ? " e-active" : "")
                + (item.Disabled ? " e-disabled" : "") + (item.Children != null ? " e-has-child" : ""));
            builder.AddAttribute(2, "title", Read(item.Data, fields?.Tooltip));
            // A disabled item, like a disabled list, takes no click.
            if (Enabled && !item.Disabled)
            {
                builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Click(item)));
            }
            if (ShowCheckBox && CheckBoxPosition == CheckBoxPosition.Left)
            {
                AddCheckBox(builder, 4, item);
            }
            if (ShowIcon)
            {
                builder.OpenElement(5, "span");
                builder.AddAttribute(6, "class", "e-list-icon " + Read(item.Data, fields?.IconCss));
                builder.CloseElement();
            }
            builder.OpenElement(7, "span");
            builder.AddAttribute(8, "class", "e-list-text");
            builder.AddContent(9, Text(item));
            builder.CloseElement();
            if (ShowCheckBox && CheckBoxPosition == CheckBoxPosition.Right)
            {
                AddCheckBox(builder, 10, item);
            }
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void AddCheckBox(RenderTreeBuilder builder, int sequence, ListItem item)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "checkbox");
            builder.AddAttribute(2, "class", "e-checkbox");
            builder.AddAttribute(3, "checked", item.Checked);
            builder.AddAttribute(4, "disabled", !Enabled || item.Disabled);
            builder.AddAttribute(5, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e =>
            {
                item.Checked = (bool)e.Value!;
                return Store();
            }));
            // The box's own click neither selects the item nor opens its children.
            builder.AddEventStopPropagationAttribute(6, "onclick", true);
            builder.CloseElement();
            builder.CloseRegion();
        }

        private Task Click(ListItem item)
        {
            if (item.Children != null)
            {
                path.Add(item);
                moves++;
                return Task.CompletedTask;
            }
            Select(new[] { item }, true);
            return Store();
        }

        private void Back()
        {
            path.RemoveAt(path.Count - 1);
            moves++;
        }

        private void Select(IEnumerable<ListItem?> chosen, bool alone)
        {
            if (alone)
            {
                foreach (ListItem item in All(items))
                {
                    item.Selected = false;
                }
            }
            foreach (ListItem? item in chosen)
            {
                if (item != null)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// With EnablePersistence, keeps the ids of the checked and of the selected items.
        /// </summary>
        private Task Store()
        {
            if (!EnablePersistence)
            {
                return Task.CompletedTask;
            }
            var state = new[] { Ids(item => item.Checked), Ids(item => item.Selected) };
            return JS.InvokeVoidAsync("localStorage.setItem", StorageKey, JsonSerializer.Serialize(state)).AsTask();
        }

        private List<string?> Ids(Func<ListItem, bool> state) => All(items).Where(state).Select(item => Id(item.Data)).ToList();

        /// <summary>
        /// With EnablePersistence, brings back the checked and selected items once the browser
        /// is reached.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (!firstRender || !EnablePersistence)
            {
                return;
            }
            string? stored = await JS.InvokeAsync<string?>("localStorage.getItem", StorageKey);
            if (stored == null)
            {
                return;
            }
            List<string?>[] state = JsonSerializer.Deserialize<List<string?>[]>(stored)!;
            foreach (ListItem item in All(items))
            {
                item.Checked = state[0].Contains(Id(item.Data));
                item.Selected = state[1].Contains(Id(item.Data));
            }
            StateHasChanged();
        }

        /// <summary>
        /// The list view's own top-level item with the Id of the given one.
        /// </summary>
        private ListItem? Find(TValue value)
        {
            string? id = Id(value);
            return items.FirstOrDefault(item => Id(item.Data) == id);
        }

        private void Change(TValue value, Action<ListItem> change)
        {
            if (Find(value) is ListItem item)
            {
                change(item);
                Changed();
            }
        }

        /// <summary>
        /// Shows a method's change at once, and stores it.
        /// </summary>
        private void Changed()
        {
            StateHasChanged();
            _ = Store();
        }

        public void AddItem(IEnumerable<TValue> data)
        {
            items.AddRange(ToItems(data)!);
            StateHasChanged();
        }

        public void RemoveItem(TValue data) => RemoveMultipleItems(new[] { data });

        public void RemoveMultipleItems(IEnumerable<TValue> data)
        {
            foreach (TValue value in data)
            {
                items.Remove(Find(value)!);
            }
            StateHasChanged();
        }

        public void CheckItem(TValue data) => Change(data, item => item.Checked = true);

        public void UncheckItem(TValue data) => Change(data, item => item.Checked = false);

        public void HideItem(TValue data) => Change(data, item => item.Hidden = true);

        public void ShowItem(TValue data) => Change(data, item => item.Hidden = false);

        public void DisableItem(TValue data) => Change(data, item => item.Disabled = true);

        public void EnableItem(TValue data) => Change(data, item => item.Disabled = false);

        public void SelectItem(TValue data) => Change(data, item => Select(new[] { item }, true));

        public void SelectMultipleItems(IEnumerable<TValue> data)
        {
            Select(data.Select(Find), false);
            Changed();
        }

        public Task<TValue> FindItem(TValue data) => Task.FromResult(Find(data) is ListItem item ? item.Data : default!);
    }
}
