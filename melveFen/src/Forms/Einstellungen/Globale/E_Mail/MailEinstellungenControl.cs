/*
 * Shows a page of mail settings and ties each of its ten check boxes to a property of
 * MailEinstellungenDataSource with the same name. The designer part splits the boxes across two
 * group boxes. InitializeBinding registers one binding per box through GetBinder, and DataSource
 * reads or replaces the bound object through GetDataSource and SetDataSource.
 */
namespace melveFen.Forms.Einstellungen.Globale.E_Mail
{
    using System.ComponentModel;
    using privaNix;
    using privaNix.Dialog;
    using melveFen.Forms.Binder;

    internal sealed partial class MailEinstellungenControl : cylatroUserControl, IUserControl<MailEinstellungenControl, MailEinstellungenDataSource>, IUserControlBase, IViewFor<MailEinstellungenDataSource>
    {
        public MailEinstellungenControl()
        {
            // Creates the check box fields that the Bind calls in InitializeBinding pass in, so
            // this must run before the bindings are set up.
            InitializeComponent();
        }

        /// <summary>
        /// These attributes keep the designer from writing this property into InitializeComponent
        /// and hide it from the property grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MailEinstellungenDataSource DataSource
        {
            get { return this.GetDataSource<MailEinstellungenControl, MailEinstellungenDataSource>(); }
            set { this.SetDataSource<MailEinstellungenControl, MailEinstellungenDataSource>(value); }
        }

        protected override void InitializeBinding()
        {
            // The lambda picks the data-source property and the second argument is the check box
            // bound to it, so a new box in the designer needs its own line here.
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.VersandmailSendenDrameTor, cbVersandmailSendenDrameTor);
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.VersandmailSendenEBay, cbVersandmailSendenEBay);
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.VersandmailSendenAmazon, cbVersandmailSendenAmazon);
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.VersandmailSendenFremdshop, cbVersandmailSendenFremdshop);
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.ZahlungsmailSendenDrameTor, cbZahlungsmailSendenDrameTor);
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.ZahlungsmailSendenFremdshop, cbZahlungsmailSendenFremdshop);
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.ZahlungsmailSendenAmazon, cbZahlungsmailSendenAmazon);
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.ZahlungsmailSendenEBay, cbZahlungsmailSendenEBay);
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.TeilzahlungsmailSenden, cbTeilzahlungsmailSenden);
            // This box sits alone in the right-hand group box, while the other nine share the left
            // one.
            this.GetBinder<MailEinstellungenControl, MailEinstellungenDataSource>().Bind(x => x.ZahlungsbestaetigungSenden, cbZahlungsbestaetigungSenden);
        }
    }
}
