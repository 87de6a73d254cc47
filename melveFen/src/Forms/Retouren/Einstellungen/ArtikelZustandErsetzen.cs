/*
 * Lets the user pick the condition that replaces one about to be deleted. SetDataSource fills the
 * choice list from the view model, and each selection goes straight into the model's NeuerZustand.
 * Saving only raises SaveNewZustandEvent; the handler does the replacing and, through its return
 * value, decides whether the dialog closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Retouren.Resources;
using melveFen.Forms.Retouren.ViewModel.Einstellungen;
using privaNix;

namespace melveFen.Forms.Retouren.Einstellungen
{
    /// <summary>
    /// Asks which condition takes the place of the one being deleted, which return positions still use; saving hands
    /// the choice to <see cref="SaveNewZustandEvent"/> and closes with OK only when that succeeds.
    /// </summary>
    public class ArtikelZustandErsetzen : talteNor.cylatroForm.cylatroForm
    {
        private ArtikelZustandErsetzenViewModel _dataSource;
        private cylatroDialogHeader dialogHeader;
        private Label lblAktuellerZustand;
        private ComboBox cbNeuerZustand;
        private Label lblLeer;
        private cylatroDialogFooter dialogFooter;

        public ArtikelZustandErsetzen()
        {
            InitializeComponent();
            var abbrechen = dialogFooter.getButton(cylatroFooterType.Abbrechen);
            abbrechen.DialogResult = DialogResult.Cancel;
            CancelButton = abbrechen;
            dialogFooter.getButton(cylatroFooterType.Speichern).Click += (sender, e) => Speichern();
            cbNeuerZustand.SelectedIndexChanged += (sender, e) =>
            {
                // Before SetDataSource runs there is no model to write the selection into.
                if (_dataSource != null)
                    _dataSource.ZuLoeschenderZustand.NeuerZustand = cbNeuerZustand.SelectedItem as ArtikelZustandErsetzenItem;
            };
        }

        /// <summary>Runs on saving with the chosen condition; true when the condition was replaced.</summary>
        public event Func<bool> SaveNewZustandEvent;

        public void SetDataSource(ArtikelZustandErsetzenViewModel dataSource)
        {
            _dataSource = dataSource;
            var zustand = dataSource.ZuLoeschenderZustand;
            lblAktuellerZustand.Text = ArtikelzustaendeResources.ArtikelZustandErsetzen_Artikelzustand_ersetzen + ": " + zustand.AktuellerZustand.StandardBezeichnung;
            cbNeuerZustand.Items.Clear();
            cbNeuerZustand.Items.AddRange(zustand.MoeglicheZustaende.ToArray<object>());
            // A NeuerZustand that the model already holds is shown as the initial choice.
            cbNeuerZustand.SelectedItem = zustand.NeuerZustand;
            lblLeer.Visible = zustand.MoeglicheZustaende.Count == 0;
        }

        private void Speichern()
        {
            // Without a chosen condition, saving does nothing and the dialog stays open.
            if (_dataSource?.ZuLoeschenderZustand.NeuerZustand == null)
                return;
            // With no subscriber the result is null, so the dialog stays open. With several
            // subscribers, only the last handler's return value counts.
            if (SaveNewZustandEvent?.Invoke() == true)
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = ArtikelzustaendeResources.ArtikelZustandErsetzen_Header_Artikelzustaende_ersetzen,
                Description = ArtikelzustaendeResources.ArtikelZustandErsetzen_Dokumentation
            };
            lblAktuellerZustand = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Name = nameof(lblAktuellerZustand) };
            var lblNeuerZustand = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Text = ArtikelzustaendeResources.ArtikelZustandErsetzen_Neuen_Zustand_auswaehlen };
            cbNeuerZustand = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Name = nameof(cbNeuerZustand) };
            lblLeer = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Name = nameof(lblLeer), Text = ArtikelzustaendeResources.ArtikelZustandErsetzenControl_Keine_Eintraege_vorhanden };
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Speichern, ArtikelzustaendeResources.ArtikelZustandErsetzen_Artikelzustaende_zuweisen));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, ArtikelzustaendeResources.ArtikelZustaende_InitializeLocalizations_Abbrechen));
            Controls.Add(lblLeer);
            Controls.Add(cbNeuerZustand);
            Controls.Add(lblNeuerZustand);
            Controls.Add(lblAktuellerZustand);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(460, 260);
            Name = nameof(ArtikelZustandErsetzen);
            StartPosition = FormStartPosition.CenterParent;
            Text = ArtikelzustaendeResources.ArtikelZustandErsetzen_Header_Artikelzustaende_ersetzen;
        }
    }
}
