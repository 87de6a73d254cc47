/*
 * Shows the shipping messages of one shipment in a closable dialog. The constructor builds the
 * list and the buttons, DataSource fills the rows, and VersandKey sets the shipment number in the
 * title. The copy button is enabled only while a row is selected, and it puts that row's formatted
 * message on the clipboard.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Forms.Versandverwaltung.Resources;
using melveFen.Models.MVCModels.Versand;

namespace melveFen.Forms.Versand.VersanddatenUebersicht
{
    /// <summary>
    /// Die Versandmeldungen eines Pakets, wie der Verkauf sie zeigt (VersandActionService.VersandmeldungenAnzeigen): eine Zeile je
    /// Meldung; die gewählte Meldung lässt sich mit allen Feldern in die Zwischenablage kopieren.
    /// </summary>
    public class VersandmeldungenForm : Form
    {
        private readonly DataListView _lvMeldungen;
        private readonly TypedDataListView<IVersandmeldungenViewModel> _dlvMeldungen;
        private readonly Button _btnKopieren;
        private VersandKey _versandKey;

        public VersandmeldungenForm()
        {
            _lvMeldungen = new DataListView { Dock = DockStyle.Fill, EmptyListMessage = VersandverwaltungResources.Versandmeldungen_EmptyList_Message_Text };
            _dlvMeldungen = new TypedDataListView<IVersandmeldungenViewModel>(_lvMeldungen);
            _btnKopieren = new Button { Text = VersandverwaltungResources.Versandmeldungen_MeldungenKopieren_Function_Text, AutoSize = true, Enabled = false };
            // Both the button's DialogResult and the form's CancelButton are set, so the button
            // and the Escape key both close the dialog as cancelled.
            var btnSchliessen = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow, the first control added, Schließen, sits at the right edge,
            // and the copy button sits to its left.
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, _btnKopieren });

            Text = VersandverwaltungResources.Versandmeldungen_Header;
            StartPosition = FormStartPosition.CenterParent;
            Width = 900;
            Height = 500;
            CancelButton = btnSchliessen;
            // The fill list is added before the bottom panel, and docking lays out the later
            // control first, so the list takes only the space above the buttons.
            Controls.Add(_lvMeldungen);
            Controls.Add(pnlButtons);

            _lvMeldungen.SelectionChanged += (sender, args) => _btnKopieren.Enabled = _dlvMeldungen.SelectedItem != null;
            // The button is enabled only while SelectedItem is set, which keeps this click from
            // running with no row. Clipboard.SetText throws if the formatted message is null or
            // empty.
            _btnKopieren.Click += (sender, args) => Clipboard.SetText(_dlvMeldungen.SelectedItem.GetFormatedMessage());
        }

        /// <summary>Die Meldungen, die die Liste zeigt.</summary>
        public IEnumerable<IVersandmeldungenViewModel> DataSource
        {
            get => _dlvMeldungen.DataSource;
            set => _dlvMeldungen.DataSource = value;
        }

        /// <summary>Das Paket der Meldungen; seine Nummer steht im Titel.</summary>
        public VersandKey VersandKey
        {
            get => _versandKey;
            set
            {
                _versandKey = value;
                // For a key with kVersand 4711, the title becomes the header text followed by "
                // (4711)"; a null key leaves only the header text.
                Text = VersandverwaltungResources.Versandmeldungen_Header + (value == null ? string.Empty : " (" + value.kVersand + ")");
            }
        }
    }
}
