/*
 * Edits an EbayLeecherEinstellungen object in place across three tabs. Check boxes and warehouse
 * lists are data-bound to its properties and write back on every change. The two radio groups,
 * each mapping to one enum property, write their values through CheckedChanged handlers. A change
 * of the stock handling for existing articles also fires
 * BestaendeExistierendUeberschreibenCheckedChanged, so the owner can react while the dialog is
 * open. Nothing is written on OK, since the object already holds every edit by then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Ebay.EbayLeecher.Einstellungen;
using privaNix;
using prireTec.classes.solsaTec;
using R = melveFen.Forms.Ebay.EbayLeecher.Einstellungen.Resources.EbayLeecherEinstellungenResources;

namespace melveFen.Forms.Ebay.EbayLeecher.Einstellungen
{
    /// <summary>
    /// The settings of the eBay listing import (<see cref="EbayLeecherEinstellungen"/>): the stock of new and existing
    /// articles, their features, pictures and descriptions, and what saving does with listings that exist. Written from
    /// the first commit's texts (<see cref="R"/>) and its controller's lines; the first commit holds no dialog. The
    /// settings are bound: the controller hands in a copy and takes it over on OK.
    /// </summary>
    public class EbayLeecherEinstellungenDialog : cylatroDialog
    {
        /// <summary>The dialog's tabs (the first commit's texts TapPage_Einstellungen_*).</summary>
        public enum TabPage
        {
            /// <summary>
            /// The members' order must match the order the tabs are added in the constructor,
            /// because SelectedTabPage casts between them and the tab index: Bestaende 0,
            /// MerkmaleBilder 1, Erweitert 2.
            /// </summary>
            Bestaende,
            MerkmaleBilder,
            Erweitert
        }

        private readonly EbayLeecherEinstellungen _einstellungen;
        private readonly TabControl _tabs = new TabControl { Name = "tabs", Dock = DockStyle.Fill };
        /// <summary>
        /// The three radio buttons share one panel, so checking one unchecks the others.
        /// </summary>
        private readonly RadioButton _beibehalten = new RadioButton { AutoSize = true, Text = R.RadioButton_Einstellungen_Bestanede_Beibehalten };
        private readonly RadioButton _ueberschreiben = new RadioButton { AutoSize = true, Text = R.RadioButton_Einstellungen_Ueberschreiben };
        private readonly RadioButton _addieren = new RadioButton { AutoSize = true, Text = R.RadioButton_Einstellungen_Addieren };

        public EbayLeecherEinstellungenDialog(EbayLeecherEinstellungen dataSource, List<cylatroWarenlager> warenlagerList)
        {
            _einstellungen = dataSource;
            Name = "EbayLeecherEinstellungenDialog";
            Text = R.Header_Text_Einstellungen_Angebotsimport;
            MinimumSize = new Size(560, 480);
            Size = MinimumSize;

            // Each Haken and Lager call binds as it creates its control, so _einstellungen must be
            // assigned before these calls.
            var bestaende = Seite(R.TapPage_Einstellungen_Bestaende,
                Gruppe(R.GroupBox_Einstellungen_Neu_Erstellte,
                    Haken(R.CheckBox_Einstellungen_Arbeiten_Mit_Lagerbestand, nameof(EbayLeecherEinstellungen.BestaendeNeuArbeiten)),
                    Haken(R.CheckBox_Einstellungen_Ermoeglichen_Ueberverkauf, nameof(EbayLeecherEinstellungen.BestaendeNeuUeberverkaeufe)),
                    Haken(R.CheckBox_Einstellungen_Angebotsmengen_Reservieren, nameof(EbayLeecherEinstellungen.BestaendeNeuReservieren)),
                    new Label { AutoSize = true, Text = R.Label_Einstellungen_Einbuchen },
                    Lager(warenlagerList, nameof(EbayLeecherEinstellungen.KWarenLagerNeu))),
                Gruppe(R.GroupBox_Einstellungen_Bestehende_Artikel,
                    _beibehalten, _ueberschreiben, _addieren,
                    new Label { AutoSize = true, Text = R.Label_Einstellungen_Lager_Einbruch },
                    Lager(warenlagerList, nameof(EbayLeecherEinstellungen.KWarenLagerExistierend)),
                    Haken(R.CheckBox_Einstellungen_Reservieren_Auktionen, nameof(EbayLeecherEinstellungen.BestaendeExistierendReservieren))));
            var merkmaleBilder = Seite(R.TapPage_Einstellungen_Merkmale_Bilder,
                Gruppe(R.GroupBox_Einstellungen_Artikelmerkmale,
                    Haken(R.CheckBox_Einstellungen_Erstellen_Artikeln, nameof(EbayLeecherEinstellungen.ArtikelMerkmaleNeu)),
                    Haken(R.CheckBox_Einstellungen_Bestehenden_Artikel, nameof(EbayLeecherEinstellungen.ArtikelMerkmaleExistierend))),
                Gruppe(R.GroupBox_Einstellungen_Artikelbilder,
                    Haken(R.CheckBox_Einstellungen_Ergaenze_Bilder, nameof(EbayLeecherEinstellungen.ErgaenzeBilderFuerExistierendeArtikel))),
                Gruppe(R.GroupBox_Einstellungen_Artikelbeschreibung,
                    Haken(R.CheckBox_Einstellungen_Extraktion, nameof(EbayLeecherEinstellungen.ArtikelbeschreibungUeberschreiben))));
            // Checked is set in the initializer, before the handlers below are attached, so
            // opening the dialog writes nothing back; if the setting matches neither value, both
            // start unchecked.
            var ueberspringen = new RadioButton { AutoSize = true, Text = R.RadioButton_Einstellungen_Ueberspringen, Checked = dataSource.AngeboteErstellenStyle == EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeUeberspringen };
            var loeschen = new RadioButton { AutoSize = true, Text = R.RadioButton_Einstellungen_Loeschen_Erstellen, Checked = dataSource.AngeboteErstellenStyle == EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeLoeschenUndLoggen };
            // Unchecking also raises CheckedChanged, so each handler acts only for the button that
            // became checked.
            ueberspringen.CheckedChanged += (sender, args) => { if (ueberspringen.Checked) _einstellungen.AngeboteErstellenStyle = EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeUeberspringen; };
            loeschen.CheckedChanged += (sender, args) => { if (loeschen.Checked) _einstellungen.AngeboteErstellenStyle = EbayLeecherEinstellungen.AngeboteErstellenStyles.ExistierendeLoeschenUndLoggen; };
            var erweitert = Seite(R.TapPage_Einstellungen_Erweitert,
                Gruppe(R.GroupBox_Einstellungen_Angebote_Erstellen, ueberspringen, loeschen,
                    Haken(R.CheckBox_Einstellungen_Pro_Stammartikel_Marktplatz, nameof(EbayLeecherEinstellungen.MaxOneTemplatePerArticleAndSite))));
            // The order here gives the tab indexes that the TabPage enum relies on.
            _tabs.TabPages.AddRange(new[] { bestaende, merkmaleBilder, erweitert });

            // Set before the handlers are attached, so the initial state neither writes back nor
            // fires the event; with a value matching none of the three, none is checked.
            _beibehalten.Checked = dataSource.BestaendeExistierendProcessStyle == EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Beibehalten;
            _ueberschreiben.Checked = dataSource.BestaendeExistierendProcessStyle == EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Ueberschreiben;
            _addieren.Checked = dataSource.BestaendeExistierendProcessStyle == EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Addieren;
            foreach (RadioButton radio in new[] { _beibehalten, _ueberschreiben, _addieren })
            {
                radio.CheckedChanged += (sender, args) =>
                {
                    // Switching from Beibehalten to Addieren, for example, raises CheckedChanged
                    // on both buttons; only the newly checked one passes this guard, so the
                    // setting is written and the event fired once.
                    if (!((RadioButton)sender).Checked)
                    {
                        return;
                    }
                    // Reads the value through the property rather than from the sender; the
                    // property maps the checked state to the enum, giving Beibehalten when neither
                    // of the other two is checked.
                    _einstellungen.BestaendeExistierendProcessStyle = BestaendeExistierendProcessStyle;
                    BestaendeExistierendUeberschreibenCheckedChanged.Fire(this);
                };
            }

            var footer = new cylatroDialogFooter { Name = "dialogFooter", Dock = DockStyle.Bottom };
            // The Fill tab control is added before the Bottom footer, so the footer is docked
            // first and the tabs take the rest.
            Controls.Add(_tabs);
            Controls.Add(footer);
            footer.setButtonsDynamically(cylatroFooterType.OK, cylatroFooterType.Cancel);
            // The buttons are fetched only after setButtonsDynamically has been given both footer
            // types.
            footer.getButton(cylatroFooterType.OK).Text = R.Footer_Button_Einstellungen_Speichern;
            footer.getButton(cylatroFooterType.Cancel).Text = R.Footer_Button_Einstellungen_Abbrechen;
        }

        /// <summary>Fires when the choice for existing articles' stock changes.</summary>
        public Ereignis BestaendeExistierendUeberschreibenCheckedChanged { get; } = new Ereignis();

        /// <summary>A change of the dialog that its controller answers (<see cref="Run"/>).</summary>
        public class Ereignis
        {
            public event EventHandler<EventArgs> Run;

            /// <summary>
            /// Null-safe, so firing with no subscriber does nothing; being internal, it can be
            /// fired only from this assembly.
            /// </summary>
            internal void Fire(object sender) => Run?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>The chosen handling of existing articles' stock.</summary>
        public EbayLeecherEinstellungen.BestaendeExistierendProcessStyles BestaendeExistierendProcessStyle =>
            _ueberschreiben.Checked ? EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Ueberschreiben
            : _addieren.Checked ? EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Addieren
            : EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Beibehalten;

        /// <summary>The tab shown.</summary>
        public TabPage SelectedTabPage
        {
            // A plain cast of the index, valid only while the enum order and the tab order agree.
            get => (TabPage)_tabs.SelectedIndex;
            set => _tabs.SelectedIndex = (int)value;
        }

        /// <summary>
        /// Fully qualified because the nested TabPage enum hides the Windows Forms type inside this
        /// class.
        /// </summary>
        private static System.Windows.Forms.TabPage Seite(string text, params Control[] gruppen)
        {
            var seite = new System.Windows.Forms.TabPage(text);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            panel.Controls.AddRange(gruppen);
            seite.Controls.Add(panel);
            return seite;
        }

        private static GroupBox Gruppe(string text, params Control[] controls)
        {
            // MinimumSize gives every group the same least width of 480 pixels, so the groups line
            // up on the page.
            var gruppe = new GroupBox { Text = text, AutoSize = true, MinimumSize = new Size(480, 0) };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };
            panel.Controls.AddRange(controls);
            gruppe.Controls.Add(panel);
            return gruppe;
        }

        private CheckBox Haken(string text, string eigenschaft)
        {
            var haken = new CheckBox { AutoSize = true, Text = text };
            // OnPropertyChanged writes each click into the settings object at once, not when focus
            // leaves the control.
            haken.DataBindings.Add(nameof(CheckBox.Checked), _einstellungen, eigenschaft, false, DataSourceUpdateMode.OnPropertyChanged);
            return haken;
        }

        private ComboBox Lager(List<cylatroWarenlager> warenlagerList, string eigenschaft)
        {
            var lager = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300, DisplayMember = nameof(cylatroWarenlager.cName), ValueMember = nameof(cylatroWarenlager.kWarenLager) };
            // Each combo box gets its own copy of the list: two boxes bound to one list would
            // share its currency position, and picking a warehouse in one would move the other.
            lager.DataSource = warenlagerList.ToList();
            // The binding is added after DataSource and ValueMember are set, so SelectedValue is
            // matched against the kWarenLager of the listed warehouses.
            lager.DataBindings.Add(nameof(ComboBox.SelectedValue), _einstellungen, eigenschaft, false, DataSourceUpdateMode.OnPropertyChanged);
            return lager;
        }
    }
}
