// Stands in for the component library that no registry here serves: written from the Properties
// page (src/Pages/API.cs) as its caller, with only what that page uses.
using System.Globalization;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor
{
    /// <summary>
    /// An input box whose Value follows what the user types.
    /// </summary>
    public abstract class SfInputBase<TValue> : ComponentBase
    {
        [Parameter] public string? Width { get; set; }
        [Parameter] public TValue? Value { get; set; }
        [Parameter] public EventCallback<TValue> ValueChanged { get; set; }
        [Parameter] public Expression<Func<TValue>>? ValueExpression { get; set; }

        /// <summary>
        /// The value the parent gave last. A typed value stands until the parent gives another, so
        /// a box whose Value is not bound keeps what the user typed when the parent renders again.
        /// </summary>
        private TValue? given;

        protected abstract string InputType { get; }

        public override Task SetParametersAsync(ParameterView parameters)
        {
            TValue? typed = Value;
            parameters.SetParameterProperties(this);
            if (EqualityComparer<TValue>.Default.Equals(Value, given))
            {
                Value = typed;
            }
            else
            {
                given = Value;
            }
            return base.SetParametersAsync(ParameterView.Empty);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "class", "e-input form-control");
            builder.AddAttribute(2, "type", InputType);
            builder.AddAttribute(3, "style", "width: " + Width);
            builder.AddAttribute(4, "value", BindConverter.FormatValue(Value, CultureInfo.InvariantCulture));
            builder.AddAttribute(5, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, OnInput));
            builder.CloseElement();
        }

        /// <summary>
        /// Text that does not parse into TValue, such as an empty number box, leaves Value as it is.
        /// </summary>
        private Task OnInput(ChangeEventArgs e)
        {
            if (!BindConverter.TryConvertTo(e.Value, CultureInfo.InvariantCulture, out TValue? value))
            {
                return Task.CompletedTask;
            }
            Value = value;
            return ValueChanged.InvokeAsync(value!);
        }
    }
}
