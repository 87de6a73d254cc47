using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// An account of a payment matching module (dbo.tZahlungsabgleichKonto): the bank or provider account that a module
    /// imports from, under the module's key, with the payment types its transactions are booked as; it tells each change, so
    /// that the module's account list knows what to write.
    /// </summary>
    [Table("tZahlungsabgleichKonto", Schema = "dbo")]
    public class ZahlungsabgleichKontoEntity : INotifyPropertyChanged
    {
        private int _id;
        private int _zahlungsabgleichModulId;
        private string _kontoIdentifikation;
        private string _name;
        private string _beschreibung;
        private string _iban;
        private string _bic;
        private string _inhaber;
        private bool _sichtbar;
        private bool _automatischerAbgleichGesperrt;
        private DateTime? _umsatzImportGesperrtVorBuchungsdatum;
        private int? _zahlungsartUeberweisungId;
        private int? _zahlungsartLastschriftId;
        private int? _zahlungsartRueckbuchungId;

        public event PropertyChangedEventHandler PropertyChanged;

        [Key]
        [Column("kZahlungsabgleichKonto")]
        public int Id
        {
            get => _id;
            set => Set(ref _id, value);
        }

        /// <summary>The key of the module (tZahlungsabgleichModul.kZahlungsabgleichModul).</summary>
        [Column("kZahlungsabgleichModul")]
        public int ZahlungsabgleichModulId
        {
            get => _zahlungsabgleichModulId;
            set => Set(ref _zahlungsabgleichModulId, value);
        }

        /// <summary>What identifies the account within its module (account number, IBAN, or the module type's id).</summary>
        [Column("cKontoIdentifikation")]
        public string KontoIdentifikation
        {
            get => _kontoIdentifikation;
            set => Set(ref _kontoIdentifikation, value);
        }

        [Column("cName")]
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        [Column("cBeschreibung")]
        public string Beschreibung
        {
            get => _beschreibung;
            set => Set(ref _beschreibung, value);
        }

        [Column("cIBAN")]
        public string IBAN
        {
            get => _iban;
            set => Set(ref _iban, value);
        }

        [Column("cBIC")]
        public string BIC
        {
            get => _bic;
            set => Set(ref _bic, value);
        }

        [Column("cInhaber")]
        public string Inhaber
        {
            get => _inhaber;
            set => Set(ref _inhaber, value);
        }

        [Column("nSichtbar")]
        public bool Sichtbar
        {
            get => _sichtbar;
            set => Set(ref _sichtbar, value);
        }

        [Column("nAutomatischerAbgleichGesperrt")]
        public bool AutomatischerAbgleichGesperrt
        {
            get => _automatischerAbgleichGesperrt;
            set => Set(ref _automatischerAbgleichGesperrt, value);
        }

        /// <summary>Transactions booked before this date are not imported again (set when a module's account is linked
        /// to another).</summary>
        [Column("dUmsatzImportGesperrtVorBuchungsdatum")]
        public DateTime? UmsatzImportGesperrtVorBuchungsdatum
        {
            get => _umsatzImportGesperrtVorBuchungsdatum;
            set => Set(ref _umsatzImportGesperrtVorBuchungsdatum, value);
        }

        [Column("kZahlungsartUeberweisung")]
        public int? ZahlungsartUeberweisungId
        {
            get => _zahlungsartUeberweisungId;
            set => Set(ref _zahlungsartUeberweisungId, value);
        }

        [Column("kZahlungsartLastschrift")]
        public int? ZahlungsartLastschriftId
        {
            get => _zahlungsartLastschriftId;
            set => Set(ref _zahlungsartLastschriftId, value);
        }

        [Column("kZahlungsartRueckbuchung")]
        public int? ZahlungsartRueckbuchungId
        {
            get => _zahlungsartRueckbuchungId;
            set => Set(ref _zahlungsartRueckbuchungId, value);
        }

        /// <summary>
        /// Whether a value changed while a list or view watched the row (not a column): the values a query fills in before
        /// anyone listens don't count.
        /// </summary>
        [NotMapped]
        public bool HasChanged { get; private set; }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            HasChanged |= PropertyChanged != null;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
