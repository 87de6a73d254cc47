/*
 * Adapts one backlog-reminder business entity into a row for a generic list view. Each attributed
 * property becomes a column whose header, position, width and value kind come from its
 * ListViewColumn attribute. The other properties expose the entity, its id, supplier id and
 * creation date to callers without a column attribute. Before a row is drawn, BeforeRender looks
 * up a colour for the order status and uses it as the row background.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace melveFen.Forms.Einkauf.Rückstandserinnerungen
{
    class Rückstandserinnerung : IListViewCustomRendering
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every property reads the entity's
        /// current values on each access rather than a snapshot.
        /// </summary>
        private readonly RueckstandserinnerungBase _entity;

        public Rückstandserinnerung(RueckstandserinnerungBase entity)
        {
            _entity = entity;
        }

        public RueckstandserinnerungBase Model => _entity;

        public Int32 Id => _entity.Id;

        [ListViewColumn("BestNr.", DisplayIndex = 0, Width = 75)]
        public String EigeneBestellnummer => _entity.EigeneBestellnummer;

        [ListViewColumn("Lieferant", DisplayIndex = 1, Width = 150)]
        public String BestellungLieferant => _entity.BestellungLieferant;

        [ListViewColumn("Summe Netto", DisplayIndex = 2, Width = 90, ValueType = ListViewValueType.Currency)]
        public Decimal? BetragNetto => _entity.BetragNetto;

        [ListViewColumn("Status", DisplayIndex = 3, Width = 150)]
        public galviVia.Status BestellungStatus => (galviVia.Status)_entity.BestellungStatus.GetValueOrDefault();

        [ListViewColumn("1. voraus. Lief", DisplayIndex = 4, Width = 80, ValueType = ListViewValueType.DateTime)]
        public DateTime? BestellungLieferdatumAm => _entity.BestellungLieferdatumAm;

        [ListViewColumn("Erinnerung am", DisplayIndex = 5, Width = 80, ValueType = ListViewValueType.DateTime)]
        public DateTime? ErinnerungDatumAm => _entity.ErinnerungDatumAm;

        [ListViewColumn("Druck am", DisplayIndex = 6, Width = 80, ValueType = ListViewValueType.DateTime)]
        public DateTime? BestellungGedrucktAm => _entity.BestellungGedrucktAm;

        [ListViewColumn("Mail am", DisplayIndex = 7, Width = 80, ValueType = ListViewValueType.DateTime)]
        public DateTime? BestellungGemailtAm => _entity.BestellungGemailtAm;

        [ListViewColumn("Fax am", DisplayIndex = 8, Width = 80, ValueType = ListViewValueType.DateTime)]
        public DateTime? BestellungGefaxtAm => _entity.BestellungGefaxtAm;

        [ListViewColumn("Exportiert am", DisplayIndex = 9, Width = 80, ValueType = ListViewValueType.DateTime)]
        public DateTime? BestellungExportiertAm => _entity.BestellungExportiertAm;

        [ListViewColumn("Kommentar", DisplayIndex = 10, Width = 150, FillsFreeSpace = true)]
        public String BestellungInternerKommentar => _entity.BestellungInternerKommentar;

        /// <summary>
        /// Unlike the properties above, this one has no ListViewColumn attribute.
        /// </summary>
        public Int32 BestellungLieferantId => _entity.BestellungLieferantId;

        public DateTime? BestellungErstelltAm => _entity.BestellungErstelltAm;

        public void BeforeRender(ListViewRenderArgs args)
        {
            // Only a status with a colour entry that is not Transparent changes the row; a missing
            // entry or Transparent leaves args.BackgroundColor as it was.
            if (cylatroLieferantenbestellung.StatusColorList.TryGetValue(BestellungStatus, out Color value)
             && !Color.Transparent.Equals(value))
            {
                args.BackgroundColor = value;
            }
        }
    }
}
