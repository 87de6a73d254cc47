/*
 * Shows a filter for log sessions as three drop-down lists, for display type, period and status,
 * each filled from an enum. An ObjectBinder links the private enum properties to the
 * LogsitzungFilter exposed as DataSource and reports errors through the error provider. Changing
 * the display type enables or disables the other two lists, while a user's choice in the period or
 * status list raises ValueChanged. The lists must have their data sources before the bindings are
 * made, because the property setters look up items in them.
 */
namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.Sitzungen
{
    using talteNor.Binding;
    using privaNix;
    using prireTec.BusinessLayer.Logging;
    using CYLATRO.Data.Contracts.TransferObjects.Sync;
    using CYLATRO.Framework.Core.Tools.Reflection;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public partial class LogsitzungFilterControl : cylatroUserControl
    {
        #region Public Events

        public event EventHandler<EventArgs>? ValueChanged;

        #endregion Public Events

        #region Private Fields

        private readonly ObjectBinder<LogsitzungFilterControl, LogsitzungFilter> _binder;

        #endregion Private Fields

        #region Public Constructors

        public LogsitzungFilterControl()
        {
            InitializeComponent();

            // The data sources are set before the binder is built, so that the setters' lookups in
            // AlleZeiträume, AlleStatus and AlleDarstellungstypen have items to search.
            cmbZeitraum.DataSource = EnumReader.GetValues<LogsitzungZeitraum>();
            cmbStatus.DataSource = EnumReader.GetValues<LogsitzungStatus>();
            cmbDarstellungstyp.DataSource = EnumReader.GetValues<LogsitzungDarstellungstyp>();

            // SelectedValueChanged also fires when the selection is set in code, so a display type
            // set through DataSource updates the enabled state too.
            cmbDarstellungstyp.SelectedValueChanged += DarstellungstypChanged;

            _binder = new ObjectBinder<LogsitzungFilterControl, LogsitzungFilter>(this, errorProvider1);

            InitializeBindings();
        }

        #endregion Public Constructors

        #region Methods

        private void DarstellungstypChanged(object? sender, EventArgs e)
        {
            // Both lists are enabled only for Sitzung; any other display type disables them.
            var darstellungstypIsSitzung = Darstellungstyp == LogsitzungDarstellungstyp.Sitzung;

            cmbStatus.Enabled = darstellungstypIsSitzung;
            cmbZeitraum.Enabled = darstellungstypIsSitzung;
        }

        protected virtual void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void InitializeBindings()
        {
            _binder.Bind(data => data.Zeitraum, ctrl => ctrl.Zeitraum, cmbZeitraum);
            _binder.Bind(data => data.Status, ctrl => ctrl.Status, cmbStatus);
            _binder.Bind(data => data.Darstellungstyp, ctrl => ctrl.Darstellungstyp, cmbDarstellungstyp);

            // SelectionChangeCommitted fires only on a user's choice, so values set through
            // DataSource raise no ValueChanged; a display type change raises none either.
            cmbZeitraum.SelectionChangeCommitted += (sender, args) => OnValueChanged();
            cmbStatus.SelectionChangeCommitted += (sender, args) => OnValueChanged();
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Hidden keeps the designer from writing the filter object into designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LogsitzungFilter DataSource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        private LogsitzungZeitraum Zeitraum
        {
            // With no selection, returns Woche rather than throwing, so the binder always gets
            // a valid enum value.
            get => cmbZeitraum.SelectedItem is not null ? (LogsitzungZeitraum)((EnumValue)cmbZeitraum.SelectedItem).Value : LogsitzungZeitraum.Woche;
            // If no entry matches the integer value of the enum, the first entry of the list is
            // selected instead.
            set => cmbZeitraum.SelectedItem = AlleZeiträume.FirstOrDefault(item => item.Value == (int)value) ?? AlleZeiträume.First();
        }

        private LogsitzungStatus Status
        {
            // With no selection, the status reads as None.
            get => cmbStatus.SelectedItem is not null ? (LogsitzungStatus)((EnumValue)cmbStatus.SelectedItem).Value : LogsitzungStatus.None;
            set => cmbStatus.SelectedItem = AlleStatus.FirstOrDefault(item => item.Value == (int)value) ?? AlleStatus.First();
        }

        private LogsitzungDarstellungstyp Darstellungstyp
        {
            // With no selection, the display type reads as Sitzung, which leaves period and status
            // enabled.
            get => cmbDarstellungstyp.SelectedItem is not null ? (LogsitzungDarstellungstyp)((EnumValue)cmbDarstellungstyp.SelectedItem).Value : LogsitzungDarstellungstyp.Sitzung;
            set => cmbDarstellungstyp.SelectedItem = AlleDarstellungstypen.FirstOrDefault(item => item.Value == (int)value) ?? AlleDarstellungstypen.First();
        }

        /// <summary>
        /// This cast relies on the constructor having assigned a sequence of EnumValue items, the
        /// same type the getters cast SelectedItem to.
        /// </summary>
        private IEnumerable<EnumValue> AlleZeiträume => (IEnumerable<EnumValue>)cmbZeitraum.DataSource;

        private IEnumerable<EnumValue> AlleStatus => (IEnumerable<EnumValue>)cmbStatus.DataSource;

        private IEnumerable<EnumValue> AlleDarstellungstypen => (IEnumerable<EnumValue>)cmbDarstellungstyp.DataSource;

        #endregion Properties
    }
}
