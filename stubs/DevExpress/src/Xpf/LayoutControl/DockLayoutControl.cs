// Stand-in for DevExpress.Xpf.LayoutControl.DockLayoutControl (DevExpress WPF): a panel that docks its children in order
// at its edges; a child docked Client (or not docked) fills the rest.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    public class DockLayoutControl : Panel
    {
        public static readonly DependencyProperty DockProperty = DependencyProperty.RegisterAttached(
            "Dock", typeof(Dock), typeof(DockLayoutControl), new FrameworkPropertyMetadata(Dock.None, FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public static Dock GetDock(UIElement element)
        {
            return (Dock)element.GetValue(DockProperty);
        }

        public static void SetDock(UIElement element, Dock value)
        {
            element.SetValue(DockProperty, value);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(availableSize);
            }

            // Reports the whole space offered, and zero along an unbounded direction, whatever the
            // children want; DevExpress sizes the control to its children there, so inside a
            // scroll viewer this stub can shrink to nothing.
            return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var rest = new Rect(finalSize);
            foreach (UIElement child in InternalChildren)
            {
                var wanted = child.DesiredSize;
                switch (GetDock(child))
                {
                    case Dock.Left:
                        child.Arrange(new Rect(rest.X, rest.Y, Math.Min(wanted.Width, rest.Width), rest.Height));
                        rest = new Rect(rest.X + child.RenderSize.Width, rest.Y, Math.Max(0, rest.Width - child.RenderSize.Width), rest.Height);
                        break;
                    case Dock.Right:
                        var breite = Math.Min(wanted.Width, rest.Width);
                        child.Arrange(new Rect(rest.Right - breite, rest.Y, breite, rest.Height));
                        rest = new Rect(rest.X, rest.Y, rest.Width - breite, rest.Height);
                        break;
                    case Dock.Top:
                        child.Arrange(new Rect(rest.X, rest.Y, rest.Width, Math.Min(wanted.Height, rest.Height)));
                        rest = new Rect(rest.X, rest.Y + child.RenderSize.Height, rest.Width, Math.Max(0, rest.Height - child.RenderSize.Height));
                        break;
                    case Dock.Bottom:
                        var hoehe = Math.Min(wanted.Height, rest.Height);
                        child.Arrange(new Rect(rest.X, rest.Bottom - hoehe, rest.Width, hoehe));
                        rest = new Rect(rest.X, rest.Y, rest.Width, rest.Height - hoehe);
                        break;
                    default:
                        child.Arrange(rest);
                        break;
                }
            }

            return finalSize;
        }
    }
}
