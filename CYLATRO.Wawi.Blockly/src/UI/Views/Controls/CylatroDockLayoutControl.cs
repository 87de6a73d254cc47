/*
 * Replaces the splitters of a DevExpress dock layout with sizers that know a default size. Each
 * sizer takes either an absolute DefaultSize or a DefaultPercentSize of MaxSize, and once both
 * percentage inputs are set the attached element is resized at once. A double-click on the
 * splitter restores the default size or, when collapse on double-click is enabled, toggles between
 * collapsed and the last or default size. The layout control supplies a custom sizer collection
 * that creates these sizers, and each sizer creates the controller that handles the double-click.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.LayoutControl;

namespace CYLATRO.Wawi.Blockly.UI.Views.Controls;

/// <summary>
/// Dock layout control whose splitters are CylatroElementSizer instances, so they support default
/// and percentage sizes.
/// </summary>
internal class CylatroDockLayoutControl : DevExpress.Xpf.LayoutControl.DockLayoutControl
{
    protected override ElementSizers CreateItemSizers()
    {
        return new CylatroElementSizers(this);
    }
}

internal class CylatroElementSizer : ElementSizer
{
    /// <summary>
    /// All three properties default to NaN, which the code treats as not set.
    /// </summary>
    public static readonly DependencyProperty DefaultSizeProperty = DependencyProperty.Register("DefaultSize", typeof(double), typeof(CylatroElementSizer), new PropertyMetadata(double.NaN));

    public static readonly DependencyProperty DefaultPercentSizeProperty =
        DependencyProperty.Register("DefaultPercentSize", typeof(double), typeof(CylatroElementSizer), new PropertyMetadata(double.NaN, OnPercentValueChanged));

    public static readonly DependencyProperty MaxSizeProperty = DependencyProperty.Register("MaxSize", typeof(double), typeof(CylatroElementSizer), new PropertyMetadata(double.NaN, OnPercentValueChanged));

    public double DefaultSize
    {
        get { return (double)GetValue(DefaultSizeProperty); }
        set { SetValue(DefaultSizeProperty, value); }
    }

    public double DefaultPercentSize
    {
        get { return (double)GetValue(DefaultPercentSizeProperty); }
        set { SetValue(DefaultPercentSizeProperty, value); }
    }

    public double MaxSize
    {
        get { return (double)GetValue(MaxSizeProperty); }
        set { SetValue(MaxSizeProperty, value); }
    }

    protected override ControlControllerBase CreateController()
    {
        return new CylatroElementSizerController(this);
    }

    private static void OnPercentValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is CylatroElementSizer sizer)
        {
            sizer.CalcElementSize();
        }
    }

    /// <summary>
    /// Runs only when both percentage inputs are set; for example MaxSize 800 and
    /// DefaultPercentSize 25 give 800 / 100 * 25 = 200. A horizontal side sets the element's
    /// height, any other side its width.
    /// </summary>
    private void CalcElementSize()
    {
        if (double.IsNaN(DefaultPercentSize) || double.IsNaN(MaxSize))
        {
            return;
        }

        var orientation = SideExtentions.GetOrientation(Side);
        var size = MaxSize / 100.0 * DefaultPercentSize;
        if (orientation == Orientation.Horizontal)
        {
            Element.Height = size;
        }
        else
        {
            Element.Width = size;
        }
    }
}

internal class CylatroElementSizerController : ElementSizerController
{
    private double _lastSize = double.NaN;

    public CylatroElementSizerController(IElementSizer control) : base(control)
    {
    }

    protected override void OnMouseDoubleClick(DXMouseButtonEventArgs e)
    {
        // The size is captured before the base handler runs, because the toggle below needs the
        // size from before this click.
        var oldSize = ElementSize;
        base.OnMouseDoubleClick(e);

        if (IElementSizer.CollapseOnDoubleClick)
        {
            // On the first collapse toggle no size has been remembered yet, so the default size
            // becomes the size to restore.
            if (double.IsNaN(_lastSize) && IElementSizer is CylatroElementSizer ownElementSizer)
            {
                _lastSize = GetDefaultSize(ownElementSizer);
            }

            // A visible element collapses to 0 and a collapsed one returns to the remembered size,
            // which is then replaced by the old size; for example 300 collapses to 0 with 300
            // stored, and the next double-click restores 300.
            ElementSize = oldSize > 0 ? 0 : _lastSize;
            _lastSize = oldSize;
            return;
        }

        if (IElementSizer is CylatroElementSizer filterControlsSizer)
        {
            var size = GetDefaultSize(filterControlsSizer);
            // NaN means no default is configured, so the size left by the base handler stays.
            if (!double.IsNaN(size))
            {
                ElementSize = size;
            }
        }
    }

    /// <summary>
    /// Returns DefaultSize if it is set, otherwise the percentage of MaxSize, otherwise NaN, so the
    /// result is NaN only if neither a default nor a percentage size is configured.
    /// </summary>
    private static double GetDefaultSize(CylatroElementSizer ownElementSizer)
    {
        if (double.IsNaN(ownElementSizer.DefaultSize))
        {
            if (!double.IsNaN(ownElementSizer.DefaultPercentSize) && !double.IsNaN(ownElementSizer.MaxSize))
            {
                return ownElementSizer.MaxSize / 100.0 * ownElementSizer.DefaultPercentSize;
            }

            return double.NaN;
        }

        return ownElementSizer.DefaultSize;
    }
}

internal class CylatroElementSizers : ElementSizers
{
    public CylatroElementSizers(PanelBase container) : base(container)
    {
    }

    protected override ElementSizer CreateItem()
    {
        var item = new CylatroElementSizer();
        // The style is applied only when one is set, and the sizing area width is copied from the
        // collection so these sizers match the configured ones.
        if (ItemStyle != null)
        {
            item.SetValueIfNotDefault(FrameworkElement.StyleProperty, ItemStyle);
        }

        item.SizingAreaWidth = SizingAreaWidth;
        return item;
    }
}
