/*
 * Wraps one reconciliation transaction as a row of the preview list. Each property reads from the
 * entity on demand, and its ListViewColumn attribute sets the column header, auto width, value
 * type and visibility. Some columns are derived rather than passed through: the booking date falls
 * back to another date, the direction is shown as text, and the amount is rounded.
 */
using System;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Xml.UmsatzimportVorschau
{
    internal sealed class UmsatzvorschauViewModel
    {
        public IZahlungsabgleichUmsatz Entity { get; }

        public UmsatzvorschauViewModel(IZahlungsabgleichUmsatz entity)
        {
            Entity = entity;
        }

        [ListViewColumn("Abgleichszeitpunkt", Width = -1, ValueType = ListViewValueType.DateTime)]
        public DateTime Abgleichszeitpunkt => Entity.Abgleichszeitpunkt;

        /// <summary>
        /// A booking date of DateTime.MinValue is treated as missing and replaced by
        /// Abgleichszeitpunkt.
        /// </summary>
        [ListViewColumn("Buchungsdatum", Width = -1, ValueType = ListViewValueType.Date)]
        public DateTime Buchungsdatum =>
            Entity.Buchungsdatum == DateTime.MinValue ? Entity.Abgleichszeitpunkt : Entity.Buchungsdatum;

        /// <summary>
        /// An amount of zero or more, including exactly 0, is shown as incoming and a negative
        /// amount as outgoing, and the pending suffix is added when IstVorgemerkt is true.
        /// </summary>
        [ListViewColumn("Richtung", Width = -1)]
        public string SollHaben =>
            Entity.Betrag >= 0m
                ? $"{ZahlungResources.UmsatzvorschauViewModel_SollHaben_Eingang}{(IstVorgemerkt ? ZahlungResources.UmsatzvorschauViewModel_SollHaben___vorgemerkt : string.Empty)}"
                : $"{ZahlungResources.UmsatzvorschauViewModel_SollHaben_Ausgang}{(IstVorgemerkt ? ZahlungResources.UmsatzvorschauViewModel_SollHaben___vorgemerkt : string.Empty)}";

        /// <summary>
        /// Rounds to two decimals with midpoints away from zero, for example 12.345 becomes 12.35
        /// and -12.345 becomes -12.35.
        /// </summary>
        [ListViewColumn("Betrag", Width = -1, TextAlign = HorizontalAlignment.Right)]
        public decimal Betrag => Math.Round(Entity.Betrag, 2, MidpointRounding.AwayFromZero);

        [ListViewColumn("Währung", Width = -1)]
        public string BetragWaehrung => Entity.Waehrung;

        [ListViewColumn("Sender/Empfänger der Zahlung", Width = -1)]
        public string UmsatzName => Entity.Name;

        [ListViewColumn("Verwendungszweck/Referenznummer", Width = -1)]
        public string Verwendungszweck => Entity.Verwendungszweck;

        [ListViewColumn("Konto", Width = -1)]
        public string Konto => Entity.Konto;

        [ListViewColumn("Kontozusatz", Width = -1)]
        public string Kontozusatz => Entity.Kontozusatz;

        [ListViewColumn("Interner Kommentar", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public string InternerKommentar => Entity.InternerKommentar;

        [ListViewColumn("Sichtbar", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
        public bool Sichtbar => Entity.Sichtbar;

        [ListViewColumn("Transaktions-ID", Width = -1)]
        public string TranskationsId => Entity.TransaktionId;

        /// <summary>
        /// True only for the Buchungstyp Nicht_verbucht, and it also controls the pending suffix in
        /// the Richtung column.
        /// </summary>
        [ListViewColumn("Vorgemerkt", Width = -1)]
        public bool IstVorgemerkt => Entity.Buchungstyp == ZahlungsabgleichUmsatzBuchungstyp.Nicht_verbucht;
    }
}
