/*
 * Lets the user edit an outgoing payment's internal comment and purpose text. Changes are written
 * straight into the wrapped payment object and raise change notifications.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.ViewModels
{
    using CYLATRO.Domain.Base;
    using melveFen.Forms.Zahlungsabgleich.Interfaces;

    internal class AmaPayEmpfaengerViewModel : NotificationObject
    {
        private readonly IZahlungsabgleichZahlungsausgang _zahlung;

        public AmaPayEmpfaengerViewModel(IZahlungsabgleichZahlungsausgang ausgang)
        {
            // The payment is not null-checked, so a null argument only fails when a property is
            // first read or written.
            this._zahlung = ausgang;
        }

        public string Kommentar
        {
            get => this.Get(() => this._zahlung.InternerKommentar);
            set => this.Set(v => this._zahlung.InternerKommentar = v, this._zahlung.InternerKommentar, value);
        }

        public string Verwendungszweck
        {
            get => this.Get(() => this._zahlung.Verwendungszweck);
            set => this.Set(v => this._zahlung.Verwendungszweck = v, this._zahlung.Verwendungszweck, value);
        }
    }
}
