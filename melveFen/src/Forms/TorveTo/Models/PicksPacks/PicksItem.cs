/*
 * Wraps one PicksEntity as a list-view row whose changes can be observed. The constructor copies
 * the entity's values into backing fields and defaults PreisInsg to 0 when it is null. Each setter
 * raises PropertyChanged through OnPropertyChanged only when the value actually changes. Six
 * properties carry ListViewColumn attributes marked not editable, while kArtikel and kBestellung
 * carry none, and BeforeRender leaves the render arguments unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.DbaLayer.TorveTo.Entity;

namespace melveFen.Forms.TorveTo.Models.PicksPacks
{
    public class PicksItem : IListViewCustomRendering, INotifyPropertyChanged
    {
        private string _artikelnummer;
        private string _bezeichnung;
        private string _lieferantenArtNr;
        private decimal _anzahl;
        private int _kArtikel;
        private int _kBestellung;
        private decimal _preisProPick;
        private decimal _preisInsg;
        private readonly PicksEntity _entity;

        [ListViewColumn("Artikelnummer", IsEditable = false)]
        public string Artikelnummer
        {
            get => _artikelnummer;
            set
            {
                // String Equals compares content, so assigning the same text skips the event. The
                // field is set before notifying so handlers read the new value.
                if (value.Equals(_artikelnummer)) return;
                _artikelnummer = value;
                OnPropertyChanged();
            }
        }

        [ListViewColumn("Bezeichnung", IsEditable = false)]
        public string Bezeichnung
        {
            get => _bezeichnung;
            set
            {
                if (value.Equals(_bezeichnung)) return;
                _bezeichnung = value;
                OnPropertyChanged();
            }
        }

        [ListViewColumn("LieferantenArtNr", IsEditable = false)]
        public string LieferantenArtNr
        {
            get => _lieferantenArtNr;
            set
            {
                if (value.Equals(_lieferantenArtNr)) return;
                _lieferantenArtNr = value;
                OnPropertyChanged();
            }
        }

        [ListViewColumn("Anzahl", IsEditable = false)]
        public decimal Anzahl
        {
            get => _anzahl;
            set
            {
                // Decimal Equals compares numeric value, so 1.0 and 1.00 count as equal, and
                // setting one over the other raises no event.
                if (value.Equals(_anzahl)) return;
                _anzahl = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Like kBestellung below, this key has no ListViewColumn attribute.
        /// </summary>
        public int kArtikel
        {
            get => _kArtikel;
            set
            {
                if (value.Equals(_kArtikel)) return;
                _kArtikel = value;
                OnPropertyChanged();
            }
        }

        public int kBestellung
        {
            get => _kBestellung;
            set
            {
                if (value.Equals(_kBestellung)) return;
                _kBestellung = value;
                OnPropertyChanged();
            }
        }

        [ListViewColumn("PreisProPick", IsEditable = false)]
        public decimal PreisProPick
        {
            get => _preisProPick;
            set
            {
                if (value.Equals(_preisProPick)) return;
                _preisProPick = value;
                OnPropertyChanged();
            }
        }

        [ListViewColumn("PreisInsg", IsEditable = false)]
        public decimal PreisInsg
        {
            get => _preisInsg;
            set
            {
                if (value.Equals(_preisInsg)) return;
                _preisInsg = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Assigns the fields directly, bypassing the setters, so no PropertyChanged event fires
        /// while the row is built.
        /// </summary>
        public PicksItem(PicksEntity entity)
        {
            _entity = entity;
            _artikelnummer = entity.Artikelnummer;
            _bezeichnung = entity.Bezeichnung;
            _lieferantenArtNr = entity.LieferantenArtNr;
            _anzahl = entity.Anzahl;
            _kArtikel = entity.kArtikel;
            _kBestellung = entity.kBestellung;
            _preisProPick = entity.PreisProPick;
            // PreisInsg is the only nullable value copied here. When it has no value the field
            // stays 0, so a row for such an entity shows 0.
            if (entity.PreisInsg.HasValue) _preisInsg = entity.PreisInsg.Value;
        }

        #region NotifyPropertyChanged
        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the setter's property name, for example Anzahl. With no
        /// subscribers, the null-conditional call raises nothing.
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
        }
        #endregion
    }
}
