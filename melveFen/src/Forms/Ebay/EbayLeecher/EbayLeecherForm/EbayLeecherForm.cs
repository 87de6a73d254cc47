/*
 * Shows the import's listings as rows of a list view, the variations of the first chosen listing
 * in a second list, and a count of rows shown against a total set from outside. Every button fires
 * one public cylatroAction with the listings chosen at that moment, so the controller holds the
 * behaviour and calls back into the form to redraw. RefreshDataObjectList rebuilds the rows from
 * the data source while keeping the selection, then redraws the count and the variations.
 * SuspendRefresh and ResumeRefresh nest around bulk changes, and LinkListViews and UnlinkListViews
 * gate the variations list. Methods that touch controls pass themselves to the window's thread
 * with BeginInvoke when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources;
using melveFen.Forms.Ebay.Resources;
using privaNix;
using prireTec.classes.solsaTec;
using talteNor.Actions;

namespace melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm
{
    /// <summary>
    /// The window of the eBay listing import (EbayLeecherController): the loaded listings with their mapping, the
    /// variations of the chosen one, and the import's actions as buttons. The controller's background work changes it
    /// too: what it shows is then brought onto the window's thread. Written from the controller's lines and the
    /// first commit's texts (<see cref="AngebotsImportResources"/> EbayLeecherForm_*, EbayResources.EbayLeecherForm_*);
    /// the first commit holds no form.
    /// </summary>
    public class EbayLeecherForm : cylatroDialog
    {
        /// <summary>
        /// Held by reference: rows are rebuilt from its current contents on each refresh.
        /// </summary>
        private readonly IList<cylatroEbay_mapitem> _dataSource;
        private readonly ListView _angebote = new ListView { Name = "lvAngebote", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly ListView _variationen = new ListView { Name = "lvVariationen", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Label _anzahl = new Label { Name = "lblAnzahl", AutoSize = true, Dock = DockStyle.Bottom };
        /// <summary>
        /// Nesting depth of SuspendRefresh calls; refreshing is skipped while it is above zero.
        /// </summary>
        private int _suspendRefresh;
        /// <summary>
        /// Starts true, so the variations list follows the selection from the first refresh on.
        /// </summary>
        private bool _linked = true;
        /// <summary>
        /// Set only through GesamtAnzahlEbayMapItems; until then the label shows 0 as the total.
        /// </summary>
        private int _gesamtAnzahl;

        public EbayLeecherForm(IList<cylatroEbay_mapitem> dataSource)
        {
            _dataSource = dataSource;
            Name = "EbayLeecherForm";
            Text = AngebotsImportResources.EbayLeecherForm_DialogHeader_Text_Angebote_Importieren;
            MinimumSize = new Size(900, 600);
            Size = new Size(1100, 700);

            // Eight columns in the order of the eight values Werte returns; changing one needs the
            // same change to the other.
            foreach (string spalte in new[] { "ItemID", "Titel", "SKU", "Preis", "Menge", AngebotsImportResources.EbayLeecherForm_Readonly_Artikel_Zuordnen_Ja_Nein, "Artikelnummer", AngebotsImportResources.EbayLeecherForm_Readonly_String_Artikelbeschreibung_Ja_Nein })
            {
                _angebote.Columns.Add(spalte, 120);
            }
            // Four columns matching the four values built per variation in OnAuswahlGeaendert.
            foreach (string spalte in new[] { AngebotsImportResources.EbayMapItemVariationListControl_ColumnHeader_SKU, AngebotsImportResources.EbayMapItemVariationListControl_ColumnHeader_Startpreis, AngebotsImportResources.EbayMapItemVariationListControl_ColumnHeader_Menge, "Variation" })
            {
                _variationen.Columns.Add(spalte, 120);
            }
            _angebote.SelectedIndexChanged += (sender, args) => OnAuswahlGeaendert();

            var angebote = new GroupBox { Text = AngebotsImportResources.EbayLeecherForm_GroupBox_Angebote, Dock = DockStyle.Fill };
            angebote.Controls.Add(_angebote);
            angebote.Controls.Add(_anzahl);
            var variationen = new GroupBox { Text = AngebotsImportResources.EbayLeecherForm_GroupBox_Variationen, Dock = DockStyle.Bottom, Height = 160 };
            variationen.Controls.Add(_variationen);

            var knoepfe = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            var fuss = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            Knopf(knoepfe, artikelZuordnen, AngebotsImportResources.EbayLeecherForm_Button_Angebot_Existierenden_Zuordnen);
            Knopf(knoepfe, artikelErstellen, AngebotsImportResources.EbayLeecherForm_Button_Artikel_Aus_Angebot);
            Knopf(knoepfe, zuordnungPerCSV, AngebotsImportResources.EbayLeecherForm_Button_Zuordnung_CSV);
            Knopf(knoepfe, zuordnungenLoeschen, AngebotsImportResources.EbayLeecherForm_Button_Zuordnungen_Loeschen);
            Knopf(knoepfe, markierteAngeboteLoeschen, AngebotsImportResources.EbayLeecherForm_Button_Markierte_Angebote_Loeschen);
            Knopf(knoepfe, alleAngeboteAusDbLoeschen, AngebotsImportResources.EbayLeecherForm_Button_Angebote_Aus_Angebotsimport_Loeschen);
            Knopf(knoepfe, artikelBeschreibungExtrahieren, AngebotsImportResources.EbayLeecherForm_Button_Artikelbeschreibung_Extrahieren);
            Knopf(knoepfe, artikelBeschreibungAnzeigen, AngebotsImportResources.EbayLeecherForm_Button_Artikelbschreibung_Anzeigen);
            Knopf(knoepfe, angebotAnzeigenLokal, EbayResources.EbayLeecherForm_InitializeListView_Angebot_anzeigen__lokal_);
            Knopf(knoepfe, angebotAnzeigenWeb, EbayResources.EbayLeecherForm_InitializeListView_Angebot_anzeigen__Web_);
            Knopf(knoepfe, artikelBearbeiten, AngebotsImportResources.EbayLeecherForm_Button_Artikel_Bearbeiten);
            // Besides firing its action, this button sets the form's DialogResult to Cancel, which
            // closes the form when it is shown modally.
            Knopf(fuss, abbrechen, AngebotsImportResources.EbayLeecherForm_Button_Footer_Abbrechen).DialogResult = DialogResult.Cancel;
            Knopf(fuss, ebayAngeboteSpeichern, AngebotsImportResources.EbayLeecherForm_Button_Footer_Speichern);
            Knopf(fuss, uebersetzungsverwaltung, AngebotsImportResources.EbayLeecherForm_Button_Footer_Uebersetzungsverwaltung);
            Knopf(fuss, einstellungen, AngebotsImportResources.EbayLeecherForm_Button_Footer_Einstellungen);
            Knopf(fuss, ebayAngeboteLaden, AngebotsImportResources.EbayLeecherForm_Button_Footer_eBay_Angebote_Laden);

            // Docking runs from the last added control back to the first, so the footer, the
            // button bar and then the variations box are placed before the listings box fills what
            // remains. The same holds for the list and the count label inside the listings box.
            Controls.Add(angebote);
            Controls.Add(variationen);
            Controls.Add(knoepfe);
            Controls.Add(fuss);
            // The listings emptied as a whole (the import's table deleted) are shown at once: the controller refreshes nothing then.
            if (dataSource is IBindingList liste)
            {
                liste.ListChanged += (sender, args) =>
                {
                    if (args.ListChangedType == ListChangedType.Reset)
                    {
                        RefreshDataObjectList();
                    }
                };
            }
            // Fills the list once with whatever the data source holds at construction.
            RefreshDataObjectList();
        }

        /// <summary>A button of the action: a click fires it with the chosen listings.</summary>
        private Button Knopf(FlowLayoutPanel panel, cylatroAction<cylatroEbay_mapitem> action, string text)
        {
            var button = new Button { Text = text, AutoSize = true };
            // The chosen listings are copied into an array at the click, so the action gets a
            // fixed set (empty when nothing is chosen) even if the list is rebuilt while it runs.
            button.Click += (sender, args) => action.Fire(SelectedEbayMapItems.ToArray());
            panel.Controls.Add(button);
            return button;
        }

        public cylatroAction<cylatroEbay_mapitem> ebayAngeboteLaden { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> einstellungen { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> artikelZuordnen { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> artikelErstellen { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> zuordnungPerCSV { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> zuordnungenLoeschen { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> markierteAngeboteLoeschen { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> alleAngeboteAusDbLoeschen { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> artikelBeschreibungExtrahieren { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> artikelBeschreibungAnzeigen { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> angebotAnzeigenLokal { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> angebotAnzeigenWeb { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> artikelBearbeiten { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> ebayAngeboteSpeichern { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> abbrechen { get; } = new cylatroAction<cylatroEbay_mapitem>();
        public cylatroAction<cylatroEbay_mapitem> uebersetzungsverwaltung { get; } = new cylatroAction<cylatroEbay_mapitem>();

        /// <summary>The chosen listings, in the list's order.</summary>
        public IEnumerable<cylatroEbay_mapitem> SelectedEbayMapItems => _angebote.SelectedItems.Cast<ListViewItem>().Select(item => (cylatroEbay_mapitem)item.Tag);

        /// <summary>The first chosen listing (null: none).</summary>
        public cylatroEbay_mapitem SelectedEbayMapItem => SelectedEbayMapItems.FirstOrDefault();

        /// <summary>How many listings there are in all; the list's label shows it beside the number shown.</summary>
        public int GesamtAnzahlEbayMapItems
        {
            get => _gesamtAnzahl;
            set
            {
                // The value is stored on the calling thread; only the label update is sent to the
                // window's thread, and BeginInvoke returns before the label has changed.
                _gesamtAnzahl = value;
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(ZeigeAnzahl));
                    return;
                }
                ZeigeAnzahl();
            }
        }

        /// <summary>Stops showing changes until <see cref="ResumeRefresh"/>: the controller changes many listings at once.</summary>
        public void SuspendRefresh() => _suspendRefresh++;

        /// <summary>Shows the changes made since <see cref="SuspendRefresh"/>.</summary>
        public void ResumeRefresh()
        {
            // The counter never goes below zero, so an unmatched resume still refreshes. Example:
            // two SuspendRefresh calls give 2; the first ResumeRefresh leaves 1 and the refresh
            // returns at once, and the second leaves 0 and the list is rebuilt.
            if (_suspendRefresh > 0)
            {
                _suspendRefresh--;
            }
            RefreshDataObjectList();
        }

        /// <summary>Stops the variations list from following the chosen listing.</summary>
        public void UnlinkListViews() => _linked = false;

        /// <summary>The variations list follows the chosen listing again.</summary>
        public void LinkListViews()
        {
            // The flag is set on the calling thread before the redraw is posted, so the posted
            // OnAuswahlGeaendert already sees it true.
            _linked = true;
            if (InvokeRequired)
            {
                BeginInvoke(new Action(OnAuswahlGeaendert));
                return;
            }
            OnAuswahlGeaendert();
        }

        /// <summary>Shows the listings anew, the chosen ones staying chosen.</summary>
        public void RefreshDataObjectList()
        {
            // Checked before the thread switch, so a suspended form posts nothing to the window's
            // thread.
            if (_suspendRefresh > 0)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RefreshDataObjectList));
                return;
            }

            // Collected before Items.Clear, which drops the selection; a row is chosen again when
            // its object is found in this set by the type's equality.
            var gewaehlt = new HashSet<cylatroEbay_mapitem>(SelectedEbayMapItems);
            _angebote.BeginUpdate();
            _angebote.Items.Clear();
            // Iterates a copy of the data source, so the loop reads a fixed snapshot of it.
            foreach (cylatroEbay_mapitem ebayMapitem in _dataSource.ToList())
            {
                var zeile = new ListViewItem(Werte(ebayMapitem)) { Tag = ebayMapitem, Selected = gewaehlt.Contains(ebayMapitem) };
                _angebote.Items.Add(zeile);
            }
            _angebote.EndUpdate();
            // The count and the variations are redrawn after the rows, since both read the rebuilt
            // list.
            ZeigeAnzahl();
            OnAuswahlGeaendert();
        }

        /// <summary>
        /// Builds one row's cell texts. The price gets two decimals in the current culture and is
        /// followed by the currency: for example, 12.5 under a German culture gives "12,50 " plus
        /// the currency code.
        /// </summary>
        private static string[] Werte(cylatroEbay_mapitem ebayMapitem)
        {
            try
            {
                return new[]
                {
                    ebayMapitem.ItemID, ebayMapitem.Title, ebayMapitem.SKU, ebayMapitem.CurrentPrice.ToString("0.00", CultureInfo.CurrentCulture) + " " + ebayMapitem.Currency,
                    ebayMapitem.QuantityAvailable.ToString(CultureInfo.CurrentCulture),
                    ebayMapitem.IstZugeordnet ? AngebotsImportResources.EbayLeecherForm_Readonly_String_Artikel_Zugeordnet_Ja : AngebotsImportResources.EbayLeecherForm_Readonly_String_Artikel_Zugeordnet_Nein,
                    ebayMapitem.ArtikelNummer,
                    ebayMapitem.IstArtikelBeschreibungExtrahiert ? AngebotsImportResources.EbayLeecherForm_Readonly_String_Artikelbeschreibung_Ja : AngebotsImportResources.EbayLeecherForm_Readonly_String_Artikelbeschreibung_Nein
                };
            }
            catch (Exception)
            {
                // A listing whose JSON does not parse shows its number only; the check after loading removes it.
                return new[] { ebayMapitem.ItemID };
            }
        }

        private void ZeigeAnzahl()
        {
            // The first value is the number of rows shown now, the second the total set from
            // outside.
            _anzahl.Text = string.Format(EbayResources.EbayLeecherForm_SetCountLabel_Anzahl___0___1_, _angebote.Items.Count, _gesamtAnzahl);
        }

        private void OnAuswahlGeaendert()
        {
            // While unlinked, the variations list keeps what it last showed instead of being
            // cleared.
            if (!_linked)
            {
                return;
            }
            _variationen.BeginUpdate();
            _variationen.Items.Clear();
            // Only the first chosen listing is shown; with none chosen, the list stays empty after
            // the clear.
            cylatroEbay_mapitem ebayMapitem = SelectedEbayMapItem;
            if (ebayMapitem != null)
            {
                try
                {
                    // If reading the variations throws partway, the rows added before that stay in
                    // the list.
                    foreach (prireTec.Ebay.Variation variation in ebayMapitem.EbayVariationListJSON)
                    {
                        _variationen.Items.Add(new ListViewItem(new[]
                        {
                            variation.SKU, variation.StartPrice.ToString("0.00", CultureInfo.CurrentCulture), variation.QuantityAvailable.ToString(CultureInfo.CurrentCulture),
                            string.Join(", ", variation.VariationSpecifics.Select(kvp => kvp.Key + ": " + kvp.Value))
                        }));
                    }
                }
                catch (Exception)
                {
                    // A listing whose JSON does not parse has no variations to show.
                }
            }
            // Reached after the catch as well, so every BeginUpdate is matched.
            _variationen.EndUpdate();
        }
    }
}
