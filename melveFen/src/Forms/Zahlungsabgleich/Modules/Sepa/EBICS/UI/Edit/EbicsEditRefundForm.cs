/*
 * Shows one EBICS refund for editing. The incoming reference payment's amount, amount already
 * refunded and remaining amount are shown read-only. The recipient name, IBAN, BIC, purpose text,
 * internal comment and refund amount can be edited. The binder links data-source fields either
 * straight to text boxes or to private properties that turn decimals into currency text and back.
 * Once the booked flag is set, the recipient fields are locked.
 */
#region using
using System.ComponentModel;
using System.Text.RegularExpressions;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using CYLATRO.Wawi.Contracts;

#endregion

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI.Edit
{
    internal partial class EbicsEditRefundForm : Modules.Common.ZaBaseForm, IForm<EbicsEditRefundForm, EbicsEditRefundDataSource>, ILocalizable
    {
        #region Constructor

        public EbicsEditRefundForm()
        {
            this.InitializeComponent();
            // The footer control is only created inside InitializeComponent, so the buttons can be
            // set up only after that call.
            InitializeFooterButtons();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual EbicsEditRefundDataSource DataSource
        {
            get => this.GetDataSource();
            set => this.SetDataSource(value);
        }

        #endregion

        #region Properties

        /// <summary>
        /// FormatAmount appends this currency code, so any amount formatted while it is null ends
        /// with a trailing space and no code.
        /// </summary>
        private string WaehrungIso { get; set; }
        private string ReferenzTransactionId { get; set; }
        private decimal ReferenzBetrag { get => ParseAmount(tbAmount.Text); set => tbAmount.Text = FormatAmount(value); }
        private decimal ReferenzErstattet { get => ParseAmount(tbAmountRefunded.Text); set => tbAmountRefunded.Text = FormatAmount(value); }
        private decimal ReferenzOffen { get => ParseAmount(tbAmountRefundable.Text); set => tbAmountRefundable.Text = FormatAmount(value); }
        /// <summary>
        /// Values pass only through the text box, so the data source sees what ParseAmount reads
        /// back. For example, 12.5 with "EUR" becomes "12,50 EUR" under a German culture and parses
        /// back to 12.5.
        /// </summary>
        private decimal BetragErstattung { get => ParseAmount(tbAmountRefund.Text); set => tbAmountRefund.Text = FormatAmount(value); }
        /// <summary>
        /// The getter reads only tbName, while the setter locks four fields. The internal comment
        /// and refund amount stay editable either way.
        /// </summary>
        private bool IstGebucht { get => tbName.ReadOnly; set => tbName.ReadOnly = tbVerwendungszweck.ReadOnly = tbBIC.ReadOnly = tbIBAN.ReadOnly = value; }

        #endregion

        private static decimal ParseAmount(string amount)
        {
            // Strips everything except digits, '-', ',' and '.', so the currency code is
            // dropped and a sign is kept. With a currency code that is itself all letters, "1.234,56 EUR" becomes
            // "1.234,56", which decimal.TryParse then reads with the current culture. Empty or
            // unparsable text yields 0.
            amount = Regex.Replace(amount ?? "", @"[^0-9,.\-]", "");
            return decimal.TryParse(amount, out var result) ? result : 0m;
        }

        /// <summary>
        /// N2 uses the current culture, matching the culture ParseAmount reads with.
        /// </summary>
        private string FormatAmount(decimal amount) => $"{amount:N2} {this.WaehrungIso}";

        protected override void InitializeBinding()
        {
            base.InitializeBinding();

            var binder = this.GetBinder();
            binder.Bind(ds => ds.EmpfaengerName, this.tbName);
            binder.Bind(ds => ds.WaehrungIso, ctrl => ctrl.WaehrungIso);
            binder.Bind(ds => ds.ReferenzBetrag, ctrl => ctrl.ReferenzBetrag);
            binder.Bind(ds => ds.ReferenzBetragErstattet, ctrl => ctrl.ReferenzErstattet);
            binder.Bind(ds => ds.ReferenzBetragOffen, ctrl => ctrl.ReferenzOffen);
            binder.Bind(ds => ds.BetragErstattung, ctrl => ctrl.BetragErstattung, this.tbAmountRefund);
            binder.Bind(ds => ds.Verwendungszweck, this.tbVerwendungszweck);
            binder.Bind(ds => ds.InternerKommentar, this.tbInternalComment);
            binder.Bind(ds => ds.IBAN, this.tbIBAN);
            binder.Bind(ds => ds.BIC, this.tbBIC);
            binder.Bind(ds => ds.StatusText, this.lbStatus);
            binder.Bind(ds => ds.IstGebucht, ctrl => ctrl.IstGebucht);
        }

        #region Designer

        private void InitializeFooterButtons()
        {
            // Clears any existing buttons first, so the footer ends up with exactly Save (Accept)
            // and Cancel.
            this.footer.Buttons.Clear();
            this.footer.Buttons.Add(new cylatroFooterItem
            {
                Type = cylatroFooterType.Accept,
                Name = "&Speichern"
            });
            this.footer.Buttons.Add(new cylatroFooterItem
            {
                Type = cylatroFooterType.Cancel
            });

        }

        #endregion

        #region ILocalizable

        /// <summary>
        /// Left empty: the texts come from the designer.
        /// </summary>
        public void InitializeLocalizations() { }

        #endregion
    }
}
