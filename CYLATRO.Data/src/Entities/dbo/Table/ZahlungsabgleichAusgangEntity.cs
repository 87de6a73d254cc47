/*
 * Maps one row of the outgoing payments table to properties whose setters all pass through Set,
 * which stores the value and then calls the overridable Assigned hook with the property's name. In
 * the plain entity that hook does nothing, so loading or filling a row works like ordinary
 * auto-properties. ForUpdate overrides the hook to collect the names of the properties set on it,
 * so an update built from it can tell which columns were given values. The nested type inherits
 * every column mapping, so both share one table and one key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using CYLATRO.Database;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// An outgoing payment of the payment matching (dbo.tZahlungsabgleichAusgang): the account that sends it, the recipient,
    /// amount and purpose, the documents and transactions it belongs to, who created and who booked it, the provider's
    /// transaction id or its error. <see cref="ForUpdate"/> writes only the values assigned to it.
    /// </summary>
    [Table("tZahlungsabgleichAusgang", Schema = "dbo")]
    public class ZahlungsabgleichAusgangEntity
    {
        /// <summary>
        /// Backing fields. Only assignments made through the properties reach Set, so only those
        /// get recorded on a ForUpdate.
        /// </summary>
        private int _id;
        private int _zahlungsabgleichKontoId;
        private int _zahlungsabgleichUmsatzEingangId;
        private int _zahlungsabgleichUmsatzAusgangId;
        /// <summary>
        /// KundeId and the other key columns here are plain int and hold 0 when never set. Only the
        /// two payment keys, the booking date and the error date can be null.
        /// </summary>
        private int _kundeId;
        private int _lieferantId;
        private int _gutschriftId;
        private int _eingangsrechnungId;
        private decimal _betrag;
        private string _waehrungISO;
        private string _name;
        private string _konto;
        private string _kontozusatz;
        private string _verwendungszweck;
        private string _internerKommentar;
        private byte _vollstaendigerReferenzbetrag;
        private DateTime _anlagedatum;
        private int _anlagebenutzerId;
        private DateTime? _buchungsdatum;
        private int _buchungsbenutzerId;
        private string _transaktionID;
        private int? _zahlungAusgangId;
        private int? _zahlungEingangId;
        private DateTime? _fehlerdatum;
        private string _fehler;

        /// <summary>
        /// The key goes through Set like any other property, so a ForUpdate whose object
        /// initializer sets Id also reports "Id" among its assigned names.
        /// </summary>
        [Key]
        [Column("kZahlungsabgleichAusgang")]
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

        [Column("kZahlungsabgleichUmsatzEingang")]
        public int ZahlungsabgleichUmsatzEingangId
        {
            get => _zahlungsabgleichUmsatzEingangId;
            set => Set(ref _zahlungsabgleichUmsatzEingangId, value);
        }

        [Column("kZahlungsabgleichUmsatzAusgang")]
        public int ZahlungsabgleichUmsatzAusgangId
        {
            get => _zahlungsabgleichUmsatzAusgangId;
            set => Set(ref _zahlungsabgleichUmsatzAusgangId, value);
        }

        [Column("kKunde")]
        public int KundeId
        {
            get => _kundeId;
            set => Set(ref _kundeId, value);
        }

        [Column("kLieferant")]
        public int LieferantId
        {
            get => _lieferantId;
            set => Set(ref _lieferantId, value);
        }

        [Column("kGutschrift")]
        public int GutschriftId
        {
            get => _gutschriftId;
            set => Set(ref _gutschriftId, value);
        }

        [Column("kEingangsrechnung")]
        public int EingangsrechnungId
        {
            get => _eingangsrechnungId;
            set => Set(ref _eingangsrechnungId, value);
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

        [Column("nVollstaendigerReferenzbetrag")]
        public byte VollstaendigerReferenzbetrag
        {
            get => _vollstaendigerReferenzbetrag;
            set => Set(ref _vollstaendigerReferenzbetrag, value);
        }

        [Column("dAnlagedatum")]
        public DateTime Anlagedatum
        {
            get => _anlagedatum;
            set => Set(ref _anlagedatum, value);
        }

        [Column("kAnlagebenutzer")]
        public int AnlagebenutzerId
        {
            get => _anlagebenutzerId;
            set => Set(ref _anlagebenutzerId, value);
        }

        /// <summary>
        /// Nullable. Setting it to null on a ForUpdate is still an assignment and gets recorded.
        /// </summary>
        [Column("dBuchungsdatum")]
        public DateTime? Buchungsdatum
        {
            get => _buchungsdatum;
            set => Set(ref _buchungsdatum, value);
        }

        [Column("kBuchungsbenutzer")]
        public int BuchungsbenutzerId
        {
            get => _buchungsbenutzerId;
            set => Set(ref _buchungsbenutzerId, value);
        }

        [Column("cTransaktionID")]
        public string TransaktionID
        {
            get => _transaktionID;
            set => Set(ref _transaktionID, value);
        }

        [Column("kZahlungAusgang")]
        public int? ZahlungAusgangId
        {
            get => _zahlungAusgangId;
            set => Set(ref _zahlungAusgangId, value);
        }

        [Column("kZahlungEingang")]
        public int? ZahlungEingangId
        {
            get => _zahlungEingangId;
            set => Set(ref _zahlungEingangId, value);
        }

        [Column("dFehlerdatum")]
        public DateTime? Fehlerdatum
        {
            get => _fehlerdatum;
            set => Set(ref _fehlerdatum, value);
        }

        [Column("cFehler")]
        public string Fehler
        {
            get => _fehler;
            set => Set(ref _fehler, value);
        }

        /// <summary>
        /// Called after every assignment with the property's name. Being private protected, it can
        /// be overridden only by derived classes in this assembly. The base body is empty, so plain
        /// entities keep no record.
        /// </summary>
        private protected virtual void Assigned(string property)
        {
        }

        /// <summary>
        /// CallerMemberName fills property with the calling setter's name. For example, setting
        /// Betrag passes "Betrag", which is the property name and not the column name "fBetrag".
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            // There is no equality check, so assigning the value a field already holds, or null or
            // 0, still reaches Assigned. A ForUpdate can therefore have a column counted with its
            // current or empty value.
            field = value;
            Assigned(property);
        }

        /// <summary>An outgoing payment's key and the values to change: an update writes these columns only.</summary>
        public class ForUpdate : ZahlungsabgleichAusgangEntity, IPartialUpdate
        {
            /// <summary>
            /// The field initializer of a derived class runs before the base constructor, so the
            /// set exists before any setter can call Assigned. A HashSet keeps each name once, so
            /// setting Betrag twice yields a single "Betrag".
            /// </summary>
            private readonly HashSet<string> _assigned = new HashSet<string>();

            /// <summary>
            /// Returns the live set, not a copy, so names assigned later appear in it too. HashSet
            /// enumeration order need not match the order of assignment.
            /// </summary>
            public IEnumerable<string> AssignedProperties => _assigned;

            /// <summary>
            /// Example: new ForUpdate { Id = 7, Fehler = "x", Fehlerdatum = d } yields "Id",
            /// "Fehler" and "Fehlerdatum". All other properties are left out, even though they hold
            /// defaults.
            /// </summary>
            private protected override void Assigned(string property) => _assigned.Add(property);
        }
    }
}
