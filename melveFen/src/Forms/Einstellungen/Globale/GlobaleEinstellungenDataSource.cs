/*
 * Combines the global settings sections into one editable source. The constructor creates three
 * option objects and passes the same instances to the section data sources, so edits from any
 * section land in shared state. Section change notifications are forwarded as a change of this
 * object, and HasChanged is read from the option objects rather than from the sections. Expected
 * use: construct, edit through the section properties, then call SyncToDatabase to write the
 * options and possibly start a follow-up calculation.
 */
using System.ComponentModel;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.GlobaleEinstellungen;
using prireTec.Collections;
using CYLATRO.Database.Maintenance;
using melveFen.Forms.Einstellungen.Globale.Artikel;
using melveFen.Forms.Einstellungen.Globale.BenutzerVerwaltung;
using melveFen.Forms.Einstellungen.Globale.Darstellung;
using melveFen.Forms.Einstellungen.Globale.Debug;
using melveFen.Forms.Einstellungen.Globale.E_Mail;
using melveFen.Forms.Einstellungen.Globale.LLEinstellungen;
using melveFen.Forms.Einstellungen.Globale.Marktplätze;
using melveFen.Forms.Einstellungen.Globale.Vorgänge;
using melveFen.Forms.Einstellungen.Globale.Zahlungen;

namespace melveFen.Forms.Einstellungen.Globale
{
    public sealed class GlobaleEinstellungenDataSource : GlobaleEinstellungenDataSourceBase, ICanSaveToDatabase
    {
        /// <summary>
        /// The three option objects are the only state this class writes. Their dirty flags decide
        /// HasChanged, and SyncToDatabase persists them.
        /// </summary>
        private readonly CloudOptions _cloudOptions;
        private readonly EBayOptions _eBayOptions;
        private readonly WawiOptions _wawiOptions;

        public GlobaleEinstellungenDataSource()
        {
            _wawiOptions = new WawiOptions();
            _eBayOptions = new EBayOptions();
            _cloudOptions = new CloudOptions();
            // Each section receives _wawiOptions; some also receive _eBayOptions or _cloudOptions,
            // so two sections may edit the same option object.
            ArtikelEinstellungen = new ArtikelEinstellungenDataSource(_wawiOptions);
            ArtikelEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            DarstellungEinstellungen = new DarstellungEinstellungenDataSource(_wawiOptions, _eBayOptions);
            DarstellungEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            // The debug section also gets a DatabaseInformation built from DB.ConnectionFactory()
            // when this object is constructed.
            DebugEinstellungen = new DebugEinstellungenDataSource(_wawiOptions, new DatabaseInformation(DB.ConnectionFactory()));
            DebugEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            MailEinstellungen = new MailEinstellungenDataSource(_wawiOptions);
            MailEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            ZahlungEinstellungen = new ZahlungEinstellungenDataSource(_wawiOptions);
            ZahlungEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            VorgangEinstellungen = new VorgangEinstellungenDataSource(_wawiOptions, _eBayOptions);
            VorgangEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            MarktplätzeEinstellungen = new MarktplätzeEinstellungenDataSource(_wawiOptions, _eBayOptions);
            MarktplätzeEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            LlAllgemeineEinstellungen = new AllgemeineEinstellungenDataSource(_wawiOptions);
            LlAllgemeineEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            LlPdfEinstellungen = new PDFEinstellungenDataSource(_wawiOptions);
            LlPdfEinstellungen.PropertyChanged += SubElementOnPropertyChanged;
            BenutzerVerwaltungEinstellungen = new BenutzerVerwaltungDataSource(_wawiOptions, _cloudOptions);
        }

        /// <summary>
        /// Replaces the base IsDirty test with the option objects' own flags. For example, if only
        /// an eBay option was edited, this is true even when the other two objects report no
        /// change.
        /// </summary>
        public override bool HasChanged => 
            _wawiOptions.HasChanged || 
            _eBayOptions.HasChanged || 
            _cloudOptions.HasChanged;

        internal BenutzerVerwaltungDataSource BenutzerVerwaltungEinstellungen { get; }

        internal DarstellungEinstellungenDataSource DarstellungEinstellungen { get; }

        internal DebugEinstellungenDataSource DebugEinstellungen { get; }

        internal MailEinstellungenDataSource MailEinstellungen { get; }

        internal ArtikelEinstellungenDataSource ArtikelEinstellungen { get; }

        internal ZahlungEinstellungenDataSource ZahlungEinstellungen { get; }

        internal VorgangEinstellungenDataSource VorgangEinstellungen { get; }

        internal MarktplätzeEinstellungenDataSource MarktplätzeEinstellungen { get; }

        internal AllgemeineEinstellungenDataSource LlAllgemeineEinstellungen { get; }

        internal PDFEinstellungenDataSource LlPdfEinstellungen { get; }
        
        /// <summary>
        /// Raises this object's change event without naming a property, so a change in a subscribed
        /// section reaches listeners of the aggregate.
        /// </summary>
        private void SubElementOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs) => OnPropertyChanged("");
        /// <summary>
        /// Writes Wawi and eBay options through SyncToDatabase and cloud options through Save, in
        /// that order.
        /// </summary>
        public void SyncToDatabase()
        {
            _wawiOptions.SyncToDatabase();
            _eBayOptions.SyncToDatabase();
            _cloudOptions.Save();
            
            // The flag is checked after the option objects are written, so
            // jallaZa.StarteGewichtsUndGLDBerechnung starts only once the saves have run.
            if (ArtikelEinstellungen.RefreshGldUndGewicht)
            {
                jallaZa.StarteGewichtsUndGLDBerechnung();
            }
        }
    }
}
