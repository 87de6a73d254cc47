using System.Drawing;

namespace mellaRel
{
    /// <summary>
    /// Values the program's lists share.
    /// </summary>
    public static class defines
    {
        /// <summary>The background of a row that belongs to the fulfilment network.</summary>
        public static readonly Color CYLATRO_FULFILLMENT_COLOR = Color.FromArgb(255, 204, 229, 255);
    }
}
