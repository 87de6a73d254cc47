/*
 * Implements the DevExpress grid's IColumnChooser by opening a modal floating dialog that shows
 * the chooser view model taken from the hosting view's DataContext. Show builds a new dialog when
 * none exists or the last one was closed, and otherwise reopens the existing one. The view model's
 * RequestClose closes the dialog. When the container hides, the view's IsColumnChooserVisible flag
 * is cleared. ApplyState and SaveState are empty, so no chooser state passes through them.
 */
using System;
using System.Windows;
using System.Windows.Media;
using CYLATRO.Wawi.Contracts.Dialog;
using CYLATRO.Wawi.Mvvm.DataList;
using CYLATRO.Wawi.Mvvm.DataList.ColumnChooser;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;


namespace CYLATRO.Wawi.WawiDataGrid.ColumnChooser
{
    internal class WawiColumnChooser : IColumnChooser
    {
        /// <summary>
        /// Grid view passed in by the factory; its DataContext supplies the view model and its
        /// IsColumnChooserVisible flag is reset on hide.
        /// </summary>
        private readonly DataViewBase _hostingControl;
        /// <summary>
        /// Kept across Show calls so its RequestClose handler can be detached before it is
        /// replaced, and again in Destroy.
        /// </summary>
        private IColumnChooserViewModel _columnChooserViewModel;

        public WawiColumnChooser(DataViewBase hostingControl)
        {
            _hostingControl = hostingControl;
        }

        /// <summary>
        /// Calls made through IColumnChooser reach the explicit ApplyState below, not this public
        /// one; both are empty.
        /// </summary>
        public void ApplyState(IColumnChooserState state)
        {
        }

        UIElement IColumnChooser.TopContainer
        {
            // Needs a Show that built a container first; Content is the DXContentPresenter created
            // there.
            get { return (UIElement) Container.Content; }
        }


        /// <summary>
        /// Set only in Show, and stays null until a Show finds a view model.
        /// </summary>
        private FloatingContainer Container { get; set; }

        void IColumnChooser.ApplyState(IColumnChooserState state)
        {
        }

        void IColumnChooser.Destroy()
        {
            // Destroy only detaches the view model's handler; it does not close an open container.
            if (_columnChooserViewModel != null)
            {
                _columnChooserViewModel.RequestClose -= People_CloseWindowRequest;
            }
        }


        /// <summary>
        /// Does nothing while no Show has built a container, e.g. after a first Show without a
        /// chooser view model.
        /// </summary>
        void IColumnChooser.Hide()
        {
            if (Container != null)
            {
                Container.IsOpen = false;
            }
        }

        void IColumnChooser.SaveState(IColumnChooserState state)
        {

        }


        /// <summary>
        /// Handler for the view model's RequestClose; the sender and event args are ignored.
        /// </summary>
        void People_CloseWindowRequest(object sender, CloseEventArgs e)
        {
            Container.CloseDialog(true);
        }



        /// <summary>
        /// The handler detaches itself, so it runs once per dialog; the next Show attaches it to
        /// the new container.
        /// </summary>
        private void OnContainerHidden(object sender, RoutedEventArgs e)
        {
            _hostingControl.IsColumnChooserVisible = false;
            Container.Hidden -= OnContainerHidden;
        }    


        void IColumnChooser.Show()
        {
            // A container that is hidden but not closed is reused by setting IsOpen instead of
            // being rebuilt.
            if (Container == null || Container.IsClosed)
            {
                // If the DataContext is not a DataListViewModelBase, the view model from an
                // earlier Show is reused; on the first Show it stays null and no dialog is shown.
                if (_columnChooserViewModel != null)
                {
                    _columnChooserViewModel.RequestClose -= People_CloseWindowRequest;
                }
                var template = _hostingControl.DataContext as DataListViewModelBase;
                if (template != null)
                {
                    _columnChooserViewModel = template.ColumnChooserViewModel;
                }
                if (_columnChooserViewModel == null)
                {
                    return;
                }


                DXContentPresenter hostContent = new DXContentPresenter
                {
                    Content = _columnChooserViewModel
                };

                // Opens modal at 900 by 600 and can be resized; with CloseOnEscape off, the Escape
                // key does not close it.
                Container = FloatingContainer.ShowDialog(hostContent,
                    _hostingControl, new Size(900, 600),
                    new FloatingContainerParameters
                    {
                        Title = $"{_columnChooserViewModel.ListTitle}: Anzeige und Layout der Spalten anpassen",
                        AllowSizing = true,
                        CloseOnEscape = false,
                        ShowModal = true,
                        Icon = getWindowIcon()
                    });

                // Each new dialog holds a single RequestClose subscription; the previous one is
                // removed before the view model is chosen.
                _columnChooserViewModel.RequestClose += People_CloseWindowRequest;
                Container.Hidden += OnContainerHidden;
            }
            else
            {
                Container.IsOpen = true;
            }
        }

        /// <summary>
        /// Builds a new BitmapImage from a pack URI into this assembly's resources each time a
        /// dialog is created.
        /// </summary>
        private ImageSource getWindowIcon()
        {
            return new System.Windows.Media.Imaging.BitmapImage(
                new Uri("pack://application:,,,/CYLATRO.Wawi.WawiDataGrid;component/Icons/gridcolumnLayout_16x16.png"));
        }
    }
}
