/*
 * Chooses which property and change event stand for the value of a WinForms control and wraps them
 * in a FormControlAccessor; only NumericTextBox and TextBox controls are accepted, any other
 * control throws.
 */
using System;
using System.Windows.Forms;
using talteNor;
using melveFen.Workflows.KonfigurationItems;

namespace melveFen.Workflows.Binder
{
    /// <summary>
    ///     A class to create <see cref="FormControlAccessor" /> classes from
    ///     <see cref="DotLiquidDialogItem" /> controls
    /// </summary>
    internal class FormControlAccessorFactory
    {
        internal FormControlAccessor ForControl(Control control)
        {
            var type = control.GetType();
            // The NumericTextBox check comes first, so if that type also matches TextBox it still
            // binds DecimalValue and ValueChanged instead of Text and TextChanged.
            if (control is NumericTextBox ntb)
            {
                return new FormControlAccessor(control, type.GetProperty("DecimalValue"),
                    x => ntb.ValueChanged += x);
            }
            if (control is TextBox tb)
            {
                return new FormControlAccessor(control, type.GetProperty("Text"),
                    x => tb.TextChanged += x);
            }

            throw new InvalidOperationException(
                $"Could not get default property for control of type '{type.FullName}'.");
        }
    }
}
