using System.ComponentModel;
using System.Text.RegularExpressions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Binder;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI.Edit;

internal partial class FinTsEditRefundForm : ZaBaseForm, IForm<FinTsEditRefundForm, FinTsEditRefundDataSource>, IUserControl<FinTsEditRefundForm, FinTsEditRefundDataSource>, ILocalizable
{
    public FinTsEditRefundForm()
    {
        InitializeComponent();
        InitializeFooterButtons();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual FinTsEditRefundDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    private string WaehrungIso { get; set; }
    private string ReferenzTransactionId { get; set; }
    
    private decimal ReferenzBetrag
    {
        // Each amount lives only as text box text, so reading it reparses the formatted text,
        // currency suffix included.
        get => ParseAmount(tbAmount.Text);
        set => tbAmount.Text = FormatAmount(value);
    }


    /// <summary>
    /// Read back the same way as ReferenzBetrag, from tbAmountRefunded.
    /// </summary>
    private decimal ReferenzErstattet
    {
        get => ParseAmount(tbAmountRefunded.Text);
        set => tbAmountRefunded.Text = FormatAmount(value);
    }


    private decimal ReferenzOffen
    {
        get => ParseAmount(tbAmountRefundable.Text);
        set => tbAmountRefundable.Text = FormatAmount(value);
    }


    /// <summary>
    /// Unlike the three reference amounts, this value comes from a box the user can edit, so its
    /// getter parses whatever was typed.
    /// </summary>
    private decimal BetragErstattung
    {
        get => ParseAmount(tbAmountRefund.Text);
        set => tbAmountRefund.Text = FormatAmount(value);
    }

    private bool IstGebucht
    {
        // tbName.ReadOnly is the single source for the booked state, so the setter must keep all
        // four fields in step.
        get => tbName.ReadOnly;
        set
        {
            // Once booked, recipient name, reference, BIC and IBAN are locked together; amounts
            // and the internal comment are not touched here.
            tbName.ReadOnly = value;
            tbVerwendungszweck.ReadOnly = value;
            tbBIC.ReadOnly = value;
            tbIBAN.ReadOnly = value;
        }
    }


    /// <summary>
    /// Parses a string containing an amount with any currency symbol or localization into a decimal value.
    /// </summary>
    /// <param name="amount">The amount string to parse, containing a number and potentially a currency symbol.</param>
    /// <returns>The parsed decimal value of the amount.</returns>
    private static decimal ParseAmount(string amount)
    {
        // Remove any characters except digits, commas, periods and the minus sign
        amount = Regex.Replace(amount ?? "", @"[^0-9,.\-]", "");

        // Parse the cleaned string to decimal
        return decimal.TryParse(amount, out decimal result) ? result : 0m;
    }


    /// <summary>
    /// Formats the decimal value to a string with the specified currency symbol.
    /// </summary>
    /// <param name="amount">The decimal amount to format.</param>
    /// <returns>A formatted string of the amount with the specified currency symbol.</returns>
    private string FormatAmount(decimal amount)
    {
        // Format the amount with thousands separators and two decimal places, then append the currency symbol
        return $"{amount:N2} {WaehrungIso}";
    }


    protected override void InitializeBinding()
    {
        base.InitializeBinding();
        RestrictiveObjectBinder<FinTsEditRefundForm, FinTsEditRefundDataSource> binder = this.GetBinder();

        // text boxes:
        binder.Bind(ds => ds.EmpfaengerName, tbName);
        // FormatAmount appends WaehrungIso when an amount is set, so an amount set before the
        // currency shows no suffix until it is set again.
        binder.Bind(ds => ds.WaehrungIso, ctrl => ctrl.WaehrungIso);
        // With WaehrungIso "EUR" and a culture using "." for thousands and "," for decimals,
        // 1234.5 shows as "1.234,50 EUR".
        binder.Bind(ds => ds.ReferenzBetrag, ctrl => ctrl.ReferenzBetrag);
        binder.Bind(ds => ds.ReferenzBetragErstattet, ctrl => ctrl.ReferenzErstattet);
        binder.Bind(ds => ds.ReferenzBetragOffen, ctrl => ctrl.ReferenzOffen);
        binder.Bind(ds => ds.BetragErstattung, ctrl => ctrl.BetragErstattung, tbAmountRefund);
        binder.Bind(ds => ds.Verwendungszweck, tbVerwendungszweck);
        binder.Bind(ds => ds.InternerKommentar, tbInternalComment);
        binder.Bind(ds => ds.IBAN, tbIBAN);
        binder.Bind(ds => ds.BIC, tbBIC);
        // status text:
        binder.Bind(ds => ds.StatusText, lbStatus);
        binder.Bind(ds => ds.IstGebucht, ctrl => ctrl.IstGebucht);
    }

    public void InitializeLocalizations()
    {
        // no localizations needed
    }

    private void InitializeFooterButtons()
    {
        // The footer's default buttons are removed first, so the dialog offers only Speichern (Ok)
        // and Cancel.
        footer.Buttons.Clear();
        footer.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Ok,
            Name = "&Speichern"
        });
        footer.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Cancel
        });
    }
}
