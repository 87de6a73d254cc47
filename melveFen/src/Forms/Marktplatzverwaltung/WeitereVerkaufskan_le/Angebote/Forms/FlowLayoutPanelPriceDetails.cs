using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Forms;

/// <summary>
/// FlowLayoutPanel that overrides GetPreferredSize to accommodate a horizontal scrollbar on small page sizes
/// </summary>
internal sealed class FlowLayoutPanelPriceDetails : FlowLayoutPanel
{
    /// <summary>
    /// Scrolling is always on so the price details stay reachable when the panel is smaller than
    /// its content.
    /// </summary>
    public FlowLayoutPanelPriceDetails()
    {
        this.AutoScroll = true;
    }

    public override Size GetPreferredSize(Size proposedSize)
    {
        var preferredSize = base.GetPreferredSize(proposedSize);

        // The reported height includes room for a horizontal scrollbar so it does not cover the
        // last row of content when it appears.
        preferredSize.Height += SystemInformation.HorizontalScrollBarHeight;
        return preferredSize;
    }

    /// <summary>
    /// Removes the child controls without disposing them.
    /// </summary>
    public void Clear()
    {
        this.Controls.Clear();
    }
}
