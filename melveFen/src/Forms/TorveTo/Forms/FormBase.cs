/*
 * A host panel that stacks a filter control above a data view in the upper pane of a split
 * container and, on request, shows a detail control in the lower or right pane. Refresh and close
 * behavior are supplied from outside through the two Action properties, which refreshData and the
 * owning form's FormClosed event invoke.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Shared.Patterns.Observable;
using talteNor.cylatroForm;
using prireTec.BusinessLayer;

namespace melveFen.Forms.TorveTo.Forms
{
    [ToolboxItem(false)]
    public partial class FormBase : UserControl, IRefreshAble
    {
        public FormBase()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Action RefreshDataAction { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Action FormClosedAction { get; set; }

        public void refreshData()
        {
            // Does nothing when no refresh action is set.
            RefreshDataAction?.Invoke();
        }

        public void SuspendLayouts()
        {
            _tlpListView.SuspendLayout();
            // The close handler is attached only if the control already sits in a Form when this
            // runs, so call it after the control is placed on its form.
            if (TopLevelControl is Form form)
            {
                form.FormClosed += FormOnFormClosed;
            }

            SuspendLayout();
        }

        public void ResumeLayouts()
        {
            // Pairs with SuspendLayouts; the inner table lays out first so the outer layout sees
            // its final size.
            _tlpListView.ResumeLayout(performLayout: false);
            _tlpListView.PerformLayout();
            ResumeLayout(performLayout: false);
        }

        public void AddFilterControl<T>(FilterControlBase<T> filterControl)
            where T: FilterBase
        {
            // Row 0 is auto-sized and row 1 takes the remaining height, so filters stay compact
            // and the data view fills the rest.
            _tlpListView.Controls.Add(filterControl, 0, 0);
            filterControl.AutoSize = true;
            filterControl.Dock = DockStyle.Fill;
            filterControl.Name = "filterControl";
            filterControl.TabIndex = 1;
        }

        public void AddDataViewControl<T>(DataViewControlBase<T> dataViewControl)
            where T: ObservableObject
        {
            _tlpListView.Controls.Add(dataViewControl, 0, 1);
            dataViewControl.AutoSize = true;
            dataViewControl.Dock = DockStyle.Fill;
            dataViewControl.Name = "dataViewControl";
            dataViewControl.TabIndex = 1;
        }

        public virtual void AddDetailControl<T>(DetailsControlBase<T> control, bool vertical = false)
            where T : class, INotifyPropertyChanged
        {
            if (vertical)
            {
                _splitContainer.Orientation = Orientation.Vertical;
                // Integer division gives the left pane about seven twelfths of the width: 1505 /
                // 12 = 125, times 7 = 875 pixels.
                _splitContainer.SplitterDistance = 7 * (Width / 12);
            }

            // The second pane starts collapsed in the designer and opens only once a detail
            // control is added.
            _splitContainer.Panel2Collapsed = false;
            _splitContainer.Panel2.Controls.Add(control);
            control.AutoSize = true;
            control.Dock = DockStyle.Fill;
            control.Name = "_detailsControl";
            control.TabIndex = 0;
        }

        private void FormOnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
        {
            FormClosedAction?.Invoke();
        }
    }
}
