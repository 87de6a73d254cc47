using System.Drawing;

namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// How a row of a list view is drawn.
    /// </summary>
    public class ListViewRenderArgs
    {
        public Color BackgroundColor { get; set; }
    }
}
