using System;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.DbObjectController
{
    /// <summary>
    /// Controller class for warehouse departures.
    /// </summary>
    public class WarenLagerAusgangCtrl: cylatroObjectTable
    {
        private cylatroPicklistepos fPickListenPosition;
        private cylatroBestellpos fAuftragsposition;
        private readonly cylatroWarenlagerausgang fWarenLagerAusgang;


        /// <summary>
        /// Different edit modes depending on the given items and control properties.
        /// </summary>
        public enum EditMode
        {
            DeliveryProcess,            // Warenausgang erstellen
            Delivery,                   // Warenausgang bearbeiten
            Picklist                    // Artikel zur Auslieferung vormerken
        };


        /// <summary>
        /// Info, whether the picklist position has already been stored.
        /// </summary>
        public bool Pickable
        {
            // A key of 0 means the position has no database record yet. Reading this property
            // creates the position lazily if needed.
            get { return PicklistenPosition.kPicklistePos != 0; }
        }

        /// <summary>
        /// Entry of the picl-list
        /// </summary>
        public cylatroPicklistepos PicklistenPosition
        {
            // Created on first read from the article key and the current order position. If no
            // order position is set yet, kBestellPos yields 0, so the lazy position is tied to
            // order position 0.
            get { return fPickListenPosition ?? 
                (fPickListenPosition = new cylatroPicklistepos((int)fWarenLagerAusgang.kArtikel,
                    kBestellPos, cylatroPicklisteposstatus.Status.Unknown)); }
            set
            {
                // Assigning null removes the stored picklist position from the database, but only
                // if one was already created. The next read then builds a fresh position through
                // the getter.
                if (null == value && fPickListenPosition != null)
                {
                    fPickListenPosition.deleteInDB();
                }

                // A non-null value copies its warehouse, delivery-note, quantity and article
                // fields into the departure. A null value keeps the current ones, while the
                // comment, creation time and user are reset in both cases.
                fWarenLagerAusgang.kWarenLagerEingang =
                    null != value ? value.kWarenLagerEingang : fWarenLagerAusgang.kWarenLagerEingang;
                fWarenLagerAusgang.kLieferscheinPos =
                    null != value ? value.kLieferscheinPos : fWarenLagerAusgang.kLieferscheinPos;
                fWarenLagerAusgang.fAnzahl = null != value ? value.fAnzahl : fWarenLagerAusgang.fAnzahl;
                fWarenLagerAusgang.kWarenlager = null != value ? value.kWarenLager : fWarenLagerAusgang.kWarenlager;
                fWarenLagerAusgang.kArtikel = null != value ? value.kArtikel : fWarenLagerAusgang.kArtikel;
                fWarenLagerAusgang.cKommentar = "";
                fWarenLagerAusgang.dErstellt = DateTime.Now;
                fWarenLagerAusgang.kBenutzer = DB.kAngemeldeterBenutzer;

                fPickListenPosition = value;
            }
        }

        /// <summary>
        /// Calculate the bestellpos value of the picklist entry.
        /// </summary>
        public int kBestellPos
        {
            get
            {
                int retVal = 0;
                if (null != fAuftragsposition)
                {
                    retVal = (int) fAuftragsposition.kBestellPos;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Returns the entry of cylatroBestellpos of the given pklist item.
        /// </summary>
        public cylatroBestellpos Auftragsposition
        {
            get { return fAuftragsposition ?? (fAuftragsposition = new cylatroBestellpos()); }
            set { fAuftragsposition = value; }
        }

        /// <summary>
        /// Quantity of the delivery.
        /// </summary>
        public decimal AuslieferungsMenge
        {
            get { return Convert.ToDecimal(fWarenLagerAusgang.fAnzahl); }
            set
            {
                if (Convert.ToDecimal(fWarenLagerAusgang.fAnzahl) != value)
                {
                    fWarenLagerAusgang.fAnzahl = Convert.ToDouble(value);
                    // Resetting the position and reading it again creates a new picklist position,
                    // so the stored quantity is overwritten with that position's fAnzahl right
                    // after being set from value.
                    PicklistenPosition = null;
                    fWarenLagerAusgang.fAnzahl = PicklistenPosition.fAnzahl;
                }
            }
        }

        /// <summary>
        /// Warehouse ID of the delivery.
        /// </summary>
        public int Warenlager
        {
            get { return fWarenLagerAusgang.kWarenlager; }
            set
            {
                fWarenLagerAusgang.kWarenlager = value;
                // Changing the warehouse discards the existing picklist position in the database
                // and takes the quantity from the newly created one.
                PicklistenPosition = null;
                fWarenLagerAusgang.fAnzahl = PicklistenPosition.fAnzahl;
            }
        }

        /// <summary>
        /// ID of the delivery note
        /// </summary>
        public int kLieferscheinPos
        {
            get { return fWarenLagerAusgang.kLieferscheinPos; }
            set { fWarenLagerAusgang.kLieferscheinPos = value; }
        }

        /// <summary>
        /// Quantity of the delivery.
        /// </summary>
        public decimal fAnzahl
        {
            get { return Convert.ToDecimal(fWarenLagerAusgang.fAnzahl); }
        }

        /// <summary>
        /// Current edit mode.
        /// </summary>
        public EditMode Mode
        {
            get
            {
                EditMode result = EditMode.DeliveryProcess;
                // This reads the field directly rather than the lazy property, so an unassigned
                // picklist position yields the default mode.
                if (fPickListenPosition != null && fPickListenPosition.kPickliste > 0)
                {
                    // A stored departure for a stock article counts as an edit of an existing
                    // delivery. Otherwise a position with a known status is a picklist
                    // reservation.
                    if ((fWarenLagerAusgang.kWarenLagerAusgang > 0) && (fWarenLagerAusgang.kArtikel > 0) &&
                        (fWarenLagerAusgang.Artikel.IstLagerartikel))
                    {
                        result = EditMode.Delivery;
                    }
                    else if (fPickListenPosition.Status.nStatus != cylatroPicklisteposstatus.Status.Unknown)
                    {
                        result = EditMode.Picklist;
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Erstellt ein neues Warenlagerausgang-Objekt
        /// </summary>
        public WarenLagerAusgangCtrl()
        {
            fWarenLagerAusgang = new cylatroWarenlagerausgang();
        }

        /// <summary>
        /// Warenlagerausgang-Objekt
        /// </summary>
        /// <param name="oWarenlagerAusgang">Warenlagerausgang-Objekt</param>
        public WarenLagerAusgangCtrl(cylatroWarenlagerausgang oWarenlagerAusgang)
        {
            fWarenLagerAusgang = oWarenlagerAusgang;
        }

        /// <summary>
        /// initializes a new warehouse departure for the given order position
        /// </summary>
        public WarenLagerAusgangCtrl(int kBestellPos) : this()
        {
            Auftragsposition = new cylatroBestellpos(kBestellPos);
        }


        /// <summary>
        /// Creates the delivery and adds it to the database.
        /// </summary>
        public void deliver()
        {
            // Non-stock articles are neither booked out nor change picklist status.
            if (fWarenLagerAusgang.Artikel.Lagerartikel)
            {
                // Books the quantity out of the linked goods receipt against the delivery-note
                // position before the picklist position is finished.
                fWarenLagerAusgang.WarenlagerEingang.BucheAus(Convert.ToDecimal(fWarenLagerAusgang.fAnzahl),
                    "Teilausschussware",
                    cylatroBuchungsart.Buchungsart.Auslieferung, fWarenLagerAusgang.kLieferscheinPos, DB.kAngemeldeterBenutzer);

                PicklistenPosition.kLieferscheinPos = fWarenLagerAusgang.kLieferscheinPos;
                PicklistenPosition.StatusAendern(cylatroPicklisteposstatus.Status.Ausgeliefert);
            }
        }

        /// <summary>
        /// Deletes the picklist position if its status is still unknown.
        /// </summary>
        public void close()
        {
            // Only positions never given a status are removed, so reserved or finished ones
            // survive closing.
            if (PicklistenPosition.Status.nStatus == cylatroPicklisteposstatus.Status.Unknown)
            {
                PicklistenPosition.deleteInDB();
            }
        }

        /// <summary>
        /// Marks the picklist position as ready.
        /// </summary>
        public void save()
        {
            if (fWarenLagerAusgang.Artikel.Lagerartikel)
            {
                PicklistenPosition.StatusAendern(cylatroPicklisteposstatus.Status.Angelegt);
            }
        }
    }
}
