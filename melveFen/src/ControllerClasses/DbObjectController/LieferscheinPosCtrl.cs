/*
 * Manages one delivery note line (the wrapped cylatroLieferscheinpos) and splits it into delivery
 * positions, one AuslieferungsPositionCtrl per article and warehouse pair. Positions come from
 * pick entries passed in, from picked entries loaded for the order line, or, for non-stock
 * articles, from a single built pick entry. After each build the line quantity is set from the
 * positions, and a warehouse shared by all of them is worked out. Setting Auslieferungsmenge or
 * Warenlager rebuilds the positions and reserves again. deliver saves the line before delivering
 * its positions, while close and save only pass the call on to each position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using System.ComponentModel;
using melveFen.ControllerClasses.DbObjectController;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using prireTec.Attributes;
namespace melveFen.ControllerClasses.DbObjectController
{
    [VirtualMember()]
    public class LieferscheinPosCtrl : cylatroObjectTable
    {
        /// <summary>
        /// Cached order line; the Auftragsposition getter creates it from the line's kBestellPos
        /// when it is not set.
        /// </summary>
        private cylatroBestellpos oAuftragsposition;
        /// <summary>
        /// Warehouse id shared by every delivery position, or 0 when they span several warehouses;
        /// it is also passed to the reservation procedure and given to the placeholder position.
        /// </summary>
        private int iWarenLagerEingang;
        private brireRix<AuslieferungsPositionCtrl> lAuslieferungspositionen;
        /// <summary>
        /// Readonly, so every constructor sets it; the order-line constructors do so through the
        /// parameterless one.
        /// </summary>
        private readonly cylatroLieferscheinpos oLieferscheinPos;

        public LieferscheinPosCtrl()
        {
            oLieferscheinPos = new cylatroLieferscheinpos();
        }

        public LieferscheinPosCtrl(cylatroLieferscheinpos oLieferscheinPos)
        {
            this.oLieferscheinPos = oLieferscheinPos;
        }

        /// <summary>
        /// Builds positions for a new line of the given order line; prepareDeliveryPositionen runs
        /// without fill, so the reservation procedure is not called and only entries already picked
        /// are loaded.
        /// </summary>
        public LieferscheinPosCtrl(cylatroBestellpos oAuftragsposition)
            : this()
        {

            this.Auftragsposition = oAuftragsposition;
            prepareDeliveryPositionen();
        }

        /// <summary>
        /// Builds positions from the given pick entries, all of which must belong to the given
        /// order line.
        /// </summary>
        public LieferscheinPosCtrl(cylatroBestellpos oAuftragsposition, cylatroPicklisteposList lPicklistenPositionen)
            : this()
        {
            this.Auftragsposition = oAuftragsposition;
            // Rejects the list when any pick entry belongs to another order line.
            if (lPicklistenPositionen.Count(r => r.Bestellpos.kBestellPos != oAuftragsposition.kBestellPos) > 0)
                throw new FormatException("Auftragsposition kann nicht durch mehrere Lagerpositionen ausgegliedert werden");

            // Erst die Artikel zusammengruppieren
            Dictionary<int, cylatroPicklisteposList> dPicklistenPositionenNachArtikel = new Dictionary<int, cylatroPicklisteposList>();
            foreach (var vPicklisteneintrag in lPicklistenPositionen)
            {
                if (!dPicklistenPositionenNachArtikel.ContainsKey(vPicklisteneintrag.kArtikel))
                    dPicklistenPositionenNachArtikel.Add(vPicklisteneintrag.kArtikel, new cylatroPicklisteposList());
                dPicklistenPositionenNachArtikel[vPicklisteneintrag.kArtikel].Add(vPicklisteneintrag);
            }

            // Dann nach Warenlagereingängen
            foreach (var vArtikel in dPicklistenPositionenNachArtikel)
            {
                // Warehouses are grouped within each article. For example, article A in warehouses
                // 1 and 2 plus article B in warehouse 1 gives three positions.
                Dictionary<int, cylatroPicklisteposList> dPicklistenPositionen = new Dictionary<int, cylatroPicklisteposList>();
                foreach (var v in vArtikel.Value)
                {
                    if (!dPicklistenPositionen.ContainsKey(v.kWarenLager))
                        dPicklistenPositionen.Add(v.kWarenLager, new cylatroPicklisteposList());
                    dPicklistenPositionen[v.kWarenLager].Add(v);
                }
                foreach (var v in dPicklistenPositionen)
                {
                    //Dann je Warenlagereingang die Auslieferungspositionen hinzufügen
                    Auslieferungspositionen.Add(new AuslieferungsPositionCtrl(v.Value));
                }
            }

            // An empty pick list leaves no positions and is rejected here.
            if (Auslieferungspositionen.Count == 0)
                throw new FormatException("Auftragsposition ist in keiner Liste enthalten");

            // For example, positions in warehouses 3 and 3 form one group, which gives 3;
            // positions in 3 and 5 form two groups, which gives 0.
            iWarenLagerEingang = (from c in Auslieferungspositionen
                                  group c by c.Warenlager.kWarenLager).Count() == 1 ? (from c in Auslieferungspositionen
                                                                                       select c).ToArray()[0].Warenlager.kWarenLager : 0;

            // The result depends on the Mode of the first position; see Auslieferungsmenge.
            oLieferscheinPos.fAnzahl = Convert.ToDouble(this.Auslieferungsmenge);
        }

        /// <summary>
        /// The line is saved first so that its kLieferscheinPos can be handed to each position
        /// before that position is delivered.
        /// </summary>
        public void deliver()
        {
            oLieferscheinPos.saveInDB();
            foreach (var Position in Auslieferungspositionen)
            {
                Position.kLieferscheinPos = oLieferscheinPos.kLieferscheinPos;
                Position.deliver();
            }
        }

        public void close()
        {
            foreach (var Position in Auslieferungspositionen)
            {
                Position.close();
            }
        }

        /// <summary>
        /// Saves only the positions; the line itself is written by deliver.
        /// </summary>
        public void save()
        {
            foreach (var Position in Auslieferungspositionen)
            {
                Position.save();
            }
        }

        /// <summary>
        /// Rebuilds the delivery positions. With fill, the current positions are closed and
        /// replaced after a new reservation; without it, the loaded picked entries are added to the
        /// positions that already exist. isWarenlagerChange only changes the quantity that is
        /// reserved.
        /// </summary>
        private void prepareDeliveryPositionen(bool fill = false, bool isWarenlagerChange = false)
        {
            if (oLieferscheinPos.Artikel.Lagerartikel == true)
            {
                if (fill)
                {
                    foreach (var Delivery in Auslieferungspositionen)
                    {
                        Delivery.close();
                    }
                    Auslieferungspositionen.Clear();
                    // Reserves the whole open quantity of the order line on a warehouse change.
                    // Otherwise it reserves the smaller of the line quantity and that open
                    // quantity: a line of 8 with 5 open reserves 5. The shared warehouse and the
                    // logged-in user are passed along.
                    StoredProcedures.spDeliveryProcess_BestellPosReservieren(oLieferscheinPos.kBestellPos, oLieferscheinPos.Artikel.kArtikel, isWarenlagerChange == true ? oLieferscheinPos.Auftragsposition.ZuBearbeiten : (decimal)oLieferscheinPos.fAnzahl > oLieferscheinPos.Auftragsposition.ZuBearbeiten ? oLieferscheinPos.Auftragsposition.ZuBearbeiten : (decimal)oLieferscheinPos.fAnzahl, 0, 1, this.iWarenLagerEingang, DB.kAngemeldeterBenutzer);
                }
                cylatroPicklisteposList l = new cylatroPicklisteposList();
                // Only entries with status Gepickt become positions; they are grouped by article
                // and then by warehouse, as in the pick-list constructor.
                l.fillByAuftragsPosition(oLieferscheinPos.kBestellPos, cylatroPicklisteposstatus.Status.Gepickt);

                Dictionary<int, Dictionary<int, cylatroPicklisteposList>> AuslieferungsPositionen = new Dictionary<int, Dictionary<int, cylatroPicklisteposList>>();
                foreach (var v in l)
                {
                    if (!AuslieferungsPositionen.ContainsKey(v.kArtikel))
                        AuslieferungsPositionen.Add(v.kArtikel, new Dictionary<int, cylatroPicklisteposList>());
                    if (!AuslieferungsPositionen[v.kArtikel].ContainsKey(v.kWarenLager))
                        AuslieferungsPositionen[v.kArtikel].Add(v.kWarenLager, new cylatroPicklisteposList());
                    AuslieferungsPositionen[v.kArtikel][v.kWarenLager].Add(v);
                }
                foreach (var vLagermenge in AuslieferungsPositionen)
                {
                    foreach (var v in vLagermenge.Value)
                    {
                        Auslieferungspositionen.Add(new AuslieferungsPositionCtrl(v.Value));
                    }
                }
            }
            else
            {
                // A non-stock article gets one built pick entry and no warehouse reservation.
                Auslieferungspositionen.Clear();
                Auslieferungspositionen.Add(
                    new AuslieferungsPositionCtrl(
                        new cylatroPicklisteposList() 
                        { 
                            new cylatroPicklistepos() 
                            { 
                                // Without fill, the quantity is the open quantity. With fill, it
                                // is the smaller of the open quantity and fAnzahl. fAnzahl is read
                                // while the list is empty, so Mode is Delivery and the stored line
                                // quantity is used: setting 4 with 10 open gives 4, and setting 12
                                // gives 10.
                                kBestellPos = oLieferscheinPos.kBestellPos, 
                                fAnzahl = fill ? Convert.ToDouble(oLieferscheinPos.ZuBearbeiten) > Convert.ToDouble(fAnzahl) ? Convert.ToDouble(fAnzahl) : Convert.ToDouble(oLieferscheinPos.ZuBearbeiten)
                                : Convert.ToDouble(oLieferscheinPos.ZuBearbeiten),
                                kLieferscheinPos = oLieferscheinPos.kLieferscheinPos
                            }
                        }));

            }
            // Dummy, falls kein Warenlager angegeben wurde
            if (Auslieferungspositionen.Count == 0)
            {
                // From here on the list holds at least one position; this placeholder has quantity
                // 0 and the current Warenlager.
                this.Auslieferungspositionen.Add(new AuslieferungsPositionCtrl(
                    new cylatroPicklisteposList() { 
                        new cylatroPicklistepos(){ 
                            kBestellPos = oLieferscheinPos.kBestellPos, 
                            fAnzahl = 0, 
                            kArtikel = (int)oLieferscheinPos.Artikel.kArtikel,
                            kWarenLager = this.Warenlager,
                            kLieferscheinPos = oLieferscheinPos.kLieferscheinPos
                        } 
                    }));
            }
            // Recomputed from the rebuilt positions by the same rule as in the pick-list
            // constructor.
            iWarenLagerEingang = (from c in Auslieferungspositionen
                                  group c by c.Warenlager.kWarenLager).Count() == 1 ? (from c in Auslieferungspositionen
                                                                                       select c).ToArray()[0].Warenlager.kWarenLager : 0;

            oLieferscheinPos.fAnzahl = Convert.ToDouble(this.Auslieferungsmenge);
        }

        public long kArtikel
        {
            get
            {
                // Goes through Auftragsposition, which creates the order line from kBestellPos
                // when it is not set.
                return Auftragsposition.tArtikel_kArtikel;
            }
        }

        [DisplayName("Jetzt versenden")]
        public decimal Auslieferungsmenge
        {
            get
            {
                // In Delivery mode, which also applies when there are no positions, the stored
                // line quantity is returned; otherwise the quantities of the positions are summed.
                if (Mode == WarenLagerAusgangCtrl.EditMode.Delivery)
                    return (decimal)oLieferscheinPos.fAnzahl;
                else
                    return Auslieferungspositionen.Sum(c => c.Anzahl);
            }
            set
            {
                // Stores the quantity and then rebuilds with fill, which closes the existing
                // positions and reserves again.
                oLieferscheinPos.fAnzahl = Convert.ToDouble(value);
                prepareDeliveryPositionen(true);
            }
        }

        /// <summary>
        /// fAnzahl and fGepickt both report Auslieferungsmenge under different display names.
        /// </summary>
        [DisplayName("geliefert")]
        public decimal fAnzahl
        {
            get
            {
                return Auslieferungsmenge;
            }
        }

        [DisplayName("auf Pickliste")]
        public decimal fGepickt
        {
            get
            {
                return Auslieferungsmenge;
            }
        }

        public int Warenlager
        {
            get
            {
                return iWarenLagerEingang;
            }
            set
            {
                // Rebuilds with isWarenlagerChange, so the full open quantity is reserved again.
                this.iWarenLagerEingang = value;
                prepareDeliveryPositionen(true, true);
            }
        }

        public cylatroBestellpos Auftragsposition
        {
            get
            {
                if (this.oAuftragsposition == null)
                {
                    this.oAuftragsposition = new cylatroBestellpos(oLieferscheinPos.kBestellPos);
                }
                return oAuftragsposition;
            }
            set
            {
                // The assignment is ignored once the line has a key, so a saved line keeps its
                // order line; assigning null sets kBestellPos to 0.
                if (this.oLieferscheinPos.kLieferscheinPos == 0)
                {
                    this.oAuftragsposition = value;
                    this.oLieferscheinPos.kBestellPos = value == null ? 0 : (int)value.kBestellPos;
                }
            }
        }

        public brireRix<AuslieferungsPositionCtrl> Auslieferungspositionen
        {
            get
            {
                // Created on demand, so the getter never returns null, even after null was
                // assigned.
                if (this.lAuslieferungspositionen == null)
                    this.lAuslieferungspositionen = new brireRix<AuslieferungsPositionCtrl>();
                return lAuslieferungspositionen;
            }
            set
            {
                this.lAuslieferungspositionen = value;
            }
        }

        public int kLieferschein
        {
            get
            {
                return oLieferscheinPos.kLieferschein;
            }
            set
            {
                oLieferscheinPos.kLieferschein = value;
            }
        }

        public string Artikelnummer
        {
            get
            {
                return oLieferscheinPos.Artikelnummer;
            }
        }

        public string Bezeichnung
        {
            get
            {
                return oLieferscheinPos.Bezeichnung;
            }
        }

        public decimal Auftragsmenge
        {
            get
            {
                return oLieferscheinPos.Auftragsmenge;
            }
        }

        [DisplayName("unbearbeitete Auftragsmenge")]
        public decimal ZuBearbeiten
        {
            get
            {
                return oLieferscheinPos.ZuBearbeiten;
            }
        }

        [DisplayName("Auf Picklisten")]
        public decimal AufPicklisten
        {
            get
            {
                return oLieferscheinPos.AufPicklisten;
            }
        }

        public decimal Gesamtbestand
        {
            get
            {
                return oLieferscheinPos.Gesamtbestand;
            }
        }

        public decimal Reserviert
        {
            get
            {
                return oLieferscheinPos.Reserviert;
            }
        }

        public string Variation
        {
            get
            {
                return oLieferscheinPos.Variation;
            }
        }

        public WarenLagerAusgangCtrl.EditMode Mode
        {
            get
            {
                // Taken from the first position; with no positions the mode is Delivery.
                if (Auslieferungspositionen.Count > 0)
                    return Auslieferungspositionen[0].Mode;
                else
                    return WarenLagerAusgangCtrl.EditMode.Delivery;
            }
        }


    }
}
