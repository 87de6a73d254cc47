/*
 * Wraps one outgoing payment as a bindable view model for the recipient edit dialog. Each property
 * reads from the wrapped payment and writes straight back to it, so dialog edits change the
 * payment object passed in, even if the dialog is cancelled. Each setter hands
 * NotificationObject.Set the new value together with the payment's current one.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Domain.Base;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.ViewModels
{
    public class FinTSEmpfaengerViewModel : NotificationObject
    {
        /// <summary>
        /// The payment being edited. It is set only in the constructor, so every property always
        /// refers to that same instance.
        /// </summary>
        private readonly IZahlungsabgleichZahlungsausgang _ausgang;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSEmpfaengerViewModel(IZahlungsabgleichZahlungsausgang ausgang)
        {
            _ausgang = ausgang;
        }

        public string EmpfaengerName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => _ausgang.EmpfaengerName);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(v => _ausgang.EmpfaengerName = v, _ausgang.EmpfaengerName, value);
        }

        /// <summary>
        /// Konto and Kontozusatz edit the recipient's account fields and, unlike EmpfaengerName,
        /// may hold null.
        /// </summary>
        public string? Konto
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => _ausgang.EmpfaengerKonto);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(v => _ausgang.EmpfaengerKonto = v, _ausgang.EmpfaengerKonto, value);
        }

        public string? Kontozusatz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => _ausgang.EmpfaengerKontozusatz);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(v => _ausgang.EmpfaengerKontozusatz = v, _ausgang.EmpfaengerKontozusatz, value);
        }

        /// <summary>
        /// Kommentar maps to the payment's internal comment, not to the transfer purpose. The
        /// purpose is exposed separately by Verwendungszweck.
        /// </summary>
        public string Kommentar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => _ausgang.InternerKommentar);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(v => _ausgang.InternerKommentar = v, _ausgang.InternerKommentar, value);
        }

        public string? Verwendungszweck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(() => _ausgang.Verwendungszweck);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(v => _ausgang.Verwendungszweck = v, _ausgang.Verwendungszweck, value);
        }
    }
}
