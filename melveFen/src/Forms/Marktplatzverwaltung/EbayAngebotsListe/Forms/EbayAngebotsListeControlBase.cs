/*
 * Builds a shared WinForms frame for the eBay listing lists: a one-column, five-row table with the
 * filter row, the multi-select list, a right-aligned count label, a read-only error tab and a
 * button row. Derived lists reach the filter control, the list and the button row through
 * protected accessors and fill them in. The marketplace window supplies the context menu handlers
 * and writes the chosen listing's errors into Angebotsfehler. Selection changes in the list fire
 * ActionAngeboteSelectionChanged over the typed selection, and each context menu entry gets its
 * own action over that same selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using privaNix;
using talteNor.Actions;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    /// <summary>
    /// The frame of the eBay listing lists of the marketplace window: the filter row on top, the list of listings with the
    /// count below it, the listing's errors (a list that shows none removes them) and the button row. Each list adds its
    /// filter fields and buttons and hands its data source to the list.
    /// </summary>
    internal abstract class EbayAngebotsListeControlBase : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Protected so derived lists can set columns, the data source and the empty message
        /// directly; it is the same instance that TypedDataListView wraps.
        /// </summary>
        protected readonly DataListView dataListView;
        /// <summary>
        /// Left empty here; derived lists write the count into it, and its anchor keeps it at the
        /// right edge of its auto-sized row.
        /// </summary>
        protected readonly Label labelCount;
        private readonly TableLayoutPanel _tableLayoutPanel;
        private readonly EbayAngebotsListeFilterControl _filterControl;
        private readonly TabControl _tabControl;
        private readonly TabPage _tabPageAngebotsfehler;
        private readonly TextBox _textBoxAngebotsfehler;
        private readonly ButtonControl _buttonControl;

        protected EbayAngebotsListeControlBase()
        {
            // Five rows: filter, list, count, errors and buttons, in that order. The RowStyles
            // added below map onto these rows by position.
            _tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 5 };
            _filterControl = new EbayAngebotsListeFilterControl { Dock = DockStyle.Fill };
            dataListView = new DataListView { Dock = DockStyle.Fill, MultiSelect = true, Name = "dataListView" };
            labelCount = new Label { Anchor = AnchorStyles.Top | AnchorStyles.Right, AutoSize = true };
            _textBoxAngebotsfehler = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, TabStop = false };
            _tabPageAngebotsfehler = new TabPage();
            _tabPageAngebotsfehler.Controls.Add(_textBoxAngebotsfehler);
            // The Height given here is overridden by the table: row 3's absolute 100 style sets
            // the height the error area actually gets.
            _tabControl = new TabControl { Dock = DockStyle.Fill, Height = 100 };
            _tabControl.TabPages.Add(_tabPageAngebotsfehler);
            _buttonControl = new ButtonControl { Dock = DockStyle.Fill, Height = 50 };

            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Only this row is sized by percent, so the list takes whatever height the auto-sized
            // and fixed rows leave free. That is also why the list grows when RemoveAngebotsfehler
            // sets row 3 to zero.
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            // The button row is fixed at 56 pixels, a little more than the ButtonControl's own
            // Height of 50.
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            // Column 0 and rows 0 to 4 match the row styles above. If a row is inserted or
            // reordered, the index used in RemoveAngebotsfehler must change with it.
            _tableLayoutPanel.Controls.Add(_filterControl, 0, 0);
            _tableLayoutPanel.Controls.Add(dataListView, 0, 1);
            _tableLayoutPanel.Controls.Add(labelCount, 0, 2);
            _tableLayoutPanel.Controls.Add(_tabControl, 0, 3);
            _tableLayoutPanel.Controls.Add(_buttonControl, 0, 4);
            Controls.Add(_tableLayoutPanel);
            Size = new Size(800, 500);

            // Must come before the next line. TypedDataListView is a getter-only property assigned
            // only here, so reading it earlier would give null.
            TypedDataListView = new TypedDataListView<EbayAngebotViewmodelBase>(dataListView);
            // ActionAngeboteSelectionChanged already exists at this point, because property
            // initializers run before the constructor body. ForAnyArguments lets it run with an
            // empty selection too.
            ActionAngeboteSelectionChanged.Element = TypedDataListView.SelectedItems;
            // Every SelectionChanged of the list, including one that leaves nothing selected,
            // fires the action so the window can update the error text.
            dataListView.SelectionChanged += (sender, e) => ActionAngeboteSelectionChanged.Fire();
            // Set here as well as in InitializeLocalizations, so the tab has its text even when a
            // derived list never calls the base method.
            _tabPageAngebotsfehler.Text = MarktplatzEbayResources.EbayAngebotsListeControlBase_TabPage_Angebotsfehler;
        }

        /// <summary>The list's rows as listings; the actions take its selection.</summary>
        protected TypedDataListView<EbayAngebotViewmodelBase> TypedDataListView { get; }

        /// <summary>The selection changed: runs with the chosen listings (the marketplace window shows the chosen one's errors).</summary>
        internal ElementAction<IList<EbayAngebotViewmodelBase>> ActionAngeboteSelectionChanged { get; } = ActionFactory.ForAnyArguments<EbayAngebotViewmodelBase>();

        /// <summary>The errors of the chosen listing, shown under the list.</summary>
        internal string Angebotsfehler
        {
            get => _textBoxAngebotsfehler.Text;
            set => _textBoxAngebotsfehler.Text = value;
        }

        /// <summary>
        /// These accessors hand derived lists the same controls the fields hold. Nothing is created
        /// on the call.
        /// </summary>
        protected DataListView GetDataListView() => dataListView;

        protected ButtonControl GetButtonFooterControl() => _buttonControl;

        protected EbayAngebotsListeFilterControl GetEbayAngebotsListeFilterControl() => _filterControl;

        /// <summary>For a list whose listings have no errors to show: the errors' place goes.</summary>
        protected void RemoveAngebotsfehler()
        {
            // Removing the control alone would leave the row's fixed 100 pixels empty. The next
            // line collapses it to zero.
            _tableLayoutPanel.Controls.Remove(_tabControl);
            // Index 3 is the fourth RowStyle added in the constructor, which is the error row.
            _tableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0F);
        }

        /// <summary>
        /// The list's context menu: an entry for each option the marketplace window hands in, with the option's text, enabled
        /// with at least one listing chosen; choosing it runs the window's handler with the chosen listings
        /// (<see cref="ActionRunEventArgs{T}"/>, as the handlers take them).
        /// </summary>
        internal void InitializeContextMenuOptions(IDictionary<EbayAngebotContextMenuOption, EventHandler> contextMenuOptions)
        {
            // Each call builds a new menu and replaces the list's current one, so calling this
            // twice keeps only the second set of options.
            var contextMenuStrip = new ContextMenuStrip();
            // Entries appear in the dictionary's enumeration order. An empty dictionary still
            // installs a menu, one with no entries.
            foreach (KeyValuePair<EbayAngebotContextMenuOption, EventHandler> contextMenuOption in contextMenuOptions)
            {
                var toolStripMenuItem = new ToolStripMenuItem(ContextMenuOptionText(contextMenuOption.Key));
                // Each entry gets its own action. ForAtLeastOneArgument is the variant that the
                // existing summary ties to the entry being enabled only while a listing is chosen.
                ElementAction<IList<EbayAngebotViewmodelBase>> action = ActionFactory.ForAtLeastOneArgument<EbayAngebotViewmodelBase>();
                // Every entry's action reads the same selection source as
                // ActionAngeboteSelectionChanged.
                action.Element = TypedDataListView.SelectedItems;
                // Binding connects the menu item to the action, so clicking the item goes through
                // the action's Run rather than a direct Click handler.
                action.Bind(toolStripMenuItem);
                EventHandler handler = contextMenuOption.Value;
                // The window's handler receives the action's sender and run arguments unchanged.
                // That is how it gets the chosen listings, as the summary's ActionRunEventArgs
                // reference describes.
                action.Run += (sender, e) => handler(sender, e);
                contextMenuStrip.Items.Add(toolStripMenuItem);
            }
            // Attaching the menu to the list means it opens only from a right-click on the list,
            // not on the filter row or the buttons.
            dataListView.ContextMenuStrip = contextMenuStrip;
        }

        /// <summary>The option's text (<c>EbayAngebotsListeControlBase_ContextMenuOptionInfo_…</c>); one without a text shows its name.</summary>
        private static string ContextMenuOptionText(EbayAngebotContextMenuOption option)
        {
            // A plain map from option to resource string. For example, ArtikelOeffnen returns the
            // Artikel_Oeffnen text, and any option without a case falls through to the default.
            switch (option)
            {
                case EbayAngebotContextMenuOption.ArtikelOeffnen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Artikel_Oeffnen;
                case EbayAngebotContextMenuOption.VorlageOeffnen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Vorlage_Oeffnen;
                case EbayAngebotContextMenuOption.AngebotOeffnen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Angebot_Oeffnen;
                case EbayAngebotContextMenuOption.NeueKategorieZuweisen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Neue_Kategorie_Zuweisen;
                case EbayAngebotContextMenuOption.KategorieAttributeAktualisieren: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Kategorieattribute_Aktualisieren;
                case EbayAngebotContextMenuOption.NeueDesignvorlageZuweisen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Designvorlage_Zuweisen;
                case EbayAngebotContextMenuOption.MaximaleMengeSetzen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Maximale_Menge_Setzen;
                case EbayAngebotContextMenuOption.MaximaleMengeGleichVerfuegbar: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Maximale_Menge_Gleich_Verfuegbar;
                case EbayAngebotContextMenuOption.MinimaleMengeSetzen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Minimale_Menge_Setzen;
                case EbayAngebotContextMenuOption.MarkeHanHinterlegen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Marke_HAN_Hinterlegen;
                case EbayAngebotContextMenuOption.ProduktkennzeichnungenNeuSenden: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Produktkennzeichnungen_Neu_Senden;
                case EbayAngebotContextMenuOption.NeueRahmenbedingungenZuweisen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Neue_Rahmenbedingungen_Zuweisen;
                case EbayAngebotContextMenuOption.VersandartenBearbeiten: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Versandarten_Bearbeiten;
                case EbayAngebotContextMenuOption.ArtikelmerkmaleHinzufuegen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Artikelmerkmale_Hinzufuegen;
                case EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelAnfang: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Grundpreis_An_Den_Anfang_Haengen;
                case EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelEnde: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Grundpreis_An_Das_Ende_Haengen;
                case EbayAngebotContextMenuOption.GrundpreisAusAngebotstitelEntfernen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Grundpreis_Aus_Artikel_Entfernen;
                case EbayAngebotContextMenuOption.GrundpreisAlsKategorieattribut: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Grundpreis_Als_Kategorieattribut;
                case EbayAngebotContextMenuOption.GlobaleVorlageAusVorlageAngebotErstellen: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Globale_Vorlage_Erstellen;
                case EbayAngebotContextMenuOption.QuellAngebotsvorlageMitAngebotUeberschreiben: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Quell_Angebotsvorlage_Mit_Angebot_Ueberschreiben;
                case EbayAngebotContextMenuOption.EbaySkuAktualisieren: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Ebay_SKU_Aktualisieren;
                case EbayAngebotContextMenuOption.BilderBeschreibungenAktualisieren: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Bilder_Beschreibung_Aktualisieren;
                case EbayAngebotContextMenuOption.AngeboteKomplettAktualisieren: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Angebote_Komplett_Aktualisieren;
                case EbayAngebotContextMenuOption.EbayKontoWechseln: return MarktplatzEbayResources.EbayAngebotsListeControlBase_ContextMenuOptionInfo_Ebay_Konto_Wechseln;
                // Enum.ToString gives the member's own name. An option added to the enum but not
                // to this switch still gets an entry, labelled with that name.
                default: return option.ToString();
            }
        }

        /// <summary>The frame's texts; a list that adds its buttons here calls this first.</summary>
        public virtual void InitializeLocalizations()
        {
            // Repeats the constructor's tab text so that reapplying localizations refreshes it.
            _tabPageAngebotsfehler.Text = MarktplatzEbayResources.EbayAngebotsListeControlBase_TabPage_Angebotsfehler;
            // Every derived list gets this empty-list message from the base. A list that wants a
            // different one has to set it after calling this method.
            dataListView.EmptyListMessage = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_DataListView_EmptyListMessage;
        }
    }
}
