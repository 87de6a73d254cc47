/*
 * Extension helpers for WinForms controls: Replace swaps the contents of a control collection for
 * one control, and AllControls lazily walks a control tree.
 */
namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public static class Extensions {
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Replace(this Control.ControlCollection oControls_collection, Control oControl) {
            // Clearing before adding leaves the collection holding exactly the one given control.
            oControls_collection.Clear();
            oControls_collection.Add(oControl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<Control> AllControls(this Control oControl)
        {
            // Yields the control itself before its descendants, depth-first in pre-order: a form
            // holding a panel with one button yields form, panel, button.
            yield return oControl;

            foreach (var oChildControl in oControl.Controls)
            {
                foreach (Control oChild in ((Control) oChildControl).AllControls())
                {
                    yield return oChild;
                }
            }
        }
    }
}
