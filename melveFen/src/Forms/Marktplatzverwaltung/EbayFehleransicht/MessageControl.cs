/*
 * User control that lists messages in the upper table row and shows the full text of the selected
 * one in the read-only text box below. Setting DataSource hands the sequence to the typed list
 * wrapper. The selection handler then reads LongMessage of whichever item is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Common.Forms.ListView;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    [ToolboxItem(false)]
    public partial class MessageControl : cylatroUserControl
    {
        private readonly TypedDataListView<IMessage> _dataListView;
        private IEnumerable<IMessage> _dataSource;

        public MessageControl()
        {
            InitializeComponent();
            _dataListView = new TypedDataListView<IMessage>(_dataListViewWarning);
            _dataListViewWarning.SelectionChanged += DataListViewOnSelectionChanged;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<IMessage> DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                _dataListView.DataSource = value;
            }
        }

        private void DataListViewOnSelectionChanged(object sender, EventArgs e)
        {
            // With nothing selected the box is cleared.
            _textBox.Text = _dataListView.SelectedItem?.LongMessage ?? string.Empty;
        }
    }
}
