/*
 * A panel for picking the stock-counting mode from a drop-down, with an explanation box beside it.
 * Assigning a non-null view model builds a binder for the explanation and a combo helper keyed by
 * model Id. It then fills the helper from the model's list and restores the model's current choice
 * by matching Id. When the user changes the combo, a handler writes the helper's selected item
 * back to the model. This closes the loop between model and control.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor;
using melveFen.Forms.Binder;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;

#endregion

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    /// <summary>
    /// Hosted in the stock-counting group of AbrechnungView, which hands it the same view model as
    /// its other sections.
    /// </summary>
    public class BestandserfassungView : UserControl
    {
        #region fields

        /// <summary>
        /// Keyed by each model's Id as an int, and rebuilt together with the binder on every
        /// non-null Datasource assignment.
        /// </summary>
        private ComboBoxBindingHelper<BestandserfassungModel, int> _bestandserfassungBindingHelper;
        private SimpleObjectBinder<IAbrechnungViewModel> _binder;
        private IAbrechnungViewModel _datasource;
        private IContainer components;
        private TableLayoutPanel _tblBestanderfassung;
        private Label _lblBestanderfassung;
        private ComboBox _cbBestanderfassung;
        private TextBox _txtBestanderfassungInfo;

        #endregion

        #region constructors

        /// <inheritdoc />
        public BestandserfassungView()
        {
            InitializeComponent();
        }

        #endregion

        #region props

        /// <summary />
        public IAbrechnungViewModel Datasource
        {
            get => _datasource;

            set
            {
                if (value == null)
                {
                    return;
                }

                // The field must be set before InitBindings and the Datasource reads below, since
                // both go through the property.
                _datasource = value;
                InitBindings();
                _binder.DataSource = value;
                // The selected id is read before the list is handed to the helper. This relies on
                // the model already having a selection; a null SelectedBestandserfassungModel
                // leaves the combo without a selection.
                var selectedBestandserfassungId = Datasource.SelectedBestandserfassungModel?.Id;
                _bestandserfassungBindingHelper.DataSource = Datasource.BestandserfassungList;
                // The selection is matched by Id, not by reference. If no list entry has that id,
                // FirstOrDefault yields null.
                _bestandserfassungBindingHelper.SelectedItem = Datasource.BestandserfassungList.FirstOrDefault(a =>
                                 a.Id == selectedBestandserfassungId);
            }
        }

        #endregion

        /// <summary>
        /// Creates the binder and combo helper that the Datasource setter then feeds, and calling
        /// it again resets both.
        /// </summary>
        private void InitBindings()
        {
            _binder = new SimpleObjectBinder<IAbrechnungViewModel>(this);

            _binder.Bind(() => Datasource.BestandserfassungInfo,
                         () => BestandserfassungInfo,
                         _txtBestanderfassungInfo);

            // The key selector maps a null model to 0, so an empty selection still has a key.
            _bestandserfassungBindingHelper =
                new ComboBoxBindingHelper<BestandserfassungModel, int>(model => model == null ? 0 : model.Id);

            _bestandserfassungBindingHelper.Bind(_cbBestanderfassung,
                                                 () => _bestandserfassungBindingHelper.SelectedItem.Name);

            // Removing the handler before adding it keeps one subscription when the model is
            // assigned again. Otherwise every assignment would add another call.
            _cbBestanderfassung.SelectedValueChanged -= CbBestanderfassungOnSelectedValueChanged;
            _cbBestanderfassung.SelectedValueChanged += CbBestanderfassungOnSelectedValueChanged;
        }

        public string BestandserfassungInfo
        {
            // Returns the full text, label included. With the combo at Monatlich and a value of
            // "Zählung", it gives "Erläuterung: Monatlich", a newline, then "Zählung". The getter
            // therefore does not return what was set.
            get => _txtBestanderfassungInfo.Text;

            // The explanation is prefixed with the current combo text. It is only as fresh as the
            // last time this setter ran, and a combo change alone does not rebuild it.
            set =>
                _txtBestanderfassungInfo.Text =
                    $@"{"Erläuterung"}{": "}{_cbBestanderfassung.Text}{Environment.NewLine}{value}";
        }

        /// <summary>
        /// Writes the user's choice back to the view model. This assumes a model was assigned,
        /// because Datasource is null until then.
        /// </summary>
        private void CbBestanderfassungOnSelectedValueChanged(object sender, EventArgs eventArgs) =>
            Datasource.SelectedBestandserfassungModel = _bestandserfassungBindingHelper.SelectedItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three columns of 15, 35 and 50 percent hold the label, combo and explanation. The
        /// explanation spans both rows, the second of which is a fixed 20 pixels. DropDownList
        /// limits the combo to its listed entries.
        /// </summary>
        private void InitializeComponent()
        {
            _tblBestanderfassung                  = new TableLayoutPanel();
            _lblBestanderfassung                  = new Label();
            _cbBestanderfassung                   = new ComboBox();
            _txtBestanderfassungInfo              = new TextBox();
            _tblBestanderfassung.SuspendLayout();
            SuspendLayout();
            _tblBestanderfassung.ColumnCount      = 3;
            _tblBestanderfassung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            _tblBestanderfassung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            _tblBestanderfassung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tblBestanderfassung.Controls.Add(_lblBestanderfassung, 0, 0);
            _tblBestanderfassung.Controls.Add(_cbBestanderfassung, 1, 0);
            _tblBestanderfassung.Controls.Add(_txtBestanderfassungInfo, 2, 0);
            _tblBestanderfassung.Dock             = DockStyle.Fill;
            _tblBestanderfassung.Location         = new System.Drawing.Point(0, 0);
            _tblBestanderfassung.Name             = "_tblBestanderfassung";
            _tblBestanderfassung.RowCount         = 2;
            _tblBestanderfassung.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tblBestanderfassung.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _tblBestanderfassung.Size             = new System.Drawing.Size(646, 45);
            _tblBestanderfassung.TabIndex         = 1;
            // 
            // _lblBestanderfassung
            // 
            _lblBestanderfassung.AutoSize         = true;
            _lblBestanderfassung.Dock             = DockStyle.Fill;
            _lblBestanderfassung.Location         = new System.Drawing.Point(3, 7);
            _lblBestanderfassung.Margin           = new Padding(3, 7, 3, 3);
            _lblBestanderfassung.Name             = "_lblBestanderfassung";
            _lblBestanderfassung.Size             = new System.Drawing.Size(90, 15);
            _lblBestanderfassung.TabIndex         = 4;
            _lblBestanderfassung.Text = @"Modus:";
            // 
            // _cbBestanderfassung
            // 
            _cbBestanderfassung.Dock              = DockStyle.Fill;
            _cbBestanderfassung.DropDownStyle     = ComboBoxStyle.DropDownList;
            _cbBestanderfassung.FormattingEnabled = true;
            _cbBestanderfassung.Items.AddRange(new object[] { "Jährlich", "Quartal", "Monatlich", "Zum 15. und letzten des Monats", "Wöchentlich", "" });
            _cbBestanderfassung.Location          = new System.Drawing.Point(99, 3);
            _cbBestanderfassung.Name              = "_cbBestanderfassung";
            _cbBestanderfassung.Size              = new System.Drawing.Size(220, 21);
            _cbBestanderfassung.TabIndex          = 6;
            // 
            // _txtBestanderfassungInfo
            // 
            _txtBestanderfassungInfo.BackColor    = System.Drawing.Color.White;
            _txtBestanderfassungInfo.BorderStyle = BorderStyle.None;
            _txtBestanderfassungInfo.Dock         = DockStyle.Fill;
            _txtBestanderfassungInfo.Location     = new System.Drawing.Point(328, 6);
            _txtBestanderfassungInfo.Margin       = new Padding(6);
            _txtBestanderfassungInfo.Multiline    = true;
            _txtBestanderfassungInfo.Name         = "_txtBestanderfassungInfo";
            _txtBestanderfassungInfo.ReadOnly     = true;
            _tblBestanderfassung.SetRowSpan(_txtBestanderfassungInfo, 2);
            _txtBestanderfassungInfo.Size         = new System.Drawing.Size(312, 33);
            _txtBestanderfassungInfo.TabIndex     = 7;
            // 
            // BestandserfassungView
            // 
            AutoScaleDimensions                   = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode                         = AutoScaleMode.Font;
            Controls.Add(_tblBestanderfassung);
            Name                                  = "BestandserfassungView";
            Size                                  = new System.Drawing.Size(646, 45);
            _tblBestanderfassung.ResumeLayout(false);
            _tblBestanderfassung.PerformLayout();
            ResumeLayout(false);
        }
    }
}
