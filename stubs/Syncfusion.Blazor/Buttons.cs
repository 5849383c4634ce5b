// Stands in for the component library that no registry here serves: written from the Properties
// page (src/Pages/API.cs) as its caller, with only what that page uses.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.Buttons
{
    /// <summary>
    /// A labelled checkbox; TChecked is the bool that the box holds.
    /// </summary>
    public class SfCheckBox<TChecked> : ComponentBase
    {
        [Parameter] public string? Label { get; set; }
        [Parameter] public TChecked? Checked { get; set; }
        [Parameter] public EventCallback<TChecked> CheckedChanged { get; set; }
        [Parameter] public Expression<Func<TChecked>>? CheckedExpression { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "label");
            builder.OpenElement(1, "input");
            builder.AddAttribute(2, "type", "checkbox");
            builder.AddAttribute(3, "checked", Checked);
            builder.AddAttribute(4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnChange));
            builder.CloseElement();
            builder.AddContent(5, " " + Label);
            builder.CloseElement();
        }

        private Task OnChange(ChangeEventArgs e)
        {
            Checked = (TChecked)e.Value!;
            return CheckedChanged.InvokeAsync(Checked);
        }
    }

    /// <summary>
    /// A button; every attribute that is not a parameter, such as onclick, goes onto it.
    /// </summary>
    public class SfButton : ComponentBase
    {
        [Parameter] public string? CssClass { get; set; }
        [Parameter] public RenderFragment? ChildContent { get; set; }
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? HtmlAttributes { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "e-btn " + CssClass);
            builder.AddMultipleAttributes(2, HtmlAttributes);
            builder.AddContent(3, ChildContent);
            builder.CloseElement();
        }
    }
}
