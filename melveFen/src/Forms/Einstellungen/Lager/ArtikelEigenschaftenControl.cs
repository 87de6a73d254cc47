/*
 * Shows a group of check boxes, laid out by the designer part, and ties each one to one property
 * of a WawiOptions object through an ObjectBinder. The constructor creates the controls first,
 * then the binder with the control's error provider, then registers every check box binding.
 * Callers assign OptionsDataSource to load the options into the boxes and edit them.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using privaNix;
using talteNor.Binding;
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Lager
{
    /// <summary>
    /// Steuerelement, um Eigenschaften des Artikel anzusteuern/einzustellen/zu aktivieren.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ArtikelEigenschaftenControl : cylatroUserControl
    {
        /// <summary>
        /// Readonly and created once in the constructor, so every binding registered below stays
        /// attached to this single binder.
        /// </summary>
        private readonly ObjectBinder<ArtikelEigenschaftenControl, WawiOptions> _optionsBinder;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ArtikelEigenschaftenControl()
        {
            InitializeComponent();
            // The binder takes errorProvider, which only exists after InitializeComponent has run,
            // so this order must be kept.
            _optionsBinder = new (this, errorProvider);
            // Each Bind call passes a check box field, and those fields are null until
            // InitializeComponent has created them.
            InitializeBindings();
        }

        /// <summary>
        /// Initialisiert die Bindungen der Eigenschaften des ArtikelEigenschaftenControl zu deren gegenstücken im
        /// <see cref="WawiOptions"/>-Objekt.
        /// </summary>
        private void InitializeBindings()
        {
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftArtNummer, cbArtNr);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftArtikelName, cbArtName);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftEAN, cbEAN);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftNotStuecklistenEAN, cbStuecklisteEanErkennung);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftGebindeEAN, cbGebindeEAN);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftHAN, cbHAN);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftISBN, cbISBN);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftLieferantenArtNummer, cbLiefArtNr);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftFNSKU, cbFNSKU);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftUPC, cbUPC);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftASIN, cbASIN);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftGebindeUPC, cbGebindeUPC);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftJTLFPID, cbJTLFPID);
            _optionsBinder.Bind(ds => ds.ArtikelEigenschaftSubsetNumber, cbTeilmengennr);
        }

        /// <summary>
        /// Optionen-Objekt
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WawiOptions OptionsDataSource
        {
            // Reads and writes go straight through to the binder, so the control keeps no copy of
            // its own; the Hidden attribute keeps the designer from writing this value into
            // InitializeComponent.
            get => _optionsBinder.DataSource;
            set => _optionsBinder.DataSource = value;
        }
    }
}
