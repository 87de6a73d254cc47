/*
 * Sets Enabled on a container's child controls except excluded ones, and recurses only into
 * children that contain an excluded control, so those excluded controls keep their own state.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Classes.Ebay.Helper;

internal static class EbayControlEnablingHelper
{
    internal static void SetChildControlsEnabled(Control container, bool enabled, params Control?[] excludedControls)
    {
        if (container is null)
        {
            return;
        }

        // A null array means nothing is excluded.
        var controls = excludedControls ?? Array.Empty<Control?>();
        foreach (Control? childControl in container.Controls)
        {
            if (controls.Contains(childControl))
            {
                continue;
            }

            // Toggling such a parent would also affect its excluded descendant, so its children
            // are set one by one instead.
            if (ContainsAnyControl(childControl, controls))
            {
                SetChildControlsEnabled(childControl, enabled, controls);
            }
            else
            {
                childControl.Enabled = enabled;
            }
        }
    }

    private static bool ContainsAnyControl(Control container, Control?[] controls)
        => controls.Any(control => control != null && container.Contains(control));
}
