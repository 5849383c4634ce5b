// Stands in for the component library that no registry here serves: written from the Properties
// page (src/Pages/API.cs) as its caller, with only what that page uses.
using Microsoft.AspNetCore.Components;

namespace Syncfusion.Blazor.Lists
{
    public enum ListViewEffect { None, SlideLeft, SlideDown, Zoom, Fade }

    public enum CheckBoxPosition { Left, Right }

    public enum SortOrder { Ascending, Descending, None }

    /// <summary>
    /// The effect that plays for Duration milliseconds when a child list opens or goes back.
    /// </summary>
    public class AnimationSettings
    {
        public double Duration { get; set; }
        public ListViewEffect Effect { get; set; }
    }

    /// <summary>
    /// Names the properties of the data class that the enclosing list view reads, and hands
    /// itself to that list view.
    /// </summary>
    public class ListViewFieldSettings : ComponentBase
    {
        [Parameter] public string? Id { get; set; }
        [Parameter] public string? Text { get; set; }
        [Parameter] public string? IconCss { get; set; }
        [Parameter] public string? Child { get; set; }
        [Parameter] public string? Tooltip { get; set; }
        [CascadingParameter] private Action<ListViewFieldSettings>? Register { get; set; }

        protected override void OnParametersSet()
        {
            Register?.Invoke(this);
        }
    }
}
