// Stand-in for DevExpress.Xpf.Grid.GridColumn (DevExpress WPF grid): a column of the plain WPF data grid, bound to the
// field of its rows that FieldName names; hidden columns have no visible index.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Xpf.Grid
{
    public class GridColumn : DataGridTextColumn
    {
        private string _fieldName;

        public string Name { get; set; }

        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                _fieldName = value;
                Binding = value == null ? null : new Binding(value);
            }
        }

        public bool Visible
        {
            get { return Visibility == Visibility.Visible; }
            set { Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public int VisibleIndex
        {
            get { return Visible ? DisplayIndex : -1; }
            set
            {
                if (value >= 0 && DataGridOwner != null && value < DataGridOwner.Columns.Count)
                {
                    DisplayIndex = value;
                }
            }
        }

        public new GridColumnWidth Width
        {
            get { return new GridColumnWidth(base.Width.DisplayValue, base.Width.IsStar ? GridColumnUnitType.Star : base.Width.IsAuto ? GridColumnUnitType.Auto : GridColumnUnitType.Pixel); }
            set
            {
                base.Width = value.UnitType == GridColumnUnitType.Star ? new DataGridLength(value.Value, DataGridLengthUnitType.Star)
                    : value.UnitType == GridColumnUnitType.Auto ? DataGridLength.Auto : new DataGridLength(value.Value);
            }
        }

        public object HeaderCaption
        {
            get { return Header; }
            set { Header = value; }
        }

        /// <summary>
        /// Only stored: nothing in this stub reads this caption or ShowInColumnChooser below, while
        /// the DevExpress column chooser uses them to caption and list the columns.
        /// </summary>
        public object ColumnChooserHeaderCaption { get; set; }

        public bool ShowInColumnChooser { get; set; } = true;

        public double ActualHeaderWidth => ActualWidth;
    }
}
