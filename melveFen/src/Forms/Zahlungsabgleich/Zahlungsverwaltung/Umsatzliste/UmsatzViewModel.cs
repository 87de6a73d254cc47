/*
 * Wraps one payment account movement as a row of the movement list. The constructor computes the
 * full amount and the unassigned amount once. Every other column reads through to the entity each
 * time it is read. The display and list-column attributes on each property set the column label,
 * width, alignment, sorting and visibility. Several columns turn enum codes into German display
 * text. Before a row is drawn, the list calls BeforeRender. It classifies how much of the amount
 * has been assigned and colours the row background to match.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using SortOrder = System.Windows.Forms.SortOrder;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste
{
    /// <summary>
    /// Represents a Payment account movement.
    /// In German is usually called a Umsatz (Revenue/Sales).
    /// </summary>
    public sealed class UmsatzViewModel : ViewModelBase<Umsatz>, INotifyPropertyChanged, IListViewCustomRendering
    {
        /// <summary>
        /// Assignment state of the movement's amount, used only to choose the row colour in
        /// BeforeRender.
        /// </summary>
        private enum ZuweisungStatusEnum
        {
            /// <summary>
            /// Update does not affect any sorting or visibility
            /// </summary>
            Ohne,
            /// <summary>
            /// The amount was not assigned at all
            /// </summary>
            Keine,
            /// <summary>
            /// The amount is only partially assigned
            /// </summary>
            NichtVollstaendig,
            /// <summary>
            /// The amount was assigned sufficiently
            /// </summary>
            Vollstaendig,
            /// <summary>
            /// The amount may have been assigned completely/incompletely, but the amount assigned is higher than the amount for the payment activity
            /// </summary>
            NichtAusreichend,
        }

        /// <summary>
        /// Betrag and BetragNichtZugewiesen are computed here, so later changes to the entity's
        /// amount or assignments do not show until a new view model is built.
        /// </summary>
        public UmsatzViewModel(Umsatz entity) : base(entity)
        {
            Entity = entity;
            Betrag = new Amount(entity.Betrag, entity.Waehrung);
            // Uses the rounded remainder from BetragNichtZugewiesenDecimal in the entity's
            // currency; for example, 100.00 with 40.00 assigned gives 60.00.
            BetragNichtZugewiesen = new Amount(BetragNichtZugewiesenDecimal, entity.Waehrung);

        }

        public Umsatz Entity { get; }

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Betrag")]
        [ListViewColumn("Betrag", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public Amount Betrag { get; }

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Betrag_Nicht_Zugewiesen")]
        [ListViewColumn("Betrag (nicht zugewiesen)", Width = 80, TextAlign = HorizontalAlignment.Right, Sortable = false)]
        public Amount BetragNichtZugewiesen { get; }


        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interne_Nummer_kZahlungsabgleichUmsatz")]
        [ListViewColumn("Interne Nummer", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        [Browsable(false)]

        public int Id => Entity.Id;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Buchungsdatum")]
        [ListViewColumn("Buchungsdatum", ValueType = ListViewValueType.Date, Width = 120, SortOrder = SortOrder.Descending)]
        public DateTime Buchungsdatum => Entity.Buchungsdatum == DateTime.MinValue ? Entity.Abgleichszeitpunkt : Entity.Buchungsdatum;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Abgleichszeitpunkt")]
        [ListViewColumn("Abgleichszeitpunkt", ValueType = ListViewValueType.Date, Width = 160, Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime Abgleichszeitpunkt => Entity.Abgleichszeitpunkt;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Konto")]
        [ListViewColumn("Konto", TextAlign = HorizontalAlignment.Left, Width = 80)]
        public string ZahlungsabgleichKontoName => Entity.ZahlungsabgleichKontoName;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Buchungstyp")]
        [ListViewColumn("Buchungstyp", Width = 120, Sortable = false)]
        public string Buchungstyp => Entity.Buchungstyp switch
        {
            ZahlungsabgleichUmsatzBuchungstyp.Ausgehend => Entity.Betrag >= 0 ? "Eingang" : "Ausgang",
            ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz => Entity.Betrag >= 0 ? "Eingang (Vorgemerkt)" : "Ausgang (Vorgemerkt)",
            ZahlungsabgleichUmsatzBuchungstyp.Lastschrift => "Lastschrift",
            ZahlungsabgleichUmsatzBuchungstyp.AusgehendNachname => "Ausgang",
            ZahlungsabgleichUmsatzBuchungstyp.Erstattung => "Erstattung",
            ZahlungsabgleichUmsatzBuchungstyp.RueckbuchungAusgehend => "Rückbuchung",
            ZahlungsabgleichUmsatzBuchungstyp.Gebuehr => Entity.Betrag > 0 ? "Gebührenerstattung" : "Gebühr",
            _ => "Unbekannt"
        };

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Status")]
        [ListViewColumn("Status", Width = -1)]
        public string Status => Entity.Status switch
        {
            ZahlungsabgleichUmsatzstatus.Erzeugt => "Abgeschlossen",
            ZahlungsabgleichUmsatzstatus.InBearbeitung => "In Bearbeitung",
            ZahlungsabgleichUmsatzstatus.Abgebrochen => "Abgebrochen",
            ZahlungsabgleichUmsatzstatus.Fehlerhaft => "Fehlerhaft",
            ZahlungsabgleichUmsatzstatus.Abgelaufen => "Abgelaufen",
            _ => "Unbekannt"
        };

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Sender_Empfaenger")]
        [ListViewColumn("Name", Width = -1)]
        public string Name => Entity.Name;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Sender_Verwendungszweck_Referenznummer")]
        [ListViewColumn("Verwendungszweck", Width = -1)]

        public string Verwendungszweck => Entity.Verwendungszweck;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interner_Kommentar")]
        [ListViewColumn("Interner Kommentar", Width = -1)]

        public string InternerKommentar => Entity.InternerKommentar;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Sichtbar")]
        [ListViewColumn("Sichtbar", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public bool Sichtbar => Entity.Sichtbar;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_TransaktionID")]
        [ListViewColumn("Transaktions-ID", Width = -1)]
        public string TransaktionId => Entity.TransaktionId;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_ReferenzTransaktionID")]
        [ListViewColumn("Bezugs-Transaktions-ID", Width = -1)]
        public string ReferenzTransaktionId => Entity.ReferenzTransaktionId;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Referenz")]
        [ListViewColumn("Referenz", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public string Referenz => Entity.Referenz;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_StatusText")]
        [ListViewColumn("StatusText", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public string StatusText => Entity.StatusText;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Zusatzinformationen")]
        [ListViewColumn("Zusatzinformationen", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public string Zusatzinformationen => Entity.Zusatzinformationen;
        /// <summary>
        /// The assigned sum is rounded to two decimals with midpoints away from zero before it is
        /// subtracted. For example, Betrag 100.00 and a sum of 33.335 give 100.00 − 33.34 = 66.66.
        /// If more is assigned than the amount, the result has the opposite sign: 100.00 − 120.00 =
        /// −20.00.
        /// </summary>
        private decimal BetragNichtZugewiesenDecimal => Entity.Betrag - Math.Round(Entity.SummeZahlungszuweisungen, 2, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Checks are made in order. Nothing is assigned when the unassigned amount equals the full
        /// amount, as judged by Amount's == operator. Any non-zero remainder, positive or negative,
        /// means partly assigned. A zero remainder means fully assigned. Example: Betrag −50.00
        /// with −20.00 assigned leaves −30.00, which is partly assigned.
        /// </summary>
        private ZuweisungStatusEnum ZuweisungStatus()
        {
            if (BetragNichtZugewiesen == Betrag)
            {
                return ZuweisungStatusEnum.Keine;
            }
            if (BetragNichtZugewiesenDecimal != 0)
            {
                return ZuweisungStatusEnum.NichtVollstaendig;
            }
            return ZuweisungStatusEnum.Vollstaendig;
        }


        /// <summary>
        /// Sets a light red background for unassigned or insufficient rows, light yellow for partly
        /// assigned and light green for fully assigned. Any other state returns and leaves the
        /// render arguments as they were.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
            switch (ZuweisungStatus())
            {
                case ZuweisungStatusEnum.Keine:
                case ZuweisungStatusEnum.NichtAusreichend:
                    args.BackgroundColor = Color.FromArgb(242, 222, 223);
                    break;
                case ZuweisungStatusEnum.NichtVollstaendig:
                    args.BackgroundColor = Color.FromArgb(254, 247, 228);
                    break;
                case ZuweisungStatusEnum.Vollstaendig:
                    args.BackgroundColor = Color.FromArgb(222, 240, 216);
                    break;
                default:
                    return;
            }
        }
    }
}
