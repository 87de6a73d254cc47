using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Wawi.VoucherCloud;
using CYLATRO.Wawi.VoucherCloud.Contracts.Keys;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// Baseclass for Zahlungen with the property <see cref="ZahlungenCloudBase"/>
    /// </summary>
    public abstract class ZahlungModelBase : IZahlung, IListViewCustomRendering, INotifyPropertyChanged, IListViewCustomEditing
    {
        /// <summary>
        /// Voucher redemption that belongs to this payment; null when the payment has no
        /// redemption.
        /// </summary>
        private VoucherEinloesungenEntity _voucherEinloesung;

        /// <summary>
        /// Starts as an empty instance, so callers can read GutscheinDaten without a null check
        /// until a subclass replaces it through the protected setter.
        /// </summary>
        private GutscheinDaten _gutscheinDaten = new GutscheinDaten();

        public void ClearVoucherReservierungKey()
        {
            // Clears only the reservation key and leaves the other voucher data on the same
            // GutscheinDaten instance untouched. The null-conditional makes this a no-op when no
            // voucher data is set.
            if (GutscheinDaten?.VoucherReservierungKey != null)
            {
                GutscheinDaten.VoucherReservierungKey = null;
            }
        }

        /// <summary>
        /// Builds the booking key from the redemption's UsageId; with no redemption loaded the key
        /// is still created, but with a null usage id.
        /// </summary>
        public virtual VoucherBuchungKey GetVoucherBuchungKey()
        {
            return new VoucherBuchungKey(VoucherEinloesung?.UsageId);
        }

        /// <summary>
        /// Plain pass-through to the field, so setting it raises no PropertyChanged and the list
        /// does not refresh by itself.
        /// </summary>
        public VoucherEinloesungenEntity VoucherEinloesung
        {
            get => _voucherEinloesung;
            set => _voucherEinloesung = value;
        }

        /// <summary>
        /// Method to abstract the deletion of a zahlung from the models that can use it.
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// Method to abstract the saving of a zahlung from the models that can use it.
        /// </summary>
        public abstract void Save();

        #region property mapped from ZahlungenCloudBase

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Anzahlung", Visibility = ListViewColumnVisibility.Hidden, Width = 70, DisplayIndex = 8)]
        public abstract bool IstAnzahlung { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Exportfreigabe", Visibility = ListViewColumnVisibility.Hidden, Width = 80, DisplayIndex = 7)]
        public abstract bool IstExportFreigegeben { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("SKR", Visibility = ListViewColumnVisibility.Hidden, Width = 100, DisplayIndex = 6)]
        public abstract string SKR { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        public abstract cylatroBenutzer Benutzer { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Datum", ValueType = ListViewValueType.DateTime, Width = 80, DisplayIndex = 4)]
        public abstract DateTime Datum { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Betrag", Width = 70, DisplayIndex = 3)]
        public abstract decimal Betrag { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Transaktions-ID", Width = 100, DisplayIndex = 9)]
        public abstract string TransaktionsID { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Verwendungszweck", Width = 120, DisplayIndex = 10)]
        public abstract string Verwendungszweck { get; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        public abstract int kBestellung { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Zahlungsart", Width = 100, DisplayIndex = 1)]
        public abstract ixdaZa Zahlungsart { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Name", Width = 100, DisplayIndex = 2)]
        public abstract string ZahlungsartName { get; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        [ListViewColumn("Hinweis", FillsFreeSpace = true, DisplayIndex = 11)]
        public abstract string Hinweis { get; set; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        public abstract cylatroZahlungBase.Zahlungstyp? Zahlungstyp { get; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        public abstract bool IstEinzweckgutschein { get; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        public abstract int InternerZahlungsabgleichUmsatzSchluessel { get; }

        /// <summary>
        /// propertymapping from the ZahlungCloudbase
        /// </summary>
        internal abstract int ZahlungId { get; }

        /// <summary>
        /// used for ListView
        /// </summary>
        [ListViewColumn("Benutzer", Width = 80, DisplayIndex = 5)]
        public string BenutzerName => Benutzer?.cName ?? string.Empty;

        #endregion

        /// <summary>
        /// Lets callers tell a payment that has not been saved yet from a stored one, for example
        /// before choosing between Save and Delete.
        /// </summary>
        public abstract bool IsNew { get; }

        /// <summary>
        /// Only derived models may swap the whole voucher data object; outside code can change its
        /// members, such as the reservation key, but not the reference.
        /// </summary>
        public GutscheinDaten GutscheinDaten
        {
            get => _gutscheinDaten;
            protected set => _gutscheinDaten = value;
        }

        /// <summary>
        /// Empty by default so every payment can be edited in the list; derived models override it
        /// to restrict editing per row.
        /// </summary>
        public virtual void BeforeEdit(ListViewBeforeEditArgs args)
        {
            
        }

        /// <summary>
        /// Empty by default; derived models override it to change how a row is drawn.
        /// </summary>
        public virtual void BeforeRender(ListViewRenderArgs args)
        {
            
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters can call this without
        /// passing a string.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the handler through ?. means a row with no subscribers raises nothing and
            // does not throw.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
