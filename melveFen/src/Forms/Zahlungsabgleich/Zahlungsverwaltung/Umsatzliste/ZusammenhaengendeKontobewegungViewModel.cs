/*
 * Turns one account movement into a read-only tree node for a list view. The constructor stores
 * the entity and parent id. Each column property then reads straight from that entity, except
 * Betrag, which is built once as an Amount from the entity's amount and currency. The column
 * attributes give each property its resource-based header, width and visibility, and
 * Abgleichszeitpunkt, Referenz, StatusText and Zusatzinformationen start hidden.
 */
using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Common.Forms.ListView.Common;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste
{
    /// <summary>
    /// Tree node for a movement related to the selected one, placed under the node given by
    /// parentNodeId. Its labels repeat the mapping in UmsatzViewModel and need to stay in step with
    /// it.
    /// </summary>
    internal sealed class ZusammenhaengendeKontobewegungViewModel : ITreeViewNode
    {
        /// <summary>
        /// Every property except Betrag reads this entity on each access, so those values follow
        /// the entity's current state, while Betrag stays as it was at construction.
        /// </summary>
        private readonly Umsatz Entity;

        public ZusammenhaengendeKontobewegungViewModel(Umsatz entity, int parentNodeId)
        {
            Entity = entity;
            ParentNodeId = parentNodeId;
            // Only the gross amount is shown, so this node does not compute an unassigned amount
            // or a row colour.
            Betrag = new Amount(Entity.Betrag, Entity.Waehrung);
        }

        /// <summary>
        /// Stored as given with no check; the node only lands under an existing parent if some
        /// other node's NodeId equals this value.
        /// </summary>
        public int ParentNodeId { get; }

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Betrag")]
        [ListViewColumn("Betrag", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public Amount Betrag { get; }

        /// <summary>
        /// The movement id doubles as the tree node id, so a movement can appear only once per
        /// tree.
        /// </summary>
        public int NodeId => Entity.Id;

        /// <summary>
        /// This node has no Buchungsdatum column, so the fallback from booking date to match time
        /// used in UmsatzViewModel does not apply here.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Abgleichszeitpunkt")]
        [ListViewColumn("Abgleichszeitpunkt", ValueType = ListViewValueType.Date, Width = 160, Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime Abgleichszeitpunkt => Entity.Abgleichszeitpunkt;

        /// <summary>
        /// The sign tests differ by type. Ausgehend with Betrag 0 shows "Eingang" because it tests
        /// &gt;= 0, while Gebuehr with Betrag 0 shows "Gebühr" because it tests &gt; 0. This column
        /// leaves Sortable at the attribute's default, unlike the same column in UmsatzViewModel.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Buchungstyp")]
        [ListViewColumn("Buchungstyp", Width = 120)]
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

        /// <summary>
        /// The property is named Umsatzstatus but its column key is "Status". Erzeugt is shown as
        /// "Abgeschlossen", and any status not listed falls through to "Unbekannt".
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Status")]
        [ListViewColumn("Status", Width = -1)]
        public string Umsatzstatus => Entity.Status switch
        {
            ZahlungsabgleichUmsatzstatus.Erzeugt => "Abgeschlossen",
            ZahlungsabgleichUmsatzstatus.InBearbeitung => "In Bearbeitung",
            ZahlungsabgleichUmsatzstatus.Abgebrochen => "Abgebrochen",
            ZahlungsabgleichUmsatzstatus.Fehlerhaft => "Fehlerhaft",
            ZahlungsabgleichUmsatzstatus.Abgelaufen => "Abgelaufen",
            _ => "Unbekannt"
        };

        /// <summary>
        /// The column key is "Name", not the property name UmsatzName.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Sender_Empfaenger")]
        [ListViewColumn("Name", Width = -1)]
        public string UmsatzName => Entity.Name;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Sender_Verwendungszweck_Referenznummer")]
        [ListViewColumn("Verwendungszweck", Width = -1)]
        public string Verwendungszweck => Entity.Verwendungszweck;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interner_Kommentar")]
        [ListViewColumn("Interner Kommentar", Width = -1)]
        public string InternerKommentar => Entity.InternerKommentar;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_TransaktionID")]
        [ListViewColumn("Transaktions-ID", Width = -1)]
        public string TransaktionId => Entity.TransaktionId;

        /// <summary>
        /// Hidden by default, together with StatusText and Zusatzinformationen below.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Referenz")]
        [ListViewColumn("Referenz", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public string Referenz => Entity.Referenz;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_StatusText")]
        [ListViewColumn("StatusText", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public string StatusText => Entity.StatusText;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Zusatzinformationen")]
        [ListViewColumn("Zusatzinformationen", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public string Zusatzinformationen => Entity.Zusatzinformationen;
    }
}
