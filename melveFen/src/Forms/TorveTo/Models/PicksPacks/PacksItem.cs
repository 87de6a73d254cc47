/*
 * Wraps one PacksEntity as a list-view row whose changes can be observed. The constructor copies
 * the entity's values into backing fields and turns missing nullable values into defaults. Each
 * property setter then raises PropertyChanged through OnPropertyChanged, but only when the new
 * value differs from the stored one. Three properties, Bestellnr, Verpackung and Versandart, carry
 * ListViewColumn attributes marked not editable, and BeforeRender gives every row a white
 * background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.DbaLayer.TorveTo.Entity;

namespace melveFen.Forms.TorveTo.Models.PicksPacks
{
    public class PacksItem : IListViewCustomRendering, INotifyPropertyChanged
    {
        private DateTime _versanddatum;
        private string _bestellnr;
        private int _bestellung;
        private int _monat;
        private int _jahr;
        private int _kunde;
        private int _lieferant;
        private string _nachname;
        private string _verpackung;
        private string _versandart;
        private decimal _versandkosten;
        private decimal _preis;
        private decimal _preisohneversand;
        private readonly PacksEntity _entity;

        public DateTime Versanddatum
        {
            get => _versanddatum;
            set
            {
                // DateTime Equals compares by value, so assigning the same date raises no event.
                // Every setter below follows this guard, assign, notify order, and the field is
                // written before OnPropertyChanged so listeners read the new value.
                if (value.Equals(_versanddatum)) return;
                _versanddatum = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This is one of three properties with a ListViewColumn attribute, all with IsEditable
        /// false; the other properties have none.
        /// </summary>
        [ListViewColumn("Bestellnr", IsEditable = false)]
        public string Bestellnr
        {
            get => _bestellnr;
            set
            {
                // String Equals compares content, so assigning an equal but separate string
                // instance raises no event.
                if (value.Equals(_bestellnr)) return;
                _bestellnr = value;
                OnPropertyChanged();
            }
        }

        public int Bestellung
        {
            get => _bestellung;
            set
            {
                if (value.Equals(_bestellung)) return;
                _bestellung = value;
                OnPropertyChanged();
            }
        }

        public int Monat
        {
            get => _monat;
            set
            {
                if (value.Equals(_monat)) return;
                _monat = value;
                OnPropertyChanged();
            }
        }

        public int Jahr
        {
            get => _jahr;
            set
            {
                if (value.Equals(_jahr)) return;
                _jahr = value;
                OnPropertyChanged();
            }
        }

        public int Kunde
        {
            get => _kunde;
            set
            {
                if (value.Equals(_kunde)) return;
                _kunde = value;
                OnPropertyChanged();
            }
        }

        public int Lieferant
        {
            get => _lieferant;
            set
            {
                if (value.Equals(_lieferant)) return;
                _lieferant = value;
                OnPropertyChanged();
            }
        }

        public string Nachname
        {
            get => _nachname;
            set
            {
                if (value.Equals(_nachname)) return;
                _nachname = value;
                OnPropertyChanged();
            }
        }

        [ListViewColumn("Verpackung", IsEditable = false)]
        public string Verpackung
        {
            get => _verpackung;
            set
            {
                if (value.Equals(_verpackung)) return;
                _verpackung = value;
                OnPropertyChanged();
            }
        }

        [ListViewColumn("Versandart", IsEditable = false)]
        public string Versandart
        {
            get => _versandart;
            set
            {
                if (value.Equals(_versandart)) return;
                _versandart = value;
                OnPropertyChanged();
            }
        }

        public decimal Versandkosten
        {
            get => _versandkosten;
            set
            {
                if (value.Equals(_versandkosten)) return;
                _versandkosten = value;
                OnPropertyChanged();
            }
        }

        public decimal Preis
        {
            get => _preis;
            set
            {
                if (value.Equals(_preis)) return;
                _preis = value;
                OnPropertyChanged();
            }
        }

        public decimal PreisOhneVersand
        {
            get => _preisohneversand;
            set
            {
                if (value.Equals(_preisohneversand)) return;
                _preisohneversand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so building a row
        /// raises no PropertyChanged events.
        /// </summary>
        public PacksItem(PacksEntity entity)
        {
            _entity = entity;
            // Nullable entity values are copied only when present. Otherwise the field keeps its
            // default, so a null Versanddatum leaves DateTime.MinValue, and a null Monat, Jahr or
            // Preis leaves 0.
            if (entity.Versanddatum.HasValue) _versanddatum = entity.Versanddatum.Value;
            _bestellnr = entity.Bestellnr;
            _bestellung = entity.kBestellung;
            if (entity.Monat.HasValue) _monat = entity.Monat.Value;
            if (entity.Jahr.HasValue) _jahr = entity.Jahr.Value;
            _kunde = entity.kKunde;
            _lieferant = entity.kLieferant;
            _nachname = entity.cNachname;
            _verpackung = entity.Verpackung;
            _versandart = entity.Versandart;
            _versandkosten = entity.Versandkosten;
            if (entity.Preis.HasValue) _preis = entity.Preis.Value;
            // PreisOhneVersand is copied without a HasValue check, unlike Preis above.
            _preisohneversand = entity.PreisOhneVersand;
        }

        #region NotifyPropertyChanged

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the Preis setter raises an
        /// event named Preis. The null-conditional call raises nothing when there are no
        /// subscribers.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Implementation of IListViewCustomRendering

        /// <inheritdoc />
        public void BeforeRender([NotNull] ListViewRenderArgs args)
        {
            // Runs before a row is drawn and sets the same white background for every row,
            // whatever its values are.
            args.BackgroundColor = Color.White;
        }

        #endregion
    }
}
