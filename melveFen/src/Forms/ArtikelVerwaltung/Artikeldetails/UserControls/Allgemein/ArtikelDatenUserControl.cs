/*
 * Connects the fields of one jallaZa record to the article data controls through a
 * SimpleObjectBinder, with a private property per field that reads or writes the matching control.
 * DataSource passes the record straight to the binder. The constructor first builds the controls.
 * It then registers one binding per field and attaches the maker and tax class combo boxes to
 * their ComboBoxBindingHelper instances. At run time it also loads the item lists for those two
 * boxes. A text change in the name box writes the name's length into a label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privaNix;
using melveFen.Forms.Binder;
using melveFen.Localization;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    public partial class ArtikelDatenUserControl : cylatroUserControl
    {
        /// <summary>
        /// Assigned in the constructor, after InitializeComponent, because it needs the form's
        /// errorProvider.
        /// </summary>
        private readonly SimpleObjectBinder<jallaZa> _binder;
        /// <summary>
        /// The selector turns a maker into its cName and a null maker into "", so the hersteller
        /// property works with maker names rather than objects.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroHersteller, string> herstellerHelper = new ComboBoxBindingHelper<cylatroHersteller, string>(h => h != null ? h.cName : "");
        /// <summary>
        /// A null tax class maps to 0, so 0 stands for no selection in kSteuerklasse.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroSteuerklasse, int> steuerklasseHelper = new ComboBoxBindingHelper<cylatroSteuerklasse, int>(s => s != null ? s.kSteuerklasse : 0);

        /// <summary>
        /// Both accessors delegate to the binder, so this control keeps no copy of the record.
        /// </summary>
        public jallaZa DataSource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        private string artikelNummer
        {
            get => txtArtikelnummer.Text;
            set => txtArtikelnummer.Text = value;
        }

        private string EAN
        {
            get => txtEAN.Text;
            set => txtEAN.Text = value;
        }

        private string HAN
        {
            get => txtHAN.Text;
            set => txtHAN.Text = value;
        }

        private bool aktiv
        {
            // Checked means the article is active (available in the shop).
            get => checkBoxAktivieren.Checked;
            set => checkBoxAktivieren.Checked = value;
        }

        private string hersteller
        {
            get => herstellerHelper.Value;
            set => herstellerHelper.Value = value;
        }

        /// <summary>
        /// The int cast drops any fraction, and the constructor's 0 to Int32.MaxValue range keeps
        /// the control's value inside int.
        /// </summary>
        private int sort
        {
            get => (int)dataSortKz.Value;
            set => dataSortKz.Value = value;
        }

        private bool inPreislisteAufnehmen
        {
            get => checkBoxInPreislisteAufnehmen.Checked;
            set => checkBoxInPreislisteAufnehmen.Checked = value;
        }

        private string bezeichnung
        {
            get => txtArtikelname.Text;
            set => txtArtikelname.Text = value;
        }

        private bool istTopArtikel
        {
            get => checkBoxIstTop.Checked;
            set => checkBoxIstTop.Checked = value;
        }

        /// <summary>
        /// Values move between double and decimal. The decimal cast throws OverflowException for
        /// NaN, infinity or doubles beyond decimal's range.
        /// </summary>
        private double stdVkBrutto
        {
            get => (double)dataVkBrutto.Value;
            set => dataVkBrutto.Value = (decimal)value;
        }

        private double stdVkNetto
        {
            get => (double)dataVkNetto.Value;
            set => dataVkNetto.Value = (decimal)value;
        }

        private double artikelGewicht
        {
            get => (double)dataArtikelGewicht.Value;
            set => dataArtikelGewicht.Value = (decimal)value;
        }

        private bool neuImSortiment 
        {
            get => checkBoxNeuimSortiment.Checked;
            set => checkBoxNeuimSortiment.Checked = value;
        }

        private double uvp
        {
            get => (double)dataUVP.Value;
            set => dataUVP.Value = (decimal)value;
        }

        /// <summary>
        /// Reads the read-only text box with the current culture, and empty or unparsable text
        /// yields 0. Writes round to four places, so 1.234567 is shown as 1.2346.
        /// </summary>
        private double ekNetto
        {
            get => double.TryParse(txtEk.Text, out var result) ? result : 0;
            set => txtEk.Text = Math.Round(value, 4, MidpointRounding.AwayFromZero).ToString();
        }

        private double versandGewicht
        {
            get => (double)dataVersandGewicht.Value;
            set => dataVersandGewicht.Value = (decimal)value;
        }

        private bool keinBestellvorschlag
        {
            get => checkBoxKeinBestellvorschlag.Checked;
            set => checkBoxKeinBestellvorschlag.Checked = value;
        }

        private int kSteuerklasse
        {
            get => steuerklasseHelper.Value;
            set => steuerklasseHelper.Value = value;
        }

        /// <summary>
        /// InitializeComponent must run first, because the bindings below refer to the controls it
        /// creates.
        /// </summary>
        public ArtikelDatenUserControl()
        {
            InitializeComponent();

            // Narrows the wide range that the designer set, so that the int cast in sort cannot
            // overflow.
            dataSortKz.Minimum = 0;
            dataSortKz.Maximum = Int32.MaxValue;

            _binder = new SimpleObjectBinder<jallaZa>(this, errorProvider);
            // Text-/Value-Felder, ppm. kleine Auswahllisten
            _binder.Bind(() => DataSource.cArtNr, () => artikelNummer, txtArtikelnummer);
            _binder.Bind(() => DataSource.cBarcode, () => EAN, txtEAN);
            _binder.Bind(() => DataSource.cHAN, () => HAN, txtHAN);
            _binder.Bind(() => DataSource.IstAktiv, () => aktiv, checkBoxAktivieren);
            _binder.Bind(() => DataSource.cHersteller, () => hersteller, cbxHersteller);
            _binder.Bind(() => DataSource.nSort, () => sort, dataSortKz);
            _binder.Bind(() => DataSource.IstAufPreisliste, () => inPreislisteAufnehmen, checkBoxInPreislisteAufnehmen);
            _binder.Bind(() => DataSource.cName, () => bezeichnung, txtArtikelname);
            _binder.Bind(() => DataSource.IstTopArtikel, () => istTopArtikel, checkBoxIstTop);
            _binder.Bind(() => DataSource.fVKBrutto, () => stdVkBrutto, dataVkBrutto);
            _binder.Bind(() => DataSource.fVKNetto, () => stdVkNetto, dataVkNetto);
            _binder.Bind(() => DataSource.fArtGewicht, () => artikelGewicht, dataArtikelGewicht);
            _binder.Bind(() => DataSource.IstNeu, () => neuImSortiment, checkBoxNeuimSortiment);
            _binder.Bind(() => DataSource.fUVP, () => uvp, dataUVP);
            _binder.Bind(() => DataSource.fEKNetto, () => ekNetto, txtEk);
            _binder.Bind(() => DataSource.fGewicht, () => versandGewicht, dataVersandGewicht);
            _binder.Bind(() => DataSource.IstBestellbar, () => keinBestellvorschlag, checkBoxKeinBestellvorschlag);
            _binder.Bind(() => DataSource.kSteuerklasse, () => kSteuerklasse, cbxXXXSteuerklasse);

            // Selektoren für große Auswahllisten
            herstellerHelper.Bind(cbxHersteller, () => herstellerHelper.SelectedItem.cName);
            steuerklasseHelper.Bind(cbxXXXSteuerklasse, () => steuerklasseHelper.SelectedItem.cName);

            // The list queries run only at run time, not when the control is hosted in the
            // designer.
            if (!DesignMode)
            {
                // The first entry is a blank cylatroHersteller, so the list can show an article with
                // no maker. The makers after it are ordered by name, ignoring case and using the
                // current culture.
                herstellerHelper.DataSource = new List<cylatroHersteller>
                                        {
                                            new cylatroHersteller()
                                        }
                                        .Concat(cylatroHerstellerList.FindAll().OrderBy(c => c.cName, HerstellerNameComparer.Instance).ToList())
                                        .ToList();

                // Sorted in place with steuerklasseComparison before handing it to the helper, so
                // the drop-down follows that order.
                var steuerklassen = cylatroSteuerklasseList.FindAll().ToList();
                steuerklassen.Sort(cylatroSteuerklasse.steuerklasseComparison);

                steuerklasseHelper.DataSource = steuerklassen;
            }
        }


        /// <summary>
        /// Runs on every edit and passes the current name length as the format argument, for
        /// example 8 for a name of eight characters.
        /// </summary>
        private void txtArtikelName_TextChanged(object sender, EventArgs e)
        {
            labelSteuerklasse.Text = string.Format(GlobalStrings.ArtikelverwaltungArtikelname, txtArtikelname.Text.Length);
        }

        /// <summary>
        /// Orders maker names case-insensitively under the current culture, so names differing only
        /// in case compare equal. A single shared Instance is used for all sorting.
        /// </summary>
        private class HerstellerNameComparer : IComparer<string>
        {
            public static readonly HerstellerNameComparer Instance = new HerstellerNameComparer();

            public int Compare(string x, string y)
            {
                // string.Compare ranks null before any string, so makers without a name sort first
                // among the loaded makers.
                return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
