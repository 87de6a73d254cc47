/*
 * Wraps one SCXBestellungenBase order record so a list view can show it as a row, with almost
 * every property reading a single field of the wrapped model. The ListViewColumn, Display and
 * ListViewColumnSettings attributes give each column its header, resource name, position, width
 * and visibility. Money columns pass through cylatroEinstellungen.RoundTo05IfRequired together
 * with the rounding flag fixed in the constructor, and OffenerWert builds its text from several of
 * these rounded values. GetPropertyName maps a list column back to the name of the property behind
 * it. BeforeRender picks a background color per row and cell, and Color caches the model's
 * Farbcode after its first read.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Versandverwaltung.Models;
using prireTec.BusinessLayer.BrokerApiLogViewer;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXBestellungenListe;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.extensions;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using mellaRel;
using lanvaFen;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.Keys;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Bestellungen.Models
{
    using System;
    using System.Windows.Forms;
    using melveFen.Forms.Verkaufsverwaltung;
    using melveFen.Forms.Verkaufsverwaltung.Resources;
    using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Domain.Model.Details.Address;
    using System.Drawing;
    using CYLATRO.Mvvm;

    /// <summary>
    /// Row view model for one order. Besides the list view rendering hook, it implements the
    /// delivery address, billing address and sales document interfaces; the members marked
    /// inheritdoc satisfy those interfaces by reading the same wrapped model. Apart from the cached
    /// color, the instance changes no state of its own.
    /// </summary>
    public class SCXBestellungenViewModel :
        ViewModelBase<SCXBestellungenBase>,
        IListViewCustomRendering,
        ILieferadresse,
        IRechnungsadresse,
        IVerkaufsvorgang,
        IVerkaufsvorgangDetail
    {
        /// <summary>
        /// Typed reference to the order passed to the constructor, kept for the instance's
        /// lifetime. The getters read it on every access, so they reflect the model's current
        /// values, except Color, which caches its result.
        /// </summary>
        private readonly SCXBestellungenBase model;
        /// <summary>
        /// Passed as the second argument to every RoundTo05IfRequired call in this class. It is set
        /// once in the constructor, so all money columns of one row use the same rounding setting.
        /// </summary>
        private readonly bool rappenrundung;

        /// <summary>
        /// Stays null until Color is first read. From then on it holds that result, including
        /// Color.Empty when the model had no Farbcode.
        /// </summary>
        private Color? _color;

        /// <summary>
        /// These four identifiers are compared with IListViewColumn.Identifier in GetPropertyName.
        /// Changing one of them breaks the mapping for columns that still carry the old identifier.
        /// </summary>
        internal const string Bezahlt = "Bezahlt";
        internal const string Debitorennummer = "Debitorennummer";
        internal const string Lieferprioritaet = "Lieferprioritaet";
        internal const string VerkaufskanalColumn = "Verkaufskanal";

        /// <inheritdoc />
        public SCXBestellungenViewModel(SCXBestellungenBase auftrag, bool rappenrundung)
            : base(auftrag)
        {
            // The same object goes to the base class and into this field, so the base class and
            // the getters here see one shared model.
            this.model = auftrag;
            this.rappenrundung = rappenrundung;
        }

        /// <summary>
        /// Resolves the property name for a column. A null column returns null. The four special
        /// identifiers are checked first, in fixed order, with ordinal, case-sensitive string
        /// equality. Any other column returns its own PropertyName when that is non-empty, and null
        /// otherwise. Example: identifier "Debitorennummer" yields "KundeDebitorennummer", and
        /// "Lieferprioritaet" yields the umlaut property name "Lieferpriorität".
        /// </summary>
        public static string GetPropertyName(IListViewColumn column)
        {
            if (column == null)
            {
                return null;
            }

            // The special identifiers take precedence over column.PropertyName, so a column with
            // one of these identifiers is redirected even when it names a property of its own.
            if (column.Identifier.Equals(VerkaufskanalColumn))
            {
                return nameof(Verkaufskanal);
            }

            if (column.Identifier.Equals(Bezahlt))
            {
                // nameof on the model type gives the plain text "OffenerWert". That is also the
                // name of this view model's string property OffenerWert, while the IstBezahlt
                // column itself shows a combined text.
                return nameof(SCXBestellungenBase.OffenerWert);
            }

            if (column.Identifier.Equals(Debitorennummer))
            {
                return nameof(KundeDebitorennummer);
            }

            if (column.Identifier.Equals(Lieferprioritaet))
            {
                return nameof(Lieferpriorität);
            }

            // Fallback for all other columns: an empty string is treated the same as null and ends
            // in a null result.
            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            return null;
        }

        public int kRueckhalteGrund
        {
            get { return this.model.kRueckhalteGrund; }
        }

        public bool IstFehlerhaft
        {
            // Only a strictly positive nAuftragStatus counts as faulty; zero and negative values
            // both give false.
            get { return this.model.nAuftragStatus > 0; }
        }

        /// <summary>
        /// BeforeRender recognizes this column by the text of the same resource named in its
        /// Display attribute. Renaming that resource therefore affects both the header and the cell
        /// coloring.
        /// </summary>
        [ListViewColumn("Auftragsnummer", DisplayIndex = 2, Width = 106)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Auftragsnummer))]
        public string Auftragsnummer
        {
            get { return this.model.Auftragsnummer; }
        }

        #region Spalten

        #region ListViewSpalten aus vwauftragsliste_orig

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundennummer))]
        [ListViewColumn("Kundennummer", DisplayIndex = 3, Width = 93)]
        public string KundeNr
        {
            get { return this.model.KundeNr; }
        }

        [ListViewColumn("Bezahlt", DisplayIndex = 9, Width = 81)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_IstBezahlt))]
        public string IstBezahlt
        {
            // Joins the display text of the ZahlungStatus enum with the model's OffenerWert in
            // parentheses. That amount is the raw, unrounded model value, not the rounded text of
            // the OffenerWert property, and it is formatted with the current culture's default
            // decimal format.
            get { return $@"{EnumHelper.GetEnumDisplayValue(this.model.ZahlungStatus)} ({this.model.OffenerWert})"; }
        }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Vorgangsfarbe))]
        [ListViewColumn("Farbe", Visibility = ListViewColumnVisibility.Optional)]
        public string Farbcode { get { return ""; } }

        [ListViewColumn("Anmerkung", DisplayIndex = 23, Width = 300)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Anmerkung))]
        public string Anmerkung
        {
            get { return this.model.Anmerkung; }
        }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundenkommentar))]
        [ListViewColumn("Sonstiges", Visibility = ListViewColumnVisibility.Optional)]
        public string Sonstiges { get { return this.model.Sonstiges; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_ZahlungszielTage))]
        [ListViewColumn("Zahlungsziel (Tage)", Visibility = ListViewColumnVisibility.Optional)]
        public short? ZahlungszielTage { get { return this.model.ZahlungszielTage; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Versanddatum))]
        [ListViewColumn("Versendet am", DisplayIndex = 11, Width = 106)]
        public DateTime? Versanddatum { get { return this.model.Versanddatum; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_VoraussichtlichesLieferdatum))]
        [ListViewColumn("Vorauss. Lieferdatum", Visibility = ListViewColumnVisibility.Optional, ValueType = ListViewValueType.Date)]
        public DateTime? VoraussichtlichesLieferdatum { get { return this.model.VoraussichtlichesLieferdatum; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneInetBestellungId))]
        [ListViewColumn("Int. Nr. InetBestellung", Visibility = ListViewColumnVisibility.Optional)]
        public int InetBestellungId { get { return this.model.InetBestellungId.GetValueOrDefault(); } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Zurueckgehalten))]
        [ListViewColumn("Zurückgehalten", Visibility = ListViewColumnVisibility.Optional)]
        public string RueckhalteGrund { get { return this.model.RueckhalteGrund; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Waehrung))]
        [ListViewColumn("Währung", DisplayIndex = 8, Width = 56)]
        public string Waehrung { get { return this.model.Waehrung; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Waehrungsfaktor))]
        [ListViewColumn("Währungsfaktor", Visibility = ListViewColumnVisibility.Optional)]
        public decimal Waehrungsfaktor { get { return this.model.Waehrungsfaktor; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_GedrucktAm))]
        [ListViewColumn("Gedruckt am", Visibility = ListViewColumnVisibility.Optional, ValueType = ListViewValueType.DateTime)]
        public DateTime? Druckdatum { get { return this.model.Druckdatum; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_EMailAm))]
        [ListViewColumn("E-Mail am", Visibility = ListViewColumnVisibility.Optional, ValueType = ListViewValueType.DateTime)]
        public DateTime? Maildatum { get { return this.model.Maildatum; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Zahlungsmaildatum))]
        [ListViewColumn("Zahlungsmaildatum", Visibility = ListViewColumnVisibility.Optional, ValueType = ListViewValueType.DateTime)]
        public DateTime? Zahlungsmaildatum { get { return this.model.Zahlungsmaildatum; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_ExterneAuftragsnummer))]
        [ListViewColumn("Ext. Auftr. Nr.", DisplayIndex = 5, Width = 98)]
        public string ExterneAuftragsnummer { get { return this.model.ExterneAuftragsnummer; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Status))]
        [ListViewColumn("Status", Visibility = ListViewColumnVisibility.Optional)]
        public string Statustext { get { return this.model.Statustext; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_EbayBenutzer))]
        [ListViewColumn("ebay-Benutzer", Visibility = ListViewColumnVisibility.Optional)]
        public string eBayBenutzername { get { return this.model.eBayBenutzername; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_BezahltAm))]
        [ListViewColumn("Bezahlt am", Visibility = ListViewColumnVisibility.Optional, ValueType = ListViewValueType.DateTime)]
        public DateTime? Bezahldatum { get { return this.model.Bezahldatum; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Zusatzgewicht))]
        [ListViewColumn("Zusatzgewicht", Visibility = ListViewColumnVisibility.Optional, ValueType = ListViewValueType.Number)]
        public decimal Zusatzgewicht { get { return this.model.Zusatzgewicht; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_AuftragswertNetto))]
        [ListViewColumn("Auftragswert Netto", DisplayIndex = 6, Width = 100)]
        public decimal AuftragswertNetto { get { return cylatroEinstellungen.RoundTo05IfRequired(this.model.AuftragswertNetto, this.rappenrundung); } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_AuftragswertBrutto))]
        [ListViewColumn(
            header: "Auftragswert Brutto",
            DisplayIndex = 7,
            Width = 102)]
        public decimal AuftragswertBrutto { get { return cylatroEinstellungen.RoundTo05IfRequired(this.model.AuftragswertBrutto, this.rappenrundung); } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_OffenerWert))]
        [ListViewColumn("Offener Wert", Visibility = ListViewColumnVisibility.Optional, TextAlign = HorizontalAlignment.Right)]
        public string OffenerWert
        {
            // Shows "Bezahlt" instead of a number when the rounded open amount is zero or
            // negative, a credit note value exists, and the amount already paid does not exceed
            // gross minus credit. Every other case prints the rounded open amount with two
            // decimals.
            get
            {
                // All values used below are rounded with the same flag, so the comparison runs
                // entirely on rounded figures.
                var offenerWert = cylatroEinstellungen.RoundTo05IfRequired(this.model.OffenerWert, this.rappenrundung);

                // Both conditions are needed. A positive open amount, or no credit at all, goes
                // straight to the numeric output.
                if (offenerWert <= decimal.Zero && this.GutgeschriebenerWert > decimal.Zero)
                {
                    var bereitsgezahltWert = this.BereitsgezahltWert;
                    // Example: gross 100, credit 20, paid 80, open 0 gives 80 <= 80, so the text
                    // is "Bezahlt". Paid 90 fails the test and shows 0 formatted with two
                    // decimals. If the paid value is null, the lifted comparison is false and the
                    // number is shown.
                    if (bereitsgezahltWert <= this.AuftragswertBrutto - this.GutgeschriebenerWert)
                    {
                        return "Bezahlt";
                    }
                }

                // "F2" formats with exactly two decimals using the current culture's separator.
                // For example, an open amount of 12.3 is shown as 12.30, or 12,30 under a German
                // culture.
                return offenerWert.ToString("F2");
            }
        }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_WertRechnungskorrektur))]
        [ListViewColumn("Wert Rechnungskorrektur", Visibility = ListViewColumnVisibility.Optional)]
        public decimal GutgeschriebenerWert
        {
            // Rounded credit note value. OffenerWert reads it twice, once in its condition and
            // once in the subtraction.
            get { return cylatroEinstellungen.RoundTo05IfRequired(this.model.GutgeschriebenerWert, this.rappenrundung); }
        }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Bezahlt))]
        [ListViewColumn("Bezahlt", Visibility = ListViewColumnVisibility.Optional)]
        public decimal? BereitsgezahltWert
        {
            // Nullable result. A null here makes the comparison in OffenerWert false, so that
            // column falls back to the numeric text.
            get { return cylatroEinstellungen.RoundTo05IfRequired(this.model.BereitsgezahltWert, this.rappenrundung); }
        }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_AuftragswertVersandland))]
        [ListViewColumn("Auftragswert Versandland", Visibility = ListViewColumnVisibility.Optional)]
        public decimal AuftragswertVersandland { get { return this.model.AuftragswertVersandland; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Lieferstatus))]
        [ListViewColumn("Lieferstatus", DisplayIndex = 14, Width = 121)]
        public string Lieferstatus { get { return EnumHelper.GetEnumDescription(this.model.Lieferstatus); } }

        public AuftragBase.AuftragLieferStatus LieferstatusEnumValue { get { return this.model.Lieferstatus; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_IGL))]
        [ListViewColumn("IGL", Visibility = ListViewColumnVisibility.Optional, Width = 75)]
        public bool InnergemeinschaftlicheLieferung { get { return this.model.InnergemeinschaftlicheLieferung; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_UstFrei))]
        [ListViewColumn("Ust. frei", Visibility = ListViewColumnVisibility.Optional, Width = 75)]
        public bool Umsatzsteuerfrei { get { return this.model.Umsatzsteuerfrei; } }

        #endregion

        #region additional ListViewSpalten from vwAuftrege

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Debitorennummer))]
        [ListViewColumn("Debitorennummer", Visibility = ListViewColumnVisibility.Optional)]
        public int KundeDebitorennummer { get { return this.model.KundeDebitorennummer; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundengruppe))]
        [ListViewColumn("Kundengruppe", Visibility = ListViewColumnVisibility.Optional)]
        public string Kundengruppe { get { return this.model.Kundengruppe; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Versandart))]
        [ListViewColumn("Versandart", DisplayIndex = 12, Width = 117)]
        public string Versandartname { get { return this.model.Versandartname; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Zahlungsart))]
        [ListViewColumn("Zahlungsart", DisplayIndex = 10, Width = 78)]
        public string Zahlungsartname { get { return this.model.Zahlungsartname; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Shop))]
        [ListViewColumn("Shop", Visibility = ListViewColumnVisibility.Optional)]
        public string Shopname { get { return this.model.Shopname; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Firma))]
        [ListViewColumn("Firma", Visibility = ListViewColumnVisibility.Optional)]
        public string Firmenname { get { return this.model.Firmenname; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Bearbeiter))]
        [ListViewColumn("Bearbeiter", DisplayIndex = 22, Width = 81)]
        public string Benutzername { get { return this.model.Benutzername; } }

        #endregion

        #region spalten die von marktplatzverwaltungfürweitereverkaufskanalle_orig erben

        /// <summary>
        /// DisplayIndex 1 with a descending SortOrder declares the creation date as the first
        /// column, sorted from newest to oldest.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Erstellungsdatum))]
        [ListViewColumn(
            header: "Erstellt am",
            DisplayIndex = 1,
            Width = 110,
            SortOrder = SortOrder.Descending)]
        public DateTime? Erstellt { get { return this.model.Erstellt; } }


        /// <summary>
        /// Converts the model's nullable Farbcode into a Color once and caches it in _color. Later
        /// changes to the model's Farbcode are not picked up by this instance.
        /// </summary>
        public Color Color
        {
            get
            {
                if (_color == null)
                {
                    // Color.FromArgb(int) reads the value as a packed 32-bit ARGB color. A missing
                    // Farbcode becomes Color.Empty, which is cached like any other result.
                    _color = this.model.Farbcode != null ? Color.FromArgb(this.model.Farbcode.Value) : Color.Empty;
                }

                return _color.Value;
            }
        }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Plattform))]
        [ListViewColumn(
            header: "Plattform",
            DisplayIndex = 4,
            Width = 75)]
        public string Plattform { get { return cylatroPlattform.GetDisplayName(this.model.Plattform); } }

        public int nPlattform { get { return this.model.Plattform; } }

        #region spalten die von marktplatzverwaltungfürweitereverkaufskanalle_orig noch nicht erben
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneKundeId))]
        [ListViewColumn("Int. Nr Kunde.", Visibility = ListViewColumnVisibility.Optional)]
        public int KundeId { get { return this.model.KundeId; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneID))]
        [ListViewColumn("Int. Nr.", Visibility = ListViewColumnVisibility.Optional)]
        public int Id { get { return (int)this.model.Id; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_WmsGesperrt))]
        [ListViewColumn("WMS gesperrt", Visibility = ListViewColumnVisibility.Optional)]
        public bool WMSGesperrt { get { return this.model.WMSGesperrt; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_WmsTeillieferung))]
        [ListViewColumn("WMS-Teillieferung", Visibility = ListViewColumnVisibility.Optional)]
        public bool WMSTeillieferung { get { return this.model.WMSTeillieferung; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_WmsVorkommissionieren))]
        [ListViewColumn("WMS-Vorkommissionieren", Visibility = ListViewColumnVisibility.Optional)]
        public bool WMSVorkommissionieren { get { return this.model.WMSVorkommissionieren; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Auftragsprioritaet))]
        [ListViewColumn("Lieferprioritaet", DisplayIndex = 13, Width = 85)]
        public int Lieferpriorität { get { return this.model.Lieferprioritaet; } }

        /// <summary>
        /// Any nonzero nKomplettgeliefert counts as fully delivered, including negative values.
        /// </summary>
        public bool IstKomplettAusgeliefert { get { return this.model.nKomplettgeliefert != 0; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_VersandlandISO))]
        [ListViewColumn("Versandland ISO", Visibility = ListViewColumnVisibility.Optional)]
        public string VersandlandISO { get { return this.model.VersandlandISO; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_VersandlandWaehrung))]
        [ListViewColumn("Versandland Währung", Visibility = ListViewColumnVisibility.Optional)]
        public string VersandlandWaehrung { get { return this.model.VersandlandWaehrung; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_VersandlandWaehrungsfaktor))]
        [ListViewColumn("Versandland Währungsfaktor", Visibility = ListViewColumnVisibility.Optional)]
        public decimal VersandlandWaehrungFaktor { get { return this.model.VersandlandWaehrungFaktor; } }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Verkaufskanal))]
        [ListViewColumn("Verkaufskanal", Visibility = ListViewColumnVisibility.Optional)]
        public string Verkaufskanal { get { return this.model.Verkaufskanal; } }

        /// <inheritdoc />
        public bool IstExterneRechnung { get { return this.model.IstExterneRechnung; } }

        /// <inheritdoc />
        public bool IstReadOnly { get { return this.model.IstReadOnly; } }

        /// <inheritdoc />
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Rechnung))]
        [ListViewColumn("Rechnung", Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungStatusText { get { return this.model.RechnungStatusText; } }

        /// <inheritdoc />
        public RechnungStatus RechnungStatus { get { return this.model.RechnungStatus; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Required, Width = 150, DisplayIndex = 15)]
        public string LieferadresseFirma { get { return this.model.LieferadresseFirma; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Width = 104, DisplayIndex = 17)]
        public string LieferadresseVorname { get { return this.model.LieferadresseVorname; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Width = 120, DisplayIndex = 16)]
        public string LieferadresseNachname { get { return this.model.LieferadresseNachname; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Width = 120, DisplayIndex = 18)]
        public string LieferadresseStrasse { get { return this.model.LieferadresseStrasse; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string LieferadresseZusatz { get { return this.model.LieferadresseZusatz; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string LieferadresseAdressZusatz { get { return this.model.LieferadresseAdressZusatz; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Width = 80, DisplayIndex = 19)]
        public string LieferadressePlz { get { return this.model.LieferadressePlz; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Width = 80, DisplayIndex = 20)]
        public string LieferadresseOrt { get { return this.model.LieferadresseOrt; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string LieferadresseBundesland { get { return this.model.LieferadresseBundesland; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Width = 93, DisplayIndex = 21)]
        public string LieferadresseLand { get { return this.model.LieferadresseLand; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string LieferadresseTelefon { get { return this.model.LieferadresseTelefon; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string LieferadresseFax { get { return this.model.LieferadresseFax; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string LieferadresseMail { get { return this.model.LieferadresseMail; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseFirma { get { return this.model.RechnungsadresseFirma; } }

        /// <inheritdoc />
        public string LieferadresseZusatzinformationen { get { return this.model.LieferadresseZusatzinformationen; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseVorname { get { return this.model.RechnungsadresseVorname; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseNachname { get { return this.model.RechnungsadresseNachname; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseStrasse { get { return this.model.RechnungsadresseStrasse; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseZusatz { get { return this.model.RechnungsadresseZusatz; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseAdressZusatz { get { return this.model.RechnungsadresseAdressZusatz; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadressePlz { get { return this.model.RechnungsadressePlz; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseOrt { get { return this.model.RechnungsadresseOrt; } }

        /// <inheritdoc />
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_RechnungsadresseBundesland))]
        [ListViewColumn("Rechnung Bundesland", Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseBundesland { get { return this.model.RechnungsadresseBundesland; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseLand { get { return this.model.RechnungsadresseLand; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseTelefon { get { return this.model.RechnungsadresseTelefon; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseMail { get { return this.model.RechnungsadresseMail; } }

        /// <inheritdoc />
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Optional)]
        public string RechnungsadresseFax { get { return this.model.RechnungsadresseFax; } }

        /// <inheritdoc />
        public int kAuftrag
        {
            get
            {
                // Same number as Id and as the key inside AuftragKey.
                return this.Id;
            }
        }

        /// <inheritdoc />
        public VerkaufAuftragKey AuftragKey
        {
            get
            {
                // Creates a new key object on every read, wrapping the same Id value.
                return new VerkaufAuftragKey(this.Id);
            }
        }

        /// <inheritdoc />
        public int kKunde
        {
            get
            {
                // Same value as the KundeId column, supplied here for the sales document
                // interface.
                return this.KundeId;
            }
        }

        /// <inheritdoc />
        public int kFirma
        {
            get
            {
                // Read straight from the model. Unlike most values here, it has no list column of
                // its own.
                return model.kFirma;
            }
        }
        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Sets the background through a chain of independent checks. Each check that matches
        /// overwrites the color set by earlier ones, so the last match wins, and the order of the
        /// checks is the priority. If none match, args.BackgroundColor stays as it was passed in.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
            if (this.InetBestellungId > 0)
            {
                // Lowest priority: rows with an internet order id above 0 are colored, unless a
                // later check overrides them.
                args.BackgroundColor = Color.FromArgb(255, 255, 128);
            }

            // Platform values of 140 and above get their own shade. An eBay or Amazon check
            // further down still replaces it when it also matches.
            if (this.model.Plattform >= 140)
            {
                args.BackgroundColor = Color.FromArgb(224, 224, 255);
            }

            // The eBay and Amazon tests come from cylatroPlattform. If a platform value satisfied
            // both, the Amazon color would win because its check runs later.
            if (cylatroPlattform.IstEbayPlattform(this.model.Plattform))
            {
                args.BackgroundColor = Color.FromArgb(192, 255, 192);
            }

            if (cylatroPlattform.IstAmazonPlattform(this.model.Plattform))
            {
                args.BackgroundColor = Color.FromArgb(224, 255, 224);
            }

            // Platform value 6 gets defines.CYLATRO_FULFILLMENT_COLOR, which overrides all the
            // platform shades above.
            if (this.model.Plattform == 6)
            {
                args.BackgroundColor = defines.CYLATRO_FULFILLMENT_COLOR;
            }

            // A cancelled order gets light red over any platform color. Only the two
            // column-specific checks below can replace it.
            if (this.model.IstStorniert)
            {
                args.BackgroundColor = Color.FromArgb(255, 170, 170);
            }

            // Compared with the resource text of the Auftragsnummer column, so only that cell
            // takes the order's own color. The rest of the row keeps the result of the checks
            // above.
            if (args.ColumnName == VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Auftragsnummer)
            {
                if (this.model.Farbcode.HasValue)
                {
                    // Guarded by HasValue, so the cached Color.Empty for a missing Farbcode is
                    // never painted.
                    args.BackgroundColor = this.Color;
                }
            }

            // Same rule for the color column. Its text is always empty, so in this column the
            // background is the only thing that shows the order's color.
            if (args.ColumnName == VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Vorgangsfarbe)
            {
                if (this.model.Farbcode.HasValue)
                {
                    args.BackgroundColor = this.Color;
                }
            }
        }
    }
}
