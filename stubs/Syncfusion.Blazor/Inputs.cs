// Stands in for the component library that no registry here serves: written from the Properties
// page (src/Pages/API.cs) as its caller, with only what that page uses.
namespace Syncfusion.Blazor.Inputs
{
    /// <summary>
    /// A text box.
    /// </summary>
    public class SfTextBox : SfInputBase<string>
    {
        protected override string InputType => "text";
    }

    /// <summary>
    /// A number box that parses the typed text into TValue.
    /// </summary>
    public class SfNumericTextBox<TValue> : SfInputBase<TValue>
    {
        protected override string InputType => "number";
    }
}
