// Stand-in for DevExpress.Xpf.Core.DataSources.IEnumerableDataSource (DevExpress WPF): hands its items on as Data.
using System.Collections;
using System.Windows;

namespace DevExpress.Xpf.Core.DataSources
{
    public class IEnumerableDataSource : FrameworkElement
    {
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register(nameof(Data), typeof(IEnumerable), typeof(IEnumerableDataSource));

        public IEnumerable Data
        {
            get { return (IEnumerable)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }
    }
}
