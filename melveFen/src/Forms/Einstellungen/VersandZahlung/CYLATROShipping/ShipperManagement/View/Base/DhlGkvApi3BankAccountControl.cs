/*
 * Lets the user edit a bank account view model (owner, bank name, IBAN, BIC) through four text
 * boxes laid out in a grouped table. Setting DataSource first registers one binding per text box
 * through the private string properties, then passes the model to the binder. The binder was
 * created with the error provider. Localized captions replace the designer texts after
 * construction, and ValidateVm accepts any state.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor;
using talteNor.Binding;
using privaNix;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base
{
    /// <summary>
    /// Bankkonto-Eingabesteuerung für die DHL GKV API v3.
    /// </summary>
    [ToolboxItem(false)]
    public partial class DhlGkvApi3BankAccountControl : cylatroUserControl, ILocalizable
    {
        private readonly SimpleViewModelBinder<BankAccountViewModel> _binder;

        /// <summary>
        /// Erstellt eine neue Instanz von <see cref="DhlGkvApi3BankAccountControl"/>.
        /// </summary>
        public DhlGkvApi3BankAccountControl()
        {
            // Must run first, because the binder below needs errorProvider1 and the localization
            // step needs the labels.
            InitializeComponent();

            // The binder is only created outside the designer, and both DataSource accessors
            // depend on it being assigned.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<BankAccountViewModel>(this, errorProvider1);
            }

            // Runs after InitializeComponent so that the resource strings overwrite the designer's
            // default captions.
            InitializeLocalizations();
        }

        /// <summary>Zugrundeliegendes <see cref="BankAccountViewModel"/>-Datenobjekt.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BankAccountViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The bindings are registered before the new model reaches the binder, and this
                // happens on every assignment.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        #region UIElements

        /// <summary>
        /// These private wrappers give the binder a property expression for each text box's Text.
        /// </summary>
        private string BankName
        {
            get => tbBankName.Text;
            set => tbBankName.Text = value;
        }

        private string BankAccountOwner
        {
            get => tbBankAccountOwner.Text;
            set => tbBankAccountOwner.Text = value;
        }

        private string Iban
        {
            get => tbIban.Text;
            set => tbIban.Text = value;
        }

        private string Bic
        {
            get => tbBic.Text;
            set => tbBic.Text = value;
        }

        #endregion

        /// <summary>
        /// Initialisiert die Lokalisierungen.
        /// </summary>
        public void InitializeLocalizations()
        {
            gbCod.Text                    = CYLATROShippingResources.ShipperManagement_BankAccountControl_gbCod_Text;
            lblBankAccountOwner.Text      = CYLATROShippingResources.ShipperManagement_BankAccountControl_lblBankAccountOwner_Text;
            lblBankName.Text              = CYLATROShippingResources.ShipperManagement_BankAccountControl_lblBankName_Text;
            lblIban.Text                  = CYLATROShippingResources.ShipperManagement_BankAccountControl_lblIban_Text;
            lblBic.Text                   = CYLATROShippingResources.ShipperManagement_BankAccountControl_lblBic_Text;
        }

        /// <summary>
        /// Überprüft die Daten.
        /// </summary>
        /// <returns>True.</returns>
        public bool ValidateVm()
        {
            // Always succeeds, because no field is checked here.
            return true;
        }

        #region Bindings

        private void InitializeBindings()
        {
            // Each call pairs a view-model property with the matching wrapper property and the
            // text box that edits it.
            _binder.Bind(() => DataSource.BankName, () => BankName, tbBankName);
            _binder.Bind(() => DataSource.BankAccountOwner, () => BankAccountOwner, tbBankAccountOwner);
            _binder.Bind(() => DataSource.Iban, () => Iban, tbIban);
            _binder.Bind(() => DataSource.Bic, () => Bic, tbBic);
        }

        #endregion
    }
}
