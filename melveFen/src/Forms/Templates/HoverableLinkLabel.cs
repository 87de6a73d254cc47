using System.Windows.Forms;

namespace melveFen.Forms.Templates
{
    /// <summary>
    /// A link label that reports which of its links the mouse is over (null when none), e.g. to show the link's target as a tooltip.
    /// </summary>
    public class HoverableLinkLabel : LinkLabel
    {
        private Link _hoveredLink;

        public event HoveredLinkChangedEventHandler HoveredLinkChanged;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetHoveredLink(PointInLink(e.X, e.Y));
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHoveredLink(null);
        }

        private void SetHoveredLink(Link link)
        {
            if (ReferenceEquals(link, _hoveredLink))
            {
                return;
            }

            _hoveredLink = link;
            HoveredLinkChanged?.Invoke(this, new HoveredLinkChangedEventArgs(link));
        }
    }
}
