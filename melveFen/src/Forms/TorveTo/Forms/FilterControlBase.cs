/*
 * Builds a filter bar at run time and binds each input to a property of a filter object of type T.
 * Text boxes go into row 0, and combo boxes into row 1 unless row 0 is requested, each in the next
 * free column of mainPanel. An optional period picker sits in an extra last column spanning both
 * rows. Each add call re-runs RenderLayout to rebuild the column grid and AddControl to equalize
 * widths, then registers an ObjectBinder that reports errors through errorProvider1. Assigning
 * DataSource hands the filter object to every binder registered so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Versandverwaltung;

namespace melveFen.Forms.TorveTo.Forms
{
    [ToolboxItem(false)]
    public partial class FilterControlBase<T> : cylatroUserControl
        where T: FilterBase
    {
        private T _dataSource;
        /// <summary>
        /// There is one binder list per control kind so the DataSource setter can reach every
        /// binder; the picker list holds at most one entry.
        /// </summary>
        private readonly List<ObjectBinder<ComboBox, T>> _comboBoxBinder = new List<ObjectBinder<ComboBox, T>>();
        private readonly List<ObjectBinder<VersandZeitraumPicker, T>> _dateTimePickerBinder = new List<ObjectBinder<VersandZeitraumPicker, T>>();
        /// <summary>
        /// _myControls holds every added control for width equalizing and combo lookup, while the
        /// two row lists only count the columns used per row.
        /// </summary>
        private readonly List<Control> _myControls = new List<Control>();
        private readonly List<Control> _myControlsFirstRow = new List<Control>();
        private readonly List<Control> _myControlsSecondRow = new List<Control>();
        private readonly List<ObjectBinder<SearchTextBox, T>> _textBoxBinder = new List<ObjectBinder<SearchTextBox, T>>();
        private VersandZeitraumPicker _versandZeitraumPicker;

        public FilterControlBase()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public T DataSource
        {
            get { return _dataSource; }
            // Binders added after this assignment do not receive the object until it is assigned
            // again.
            set
            {
                _dataSource = value;
                _dateTimePickerBinder.ForEach(a =>
                {
                    a.DataSource = value;
                });
                _comboBoxBinder.ForEach(a => { a.DataSource = value; });
                _textBoxBinder.ForEach(a => { a.DataSource = value; });
            }
        }

        public void AddTextboxFilter(string title, string name, Expression<Func<T, string>> dataProperty)
        {
            var myTextBox = new SearchTextBox
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                Name = "stxt" + name,
                TabIndex = 0,
                CueText = title
            };
            // The first-row count is the next free column, so text boxes fill row 0 from left to
            // right.
            mainPanel.Controls.Add(myTextBox, _myControlsFirstRow.Count, 0);
            _myControlsFirstRow.Add(myTextBox);
            RenderLayout();
            AddControl(myTextBox);

            var binder = new ObjectBinder<SearchTextBox, T>(myTextBox, errorProvider1);
            binder.Bind(dataProperty, r => r.Text, myTextBox);
            _textBoxBinder.Add(binder);
        }

        public void AddComboBoxFilter(string title, string name,
            Expression<Func<T, object>> dataProperty, IEnumerable datasource, bool firstRow = false)
        {
            var myComboBox = new ComboBox()
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                FormattingEnabled = true,
                Name = "cmb" + name,
                TabIndex = _myControlsSecondRow.Count,
                DataSource = datasource
            };
            // The handler re-reads the list into the combo box on each change, and the Disposed
            // hook detaches it so the collection stops referencing this control.
            if (datasource is INotifyCollectionChanged collection)
            {
                collection.CollectionChanged += NotifyCollectionChangedOnCollectionChanged;
                myComboBox.Disposed += (s, e) => collection.CollectionChanged -= NotifyCollectionChangedOnCollectionChanged;
            }

            if (firstRow)
            {
                mainPanel.Controls.Add(myComboBox, _myControlsFirstRow.Count, 0);
                _myControlsFirstRow.Add(myComboBox);
            }
            else
            {
                mainPanel.Controls.Add(myComboBox, _myControlsSecondRow.Count, 1);
                _myControlsSecondRow.Add(myComboBox);
            }

            RenderLayout();
            AddControl(myComboBox);

            var binder = new talteNor.Binding.ObjectBinder<ComboBox, T>(myComboBox, errorProvider1);
            binder.Bind(dataProperty, r => r.SelectedItem, myComboBox);
            _comboBoxBinder.Add(binder);
        }

        private void NotifyCollectionChangedOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Only combo boxes bound to the changed collection are reset; setting DataSource to
            // null first makes the reassignment rebuild the item list.
            foreach (var comboBox in _myControls.OfType<ComboBox>().Where(a => a.DataSource == sender))
            {
                comboBox.DataSource = null;
                comboBox.DataSource = sender;
            }
        }

        public void AddDatetimeFilter(Expression<Func<T, VersandZeitraum>> dataProperty)
        {
            // Only the first call creates and binds the picker; later calls change nothing, even
            // when they pass another property.
            if (_versandZeitraumPicker == null)
            {
                _versandZeitraumPicker = new VersandZeitraumPicker()
                {
                    AutoSize = true,
                    Location = new Point(677, 0),
                    Margin = new Padding(0),
                    Modus = VersandZeitraum.ZeitraumModus.Zeitfenster,
                    Name = "_versandZeitraumPicker",
                    Size = new Size(150, 54),
                    TabIndex = 2,
                    Visible = true
                };
                // The field is already set here, so this layout pass places the picker.
                RenderLayout();
                AddControl(_versandZeitraumPicker);

                var binder = new ObjectBinder<VersandZeitraumPicker, T>(_versandZeitraumPicker, errorProvider1);
                binder.Bind(dataProperty, r => r.Value, _versandZeitraumPicker);
                _dateTimePickerBinder.Add(binder);
            }
        }

        private void RenderLayout()
        {
            // Despite its name, rows is the column count of the wider row. For example, two
            // first-row and three second-row controls give 3, so ColumnCount is 4: three
            // auto-sized columns and a 100 percent filler that keeps the inputs to the left.
            var rows = Math.Max(_myControlsSecondRow.Count, _myControlsFirstRow.Count);
            mainPanel.ColumnCount = rows + 1;
            mainPanel.ColumnStyles.Clear();
            for (var i = 0; i < rows; i++)
            {
                mainPanel.ColumnStyles.Add(new ColumnStyle());
            }

            mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // The picker gets its own auto-sized column after the filler. It is removed and
            // re-added because each pass moves it to the new last index, column 4 in the example
            // above, spanning both rows.
            if (_versandZeitraumPicker != null)
            {
                mainPanel.ColumnCount++;
                mainPanel.ColumnStyles.Add(new ColumnStyle());
                mainPanel.Controls.Remove(_versandZeitraumPicker);
                mainPanel.Controls.Add(_versandZeitraumPicker, mainPanel.ColumnCount - 1, 0);
                mainPanel.SetRowSpan(_versandZeitraumPicker, 2);
            }
        }

        private void AddControl(Control dateTimePicker)
        {
            // Adding any filter makes the control visible. All controls then share the widest
            // width, so widths 100 and 150 both become 150. The parameter accepts any control, not
            // only pickers.
            Visible = true;
            _myControls.Add(dateTimePicker);
            var maxWidth = _myControls.Select(a => a.Width).Max();
            _myControls.ForEach(a => { a.Width = maxWidth; });
        }
    }
}
