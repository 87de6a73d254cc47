using System.Diagnostics.CodeAnalysis;
using App.Core.Wpf.DataSource;
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.E_Mail
{
    /// <summary>
    /// The suppression covers Sonar rule S3881, which concerns IDisposable implementations; per its
    /// justification, the pattern that rule asks for is not needed here, so the class adds no
    /// disposal code.
    /// </summary>
    [SuppressMessage(
        "csharpsquid",
        "S3881",
        Justification = "Keine Implementierung von IDisposable wird in dem in der Warning angegebenen Code benötigt.")]
    internal sealed class MailEinstellungenDataSource : WrappedDataSourceBase<WawiOptions>
    {
        /// <summary>
        /// All properties read and write through the WawiOptions instance handed to the base class,
        /// so this page edits the caller's options object rather than a private copy it owns.
        /// </summary>
        public MailEinstellungenDataSource(WawiOptions wawiOptions) : base(wawiOptions)
        {
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the delivery mail to CYLATRO-Shop customers.
        /// </summary>
        public bool VersandmailSendenDrameTor
        {
            // Each property maps one-to-one onto the WawiOptions member of the same name; a
            // property added here must name its own member in both accessors, or the dialog would
            // show one option and save another.
            get => GetWrapped<bool>(wo => wo.VersandmailSendenDrameTor);
            // Setting goes through SetWrapped with the same selector as the getter, so binding and
            // any change handling in the base class stay consistent with what is read back.
            set => SetWrapped(wo => wo.VersandmailSendenDrameTor, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the delivery mail to either a shop or
        ///     another platform customer.
        /// </summary>
        public bool VersandmailSendenFremdshop
        {
            get => GetWrapped<bool>(wo => wo.VersandmailSendenFremdshop);
            set => SetWrapped(wo => wo.VersandmailSendenFremdshop, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the delivery mail to eBay customers.
        /// </summary>
        public bool VersandmailSendenEBay
        {
            get => GetWrapped<bool>(wo => wo.VersandmailSendenEBay);
            set => SetWrapped(wo => wo.VersandmailSendenEBay, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the delivery mail to Amazon customers.
        /// </summary>
        public bool VersandmailSendenAmazon
        {
            get => GetWrapped<bool>(wo => wo.VersandmailSendenAmazon);
            set => SetWrapped(wo => wo.VersandmailSendenAmazon, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the payment confirmation mail to CYLATRO-Shop customers.
        /// </summary>
        public bool ZahlungsmailSendenDrameTor
        {
            get => GetWrapped<bool>(wo => wo.ZahlungsmailSendenDrameTor);
            set => SetWrapped(wo => wo.ZahlungsmailSendenDrameTor, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the payment confirmation mail to other customers.
        /// </summary>
        public bool ZahlungsmailSendenFremdshop
        {
            get => GetWrapped<bool>(wo => wo.ZahlungsmailSendenFremdshop);
            set => SetWrapped(wo => wo.ZahlungsmailSendenFremdshop, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the payment confirmation mail to eBay customers.
        /// </summary>
        public bool ZahlungsmailSendenEBay
        {
            get => GetWrapped<bool>(wo => wo.ZahlungsmailSendenEBay);
            set => SetWrapped(wo => wo.ZahlungsmailSendenEBay, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the payment confirmation mail to Amazon customers.
        /// </summary>
        public bool ZahlungsmailSendenAmazon
        {
            get => GetWrapped<bool>(wo => wo.ZahlungsmailSendenAmazon);
            set => SetWrapped(wo => wo.ZahlungsmailSendenAmazon, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send the partial payment mail to customers.
        /// </summary>
        public bool TeilzahlungsmailSenden
        {
            // Unlike the per-channel shipping and payment switches, the partial-payment mail has a
            // single switch that is not split by shop, eBay or Amazon.
            get => GetWrapped<bool>(wo => wo.TeilzahlungsmailSenden);
            set => SetWrapped(wo => wo.TeilzahlungsmailSenden, value);
        }

        /// <summary>
        ///     Gets or sets the value indicating whether to send a payment confirmation.
        /// </summary>
        public bool ZahlungsbestaetigungSenden
        {
            // This is a separate option from the four per-channel Zahlungsmail switches; the two
            // groups are stored and bound independently.
            get => GetWrapped<bool>(wo => wo.ZahlungsbestaetigungSenden);
            set => SetWrapped(wo => wo.ZahlungsbestaetigungSenden, value);
        }
    }
}
