/*
 * Wraps one delivery note and the controllers for its positions. Positions are built either from a
 * stored note's old positions or, for a new note, from its order's positions. The constructor that
 * takes a priority and warehouse type first reserves the order through a stored procedure and then
 * builds the positions. deliver() gives the note an unused number, saves it to get its key, and
 * hands that key to each position before delivering it. The order and the position list are
 * created on first access and then cached.
 */
namespace melveFen.ControllerClasses.DbObjectController
{
    using talteNor;
    using prireTec;
    using prireTec.Collections;
    using prireTec.classes.solsaTec;
    using lanvaFen;
    using System;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Forms;

    public class LieferscheinCtrl : cylatroObjectTable
    {
        /// <summary>
        /// Created on first read of Positionen, so code should go through that property.
        /// </summary>
        private brireRix<LieferscheinPosCtrl> positionen;
        /// <summary>
        /// Cached order. When it is unset, Auftrag loads it by the note's kBestellung.
        /// </summary>
        private cylatroBestellung auftrag;
        private readonly cylatroLieferschein lieferschein;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LieferscheinCtrl()
        {
            lieferschein = new cylatroLieferschein();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LieferscheinCtrl(cylatroLieferschein oLieferschein)
        {
            lieferschein = oLieferschein;
            // A stored note takes its positions from its existing positions, not from the order.
            foreach (cylatroLieferscheinpos oLieferscheinPosAlt in lieferschein.PositionenAlt)
                Positionen.Add(new LieferscheinPosCtrl(oLieferscheinPosAlt));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LieferscheinCtrl(cylatroBestellung oAuftrag, DeliveryPrioType ePrioType, DeliveryWarehouseType eWarehouseType, int kWarenlager = 0) : this()
        {
            lieferschein.Auftrag = oAuftrag;
            lieferschein.kBestellung = (int)oAuftrag.kBestellung;
            // The reservation runs before refreshPositions, so positions are built only after the
            // stored procedure has run for this order.
            StoredProcedures.spDeliveryProcess_BestellungReservieren(oAuftrag.kBestellung, (byte)ePrioType, (byte)eWarehouseType, kWarenlager, DB.kAngemeldeterBenutzer);
            refreshPositions();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LieferscheinCtrl(cylatroBestellung oAuftrag) : this()
        {
            lieferschein.Auftrag = oAuftrag;
            lieferschein.kBestellung = (int)oAuftrag.kBestellung;
        }

        /// <summary>
        /// Prints the delivery note as RechnungCtrl prints an invoice: without a given template, the best delivery note template
        /// for the order's company, language and customer group is taken; when none is found, nothing is printed and it returns false.
        /// </summary>
        public bool print(int nCopies, string cPrinterName, cylatroDruckvorlage oDruckvorlage, bool bShowErrors)
        {
            // The template search runs only when the caller passes null, and it reads the order's
            // customer group.
            oDruckvorlage ??= jalteVan.getBestPrinterTemplate(cylatroDruckvorlage.VorlagenTypen.Lieferschein, cylatroDruckvorlage.Ausgabemedien.Drucker,
                Auftrag.kFirma, Auftrag.kSprache, Auftrag.Kunde.kKundenGruppe);
            return oDruckvorlage != null && jalteVan.print(lieferschein, oDruckvorlage.LLVorlage, nCopies, bShowErrors, cPrinterName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deliver()
        {
            // Nothing is numbered or saved when no position has a quantity to deliver or the order
            // has nothing open.
            if (AuslieferungsGesamtMenge > 0.0M && OffeneAuftragsMenge > 0.0M)
            {
                int i = 1;
                // Looks for the first free suffix, starting at the note count plus one. For
                // example, order A100 with two notes, one named A100-3, tries A100-3, finds it
                // taken, and settles on A100-4.
                while (auftrag.Lieferscheine.Where(oLieferscheinFilter => oLieferscheinFilter.cLieferscheinNr == $"{auftrag.cBestellNr}-{auftrag.Lieferscheine.Count + i}".ToString()).Count() > 0)
                    i++;
                lieferschein.cLieferscheinNr = $"{auftrag.cBestellNr}-{(auftrag.Lieferscheine.Count + i)}".ToString();
                lieferschein.dErstellt = System.DateTime.Now;
                // Saving must come before the loop, because each position takes kLieferschein from
                // the saved note.
                lieferschein.saveInDB();
                foreach (LieferscheinPosCtrl oLieferscheinPosCtrl in Positionen)
                {
                    oLieferscheinPosCtrl.kLieferschein = lieferschein.kLieferschein;
                    oLieferscheinPosCtrl.deliver();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void close()
        {
            foreach (LieferscheinPosCtrl oLieferscheinPosCtrl in Positionen)
                oLieferscheinPosCtrl.close();
            // Positions are closed first and then dropped from the list.
            Positionen.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void save()
        {
            foreach (LieferscheinPosCtrl oLieferscheinPosCtrl in Positionen)
                oLieferscheinPosCtrl.save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void refreshPositions()
        {
            Positionen.Clear();
            // Only an unsaved note, with key 0, is rebuilt from the order's positions. For a saved
            // note the list is left empty after clearing.
            if (lieferschein.kLieferschein == 0)
            {
                LieferscheinPosCtrl oLieferscheinPosCtrl;
                foreach (cylatroBestellpos oAuftragsPosition in Auftrag.Positionen)
                {
                    oLieferscheinPosCtrl = new LieferscheinPosCtrl(oAuftragsPosition);
                    Positionen.Add(oLieferscheinPosCtrl);
                }
            }
        }

        public brireRix<LieferscheinPosCtrl> Positionen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return positionen ?? (positionen = new brireRix<LieferscheinPosCtrl>());
            }
        }

        public cylatroBestellung Auftrag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return auftrag ?? (auftrag = new cylatroBestellung((long)lieferschein.kBestellung));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                auftrag = value;
            }
        }

        public WarenLagerAusgangCtrl.EditMode Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the first position's mode as the note's mode, so there must be at least one
                // position.
                return Positionen[0].Mode;
            }
        }

        public decimal AuslieferungsGesamtMenge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sums each position's delivery quantity, which gives 0 when there are no
                // positions.
                return Positionen.Sum((LieferscheinPosCtrl position) => { return position.Auslieferungsmenge; });
            }
        }

        public decimal OffeneAuftragsMenge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Auftrag.OffenAuftragsGesamtMenge;
            }
        }

        /// <summary>
        /// Cast to byte and passed to the reservation stored procedure.
        /// </summary>
        public enum DeliveryPrioType : int
        {
            Manuell = 0,
            Standard = 1,
            KeinFulFillment = 2,
            NurFulFillment = 3
        }
        /// <summary>
        /// Also cast to byte for the reservation, together with the optional kWarenlager.
        /// </summary>
        public enum DeliveryWarehouseType : int
        {
            Auftrag = 0,
            Position = 1,
            All = 2
        }
    }
}
