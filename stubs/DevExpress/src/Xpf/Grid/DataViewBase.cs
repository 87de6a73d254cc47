// Stand-in for DevExpress.Xpf.Grid.DataViewBase (DevExpress WPF grid): the view of a grid, which shows its column chooser
// (made by ColumnChooserFactory) and reports it shown and hidden; its menus are reported as they open.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class DataViewBase : Control
    {
        private IColumnChooser _columnChooser;
        private bool _isColumnChooserVisible;

        private DataControlBase _dataControl;

        public DataControlBase DataControl
        {
            get { return _dataControl; }
            internal set
            {
                _dataControl = value;
                DataControlChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler DataControlChanged;

        public IColumnChooserFactory ColumnChooserFactory { get; set; }

        public bool IsColumnChooserVisible
        {
            get { return _isColumnChooserVisible; }
            set
            {
                if (value)
                {
                    ShowColumnChooser();
                }
                else
                {
                    HideColumnChooser();
                }
            }
        }

        public event RoutedEventHandler ShownColumnChooser;

        public event RoutedEventHandler HiddenColumnChooser;

        public event GridMenuEventHandler ShowGridMenu;

        public void ShowColumnChooser()
        {
            if (_isColumnChooserVisible)
            {
                return;
            }

            _columnChooser = _columnChooser ?? ColumnChooserFactory?.Create(this);
            _isColumnChooserVisible = true;
            ShownColumnChooser?.Invoke(this, new RoutedEventArgs());
            _columnChooser?.Show();
        }

        public void HideColumnChooser()
        {
            if (!_isColumnChooserVisible)
            {
                return;
            }

            _isColumnChooserVisible = false;
            _columnChooser?.Hide();
            HiddenColumnChooser?.Invoke(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Reports a menu of the view opening; the menu shows what its customizations leave.
        /// </summary>
        public GridMenuEventArgs RaiseShowGridMenu(GridMenuType menuType)
        {
            var e = new GridMenuEventArgs(menuType);
            ShowGridMenu?.Invoke(this, e);
            return e;
        }
    }
}
