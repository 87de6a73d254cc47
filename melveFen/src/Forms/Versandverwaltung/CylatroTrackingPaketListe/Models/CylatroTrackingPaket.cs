/*
 * Wraps one stored tracking package as a row model for a list view and declares its columns
 * through attributes: Display takes the header text from the track-and-trace resources, while
 * ListViewColumn and ListViewColumnSettings set position, width and visibility. Values are not
 * cached; each read goes to the wrapped Business object. TrackingStatus turns the stored number
 * into the list enum through TrackingStatusMapper, and NextUpdateAttempt reads TrackingStatus, so
 * both share its failure on unknown values. The delivery and billing address properties back the
 * ILieferadresse and IRechnungsadresse interfaces, and the static GetPropertyName resolves which
 * property a column binds to.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Enums;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Mapper;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models
{
    /// <summary>
    /// Fuers Listenview
    /// </summary>
    public class CylatroTrackingPaket : OverfillViewModelBase<CylatroTrackingPaketBase>, ILieferadresse, IRechnungsadresse
    {
        /// <summary>
        /// Wraps one stored tracking package for the list view; every property reads through to
        /// Business, so values change only when the wrapped object does.
        /// </summary>
        public CylatroTrackingPaket (CylatroTrackingPaketBase trackingPaket)
            : base(trackingPaket)
        {
        }

        /// <summary>
        /// The four key properties carry no Display or column attribute, unlike the columns below;
        /// they only pass on the keys held by Business.
        /// </summary>
        public int kVersand => Business.kVersand;

        public int kLieferschein => Business.kLieferschein;

        public int kBestellung => Business.kBestellung;

        public int kKunde => Business.kKunde;

        /// <summary>
        /// Column order follows DisplayIndex, not declaration order: ErstelltAm is 1, TrackingId 2,
        /// Auftragsnummer 3, Lieferscheinnummer 4, TrackingStatus 5, RegisteredAt 6,
        /// NextUpdateAttempt 7, provider 8 and Versandart 9.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_TrackingId_Display_Text))]
        [ListViewColumn("Sendungsnummer", DisplayIndex = 2, Width = 140)]
        public string TrackingId => Business.TrackingId;


        /// <summary>
        /// Unlike RegisteredAt and NextUpdateAttempt, this date is passed on as stored, without
        /// ToLocalTime.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_ErstelltAm_Display_Text))]
        [ListViewColumn("Erstellt", DisplayIndex = 1, Width = 110)]
        public DateTime? ErstelltAm => Business.ErstelltAm;

        /// <summary>
        /// The property type is the list enum from the Enums namespace, not the stored enum, and it
        /// is recomputed through the mapper on every read.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_TrackingStatus_Display_Text))]
        [ListViewColumn("Sendungsstatus", DisplayIndex = 5, Width = 100)]
        public TrackingStatus TrackingStatus
        {
            get
            {
                // A package without a stored status shows as Generated rather than failing, so
                // rows from packages never registered still render.
                if (!Business.TrackingStatus.HasValue)
                {
                    return TrackingStatus.Generated;
                }

                // The stored value is cast to the database enum and mapped by member name; a
                // stored number with no matching case makes FromDb throw
                // ArgumentOutOfRangeException and breaks the row.
                return TrackingStatusMapper.FromDb((CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking.TrackingStatus)Business.TrackingStatus.Value);
            }
        }


        /// <summary>
        /// The null-conditional keeps a missing date null; ToLocalTime treats a value of
        /// unspecified kind as UTC and leaves one already marked local unchanged.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Registriert_Display_Text))]
        [ListViewColumn("Registriert", DisplayIndex = 6, Width = 110)]
        public DateTime? RegisteredAt => Business.RegisteredAt?.ToLocalTime();

        /// <summary>
        /// Once the status maps to Delivered, no next query date is shown even if one is stored. A
        /// missing status counts as Generated here, so the stored date still appears; an unmappable
        /// status throws from this getter as well.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_NextUpdateAttempt_Display_Text))]
        [ListViewColumn("Nächste Statusabfrage", DisplayIndex = 7, Width = 121)]
        public DateTime? NextUpdateAttempt => TrackingStatus == TrackingStatus.Delivered ? null : Business.NextUpdateAttempt?.ToLocalTime();

        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Lieferscheinnummer_Display_Text))]
        [ListViewColumn("Lieferscheinnummer", DisplayIndex = 4, Width = 115)]
        public string Lieferscheinnummer => Business.Lieferscheinnummer;

        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Auftragsnummer_Display_Text))]
        [ListViewColumn("Auftragsnummer", DisplayIndex = 3, Width = 106)]
        public string Auftragsnummer => Business.Auftragsnummer;

        /// <summary>
        /// The provider is returned as the configuration contract's TrackAndTraceProvider value,
        /// with no mapping step like the one used for the status.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_ShippingServiceProviderType_Display_Text))]
        [ListViewColumn("Versanddienstleister", DisplayIndex = 8, Width = 110)]
        public TrackAndTraceProvider TrackingServiceProvider => Business.TrackingServiceProvider;

        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Versandart_Display_Text))]
        [ListViewColumn("Versandart", DisplayIndex = 9, Width = 100)]
        public string Versandart => Business.Versandart;

        /// <summary>
        /// VersandStatus is a plain stored number with no column attribute and no link to the
        /// tracking status mapping.
        /// </summary>
        public int VersandStatus => Business.VersandStatus;

        #region ListView-Felder

        /// <summary>
        /// Resolves which property a list column binds to: null for no column, otherwise
        /// PropertyName when set, else Identifier as a fallback.
        /// </summary>
        public static string GetPropertyName(IListViewColumn column)

        {
            // A missing column yields null instead of throwing, so callers must handle a null
            // property name.
            if (column == null)
            {
                return null;
            }

            // IsNullOrEmpty makes an empty PropertyName fall back as well: PropertyName "" with
            // Identifier "Firma" returns "Firma".
            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            // Identifier is returned as it is, so a column with neither value set still yields
            // null or empty.
            return column.Identifier;
        }

        /// <summary>
        /// No DisplayIndex here, so this column's position is left to the list view; it can be
        /// hidden by the user.
        /// </summary>
        [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Firma_Display_Text))]
        [ListViewColumn(nameof(CylatroTrackingPaket.Firma), Width = 100, Visibility = ListViewColumnVisibility.CanHide)]
        public string Firma => Business.Firma;

        /// <summary>
        /// The title is the only delivery address field here without a column attribute.
        /// </summary>
        public string LieferadresseTitel => Business.LieferadresseTitel;

        /// <summary>
        /// DisplayIndex 10 to 16 continue the main columns after Versandart at 9; keep indices
        /// unique when adding columns.
        /// </summary>
        [ListViewColumnSettings(DisplayIndex = 10, Width = 150, Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseFirma => Business.LieferadresseFirma;

        /// <summary>
        /// Surname sits at 11 before first name at 12, so the name columns read surname first.
        /// </summary>
        [ListViewColumnSettings(DisplayIndex = 11, Width = 123)]
        public string LieferadresseNachname => Business.LieferadresseNachname;

        [ListViewColumnSettings(DisplayIndex = 12, Width = 103)]
        public string LieferadresseVorname => Business.LieferadresseVorname;

        /// <summary>
        /// Address fields without a DisplayIndex are optional columns the user may hide.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string LieferadresseZusatz => Business.LieferadresseZusatz;

        /// <summary>
        /// Street, postcode and town follow at 13 to 15, keeping the address columns in postal
        /// order.
        /// </summary>
        [ListViewColumnSettings(DisplayIndex = 13, Width = 120)]
        public string LieferadresseStrasse => Business.LieferadresseStrasse;

        [ListViewColumnSettings(DisplayIndex = 14, Width = 80)]
        public string LieferadressePlz => Business.LieferadressePlz;

        [ListViewColumnSettings(DisplayIndex = 15, Width = 80)]
        public string LieferadresseOrt => Business.LieferadresseOrt;

        /// <summary>
        /// The state field has no index, so it can be hidden and does not take a place between town
        /// at 15 and country at 16.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string LieferadresseBundesland => Business.LieferadresseBundesland;

        [ListViewColumnSettings(DisplayIndex = 16, Width = 93)]
        public string LieferadresseLand => Business.LieferadresseLand;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string LieferadresseMail => Business.LieferadresseMail;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string LieferadresseTelefon => Business.LieferadresseTelefon;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string LieferadresseAnrede => Business.LieferadresseAnrede;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string LieferadresseAdressZusatz => Business.LieferadresseAdressZusatz;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string LieferadresseFax => Business.LieferadresseFax;

        /// <summary>
        /// All billing address fields are optional columns; only the delivery address has fixed
        /// positions.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseTitel => Business.RechnungsadresseTitel;

        /// <summary>
        /// Like every billing field, the company name is read straight from Business with no
        /// formatting; a null passes through unchanged.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseFirma => Business.RechnungsadresseFirma;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseVorname => Business.RechnungsadresseVorname;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseNachname => Business.RechnungsadresseNachname;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseZusatz => Business.RechnungsadresseZusatz;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseAdressZusatz => Business.RechnungsadresseAdressZusatz;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseStrasse => Business.RechnungsadresseStrasse;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadressePlz => Business.RechnungsadressePlz;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseOrt => Business.RechnungsadresseOrt;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseLand => Business.RechnungsadresseLand;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseMail => Business.RechnungsadresseMail;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseTelefon => Business.RechnungsadresseTelefon;

        /// <summary>
        /// No billing field sets a width or index, so their layout depends entirely on the list
        /// view's own defaults.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.CanHide)]
        public string RechnungsadresseFax => Business.RechnungsadresseFax;

        #endregion
    }
}
