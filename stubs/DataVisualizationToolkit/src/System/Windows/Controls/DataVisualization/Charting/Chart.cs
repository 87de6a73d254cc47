// Stand-in for the WPF Toolkit's Chart (System.Windows.Controls.DataVisualization.Charting): a chart renderer that no registry serves; it shows its title only and keeps its series undrawn.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public class Chart : ContentControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(object), typeof(Chart),
            new PropertyMetadata(null, (d, e) => ((Chart)d).Content = e.NewValue));

        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public System.Collections.ObjectModel.Collection<DataPointSeries> Series { get; } = new System.Collections.ObjectModel.Collection<DataPointSeries>();
    }
}
