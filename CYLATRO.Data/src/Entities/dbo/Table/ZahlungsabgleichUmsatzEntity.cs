/*
 * Maps one row of the transactions table to properties whose setters all go through Set. Set
 * compares the new value with the stored one and raises PropertyChanged, with the property's name,
 * only when they differ. With no handler attached, setters just store, so a query can fill an
 * instance without events. A listener that subscribes afterwards sees each real change, while
 * assigning an equal value stays silent. Unlike the account entity, no HasChanged flag is kept, so
 * whoever listens must remember what changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A transaction of a payment matching account (dbo.tZahlungsabgleichUmsatz), as a module fetched it: booking date,
    /// amount, counterparty, purpose, booking type and state; it tells each change, so that the account's list of pending
    /// transactions knows which to write back.
    /// </summary>
    [Table("tZahlungsabgleichUmsatz", Schema = "dbo")]
    public class ZahlungsabgleichUmsatzEntity : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields. Writing them directly would bypass Set and raise no event, so all
        /// changes go through the properties.
        /// </summary>
        private int _id;
        private int _zahlungsabgleichKontoId;
        private string _transaktionID;
        private DateTime _buchungsdatum;
        private decimal _betrag;
        private string _waehrungISO;
        private string _name;
        private string _konto;
        private string _kontozusatz;
        private string _verwendungszweck;
        private string _internerKommentar;
        private DateTime _abgleichszeitpunkt;
        private int _benutzerId;
        private bool _sichtbar;
        private int _buchungstyp;
        private string _referenzTransaktionID;
        private byte _status;
        private string _statusText;
        private string _referenz;
        private string _zusatzinformationen;

        /// <summary>
        /// Null while nobody listens. Set guards against that with the null-conditional call.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The key also raises an event when it changes, for example from 0 to 42.
        /// </summary>
        [Key]
        [Column("kZahlungsabgleichUmsatz")]
        public int Id
        {
            get => _id;
            set => Set(ref _id, value);
        }

        [Column("kZahlungsabgleichKonto")]
        public int ZahlungsabgleichKontoId
        {
            get => _zahlungsabgleichKontoId;
            set => Set(ref _zahlungsabgleichKontoId, value);
        }

        [Column("cTransaktionID")]
        public string TransaktionID
        {
            get => _transaktionID;
            set => Set(ref _transaktionID, value);
        }

        /// <summary>
        /// DateTime equality compares ticks only, so setting the same moment with a different
        /// DateTimeKind counts as unchanged and raises nothing.
        /// </summary>
        [Column("dBuchungsdatum")]
        public DateTime Buchungsdatum
        {
            get => _buchungsdatum;
            set => Set(ref _buchungsdatum, value);
        }

        [Column("fBetrag")]
        public decimal Betrag
        {
            get => _betrag;
            set => Set(ref _betrag, value);
        }

        [Column("cWaehrungISO")]
        public string WaehrungISO
        {
            get => _waehrungISO;
            set => Set(ref _waehrungISO, value);
        }

        [Column("cName")]
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        [Column("cKonto")]
        public string Konto
        {
            get => _konto;
            set => Set(ref _konto, value);
        }

        [Column("cKontozusatz")]
        public string Kontozusatz
        {
            get => _kontozusatz;
            set => Set(ref _kontozusatz, value);
        }

        [Column("cVerwendungszweck")]
        public string Verwendungszweck
        {
            get => _verwendungszweck;
            set => Set(ref _verwendungszweck, value);
        }

        [Column("cInternerKommentar")]
        public string InternerKommentar
        {
            get => _internerKommentar;
            set => Set(ref _internerKommentar, value);
        }

        [Column("dAbgleichszeitpunkt")]
        public DateTime Abgleichszeitpunkt
        {
            get => _abgleichszeitpunkt;
            set => Set(ref _abgleichszeitpunkt, value);
        }

        [Column("kBenutzer")]
        public int BenutzerId
        {
            get => _benutzerId;
            set => Set(ref _benutzerId, value);
        }

        [Column("nSichtbar")]
        public bool Sichtbar
        {
            get => _sichtbar;
            set => Set(ref _sichtbar, value);
        }

        /// <summary>A ZahlungsabgleichUmsatzBuchungstyp.</summary>
        [Column("nBuchungstyp")]
        public int Buchungstyp
        {
            get => _buchungstyp;
            set => Set(ref _buchungstyp, value);
        }

        [Column("cReferenzTransaktionID")]
        public string ReferenzTransaktionID
        {
            get => _referenzTransaktionID;
            set => Set(ref _referenzTransaktionID, value);
        }

        /// <summary>A ZahlungsabgleichUmsatzstatus.</summary>
        [Column("nStatus")]
        public byte Status
        {
            get => _status;
            set => Set(ref _status, value);
        }

        /// <summary>
        /// Virtual, so a derived type can replace the getter and setter. An override that doesn't
        /// call the base setter bypasses Set and raises no event for this property.
        /// </summary>
        [Column("cStatusText")]
        public virtual string StatusText
        {
            get => _statusText;
            set => Set(ref _statusText, value);
        }

        [Column("cReferenz")]
        public string Referenz
        {
            get => _referenz;
            set => Set(ref _referenz, value);
        }

        [Column("cZusatzinformationen")]
        public string Zusatzinformationen
        {
            get => _zusatzinformationen;
            set => Set(ref _zusatzinformationen, value);
        }

        /// <summary>
        /// CallerMemberName supplies the setter's property name, for example "Status". Handlers
        /// receive that name, not the column name "nStatus".
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // The default comparer uses value equality: strings compare ordinally and
            // case-sensitively, decimals and other structs by value, and null equals null. So
            // changing Betrag from 10.0m to 10.00m counts as equal and raises nothing.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            // The value is stored before the event fires, so a handler reading the property
            // already sees the new value.
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
