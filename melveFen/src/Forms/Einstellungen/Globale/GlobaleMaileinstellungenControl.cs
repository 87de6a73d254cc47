/*
 * Shows four checkboxes for mail options and connects them to a cylatroOptionsProxy through a
 * SimpleObjectBinder that uses errorProvider1. Each public bool property reads and writes the
 * Checked state of one checkbox. InitializeBindings pairs each of these properties with the
 * DataSource property of the same name. The proxy to edit is assigned through DataSource after
 * construction.
 */
using System;
using System.Windows.Forms;
using privaNix;
using melveFen.Models.Globale;
using melveFen.Forms.Binder;
using System.Linq.Expressions;


namespace melveFen.Forms.Einstellungen.Globale
{
    public partial class GlobaleMaileinstellungenControl : cylatroUserControl
    {
        #region Membervariablen

        private readonly SimpleObjectBinder<cylatroOptionsProxy> _binder;

        #endregion

        #region Konstruktoren

        public GlobaleMaileinstellungenControl()
        {
            
            // InitializeComponent must run first, because it creates errorProvider1, which the
            // binder is given; the bindings can only be registered once the binder exists.
            InitializeComponent();

            _binder = new SimpleObjectBinder<cylatroOptionsProxy>(this, errorProvider1);
            InitializeBindings();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The object is held by the binder, not by this control, so the binding lambdas that go
        /// through this property always reach the binder's current DataSource.
        /// </summary>
        public cylatroOptionsProxy DataSource
        {
            get { return this._binder.DataSource; }
            set { this._binder.DataSource = value; }
        }

        /// <summary>
        /// Each of these four properties wraps one checkbox's Checked state and gives the binder a
        /// plain bool to target.
        /// </summary>
        public bool ShopVersandmailAusWawi
        {
            get { return this.shopVersandmailAusWawi.Checked; }
            set { this.shopVersandmailAusWawi.Checked = value; }
        }

        public bool EbayVersandmailAusWawi
        {
            get { return this.ebayVersandmailAusWawi.Checked; }
            set { this.ebayVersandmailAusWawi.Checked = value; }
        }

        public bool ShopZahlungsmailAusWawi
        {
            get { return this.shopZahlungsmailAusWawi.Checked; }
            set { this.shopZahlungsmailAusWawi.Checked = value; }
        }

        public bool EbayZahlungsmailAusWawi
        {
            get { return this.ebayZahlungsmailAusWawi.Checked; }
            set { this.ebayZahlungsmailAusWawi.Checked = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each call passes, in this order, a lambda for the DataSource property, a lambda for this
        /// control's matching property, and the checkbox itself, so a new option needs a checkbox,
        /// a property and one line here.
        /// </summary>
        private void InitializeBindings()
        {
            // Globale Maileinstellungen

            this._binder.Bind<Boolean>(() => this.DataSource.ShopVersandmailAusWawi, () => this.ShopVersandmailAusWawi, this.shopVersandmailAusWawi);
            this._binder.Bind<Boolean>(() => this.DataSource.EbayVersandmailAusWawi, () => this.EbayVersandmailAusWawi, this.ebayVersandmailAusWawi);
            this._binder.Bind<Boolean>(() => this.DataSource.ShopZahlungsmailAusWawi, () => this.ShopZahlungsmailAusWawi, this.shopZahlungsmailAusWawi);
            this._binder.Bind<Boolean>(() => this.DataSource.EbayZahlungsmailAusWawi, () => this.EbayZahlungsmailAusWawi, this.ebayZahlungsmailAusWawi);
        }

        #endregion
    }
}
