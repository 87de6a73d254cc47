/*
 * Holds one row of the query in RetoureRepository.FindAll, with one property per column alias of
 * its outer SELECT. The Column names matter twice. Each one equals an alias of that query. The
 * repository also collects them by reflection as the only names a sort may use. So a Column whose
 * name has no alias in the query would pass the sort check and then fail in the ORDER BY.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace prireTec.DbaLayer.Retouren.Entity
{
    /// <summary>
    /// One return (dbo.tRMRetoure) as the returns list reads it: its number, date, warehouse and credit note, its customer
    /// with the customer's standard address, its pick-up address (dbo.tRMRetoureAbholAdresse), its order and invoice, the
    /// tracking number of its newest label and the number of orders and delivery notes its positions come from. Each
    /// property names the column of the list's query that it is read from, which the list also sorts by.
    /// </summary>
    public class RetoureEntity
    {
        /// <summary>
        /// Key of the return in dbo.tRMRetoure. The list's subqueries for status, label and counts
        /// all look up by it.
        /// </summary>
        [Column("kRMRetoure")]
        public int kRMRetoure { get; set; }

        [Column("dErstellt")]
        public DateTime dErstellt { get; set; }

        [Column("cRetoureNr")]
        public string cRetoureNr { get; set; }

        /// <summary>
        /// The order number of the linked sale, read from Verkauf.tAuftrag through the return's
        /// kBestellung; null when the return has no order.
        /// </summary>
        [Column("cBestellNr")]
        public string cBestellNr { get; set; }

        /// <summary>
        /// The smallest invoice number linked to that order, compared as text; null when the order
        /// has no invoice.
        /// </summary>
        [Column("cRechnungsNr")]
        public string cRechnungsNr { get; set; }

        /// <summary>
        /// Customer number from tKunde, found through the return's kKunde.
        /// </summary>
        [Column("cKundenNr")]
        public string cKundenNr { get; set; }

        [Column("ExterneAuftragsnummer")]
        public string ExterneAuftragsnummer { get; set; }

        [Column("cGutschriftNr")]
        public string cGutschriftNr { get; set; }

        [Column("Warenlager")]
        public string Warenlager { get; set; }

        /// <summary>
        /// Status name in the default language. It is set only when all positions share one status;
        /// mixed statuses or no positions leave it null.
        /// </summary>
        [Column("cStatus")]
        public string cStatus { get; set; }

        /// <summary>
        /// The credit note key stored on the return itself. cGutschriftNr is read through this key
        /// from tGutschrift and is null when no such credit note exists.
        /// </summary>
        [Column("kGutschrift")]
        public int kGutschrift { get; set; }

        [Column("cAnrede")]
        public string cAnrede { get; set; }

        [Column("cTitel")]
        public string cTitel { get; set; }

        /// <summary>
        /// Name of the company (tFirma) the return is booked for. cKundeFirma below is instead the
        /// company line of the customer's address.
        /// </summary>
        [Column("cFirma")]
        public string cFirma { get; set; }

        [Column("cKundeFirma")]
        public string cKundeFirma { get; set; }

        [Column("cZusatz")]
        public string cZusatz { get; set; }

        [Column("cVorname")]
        public string cVorname { get; set; }

        [Column("cName")]
        public string cName { get; set; }

        [Column("cStrasse")]
        public string cStrasse { get; set; }

        [Column("cAdressZusatz")]
        public string cAdressZusatz { get; set; }

        [Column("cPLZ")]
        public string cPLZ { get; set; }

        [Column("cOrt")]
        public string cOrt { get; set; }

        [Column("cBundesland")]
        public string cBundesland { get; set; }

        [Column("cLand")]
        public string cLand { get; set; }

        [Column("cISO")]
        public string cISO { get; set; }

        [Column("cTel")]
        public string cTel { get; set; }

        [Column("cMobil")]
        public string cMobil { get; set; }

        [Column("cFax")]
        public string cFax { get; set; }

        [Column("cMail")]
        public string cMail { get; set; }

        [Column("cPostID")]
        public string cPostID { get; set; }

        [Column("cBenutzer")]
        public string cBenutzer { get; set; }

        /// <summary>
        /// The fields with this prefix come from tRMRetoureAbholAdresse and are all null when the
        /// return has no pick-up address.
        /// </summary>
        [Column("Abholadresse_cAnrede")]
        public string Abholadresse_cAnrede { get; set; }

        [Column("Abholadresse_cTitel")]
        public string Abholadresse_cTitel { get; set; }

        [Column("Abholadresse_cFirma")]
        public string Abholadresse_cFirma { get; set; }

        [Column("Abholadresse_cZusatz")]
        public string Abholadresse_cZusatz { get; set; }

        [Column("Abholadresse_cVorname")]
        public string Abholadresse_cVorname { get; set; }

        [Column("Abholadresse_cName")]
        public string Abholadresse_cName { get; set; }

        [Column("Abholadresse_cStrasse")]
        public string Abholadresse_cStrasse { get; set; }

        [Column("Abholadresse_cAdressZusatz")]
        public string Abholadresse_cAdressZusatz { get; set; }

        [Column("Abholadresse_cPLZ")]
        public string Abholadresse_cPLZ { get; set; }

        [Column("Abholadresse_cOrt")]
        public string Abholadresse_cOrt { get; set; }

        [Column("Abholadresse_cBundesland")]
        public string Abholadresse_cBundesland { get; set; }

        [Column("Abholadresse_cLand")]
        public string Abholadresse_cLand { get; set; }

        [Column("Abholadresse_cISO")]
        public string Abholadresse_cISO { get; set; }

        [Column("Abholadresse_cTel")]
        public string Abholadresse_cTel { get; set; }

        [Column("Abholadresse_cMobil")]
        public string Abholadresse_cMobil { get; set; }

        [Column("Abholadresse_cFax")]
        public string Abholadresse_cFax { get; set; }

        [Column("Abholadresse_cMail")]
        public string Abholadresse_cMail { get; set; }

        [Column("Abholadresse_cPostID")]
        public string Abholadresse_cPostID { get; set; }

        /// <summary>
        /// Ident code of the return's label with the latest creation time, the higher key winning a
        /// tie; null when the return has no label.
        /// </summary>
        [Column("cTrackingId")]
        public string cTrackingId { get; set; }

        [Column("EbayUsername")]
        public string EbayUsername { get; set; }

        /// <summary>
        /// Distinct orders behind the delivery notes the positions were shipped with. Positions
        /// without a delivery note position add nothing, so a return made only of such positions
        /// counts 0.
        /// </summary>
        [Column("AnzahlBestellungen")]
        public int AnzahlBestellungen { get; set; }

        /// <summary>
        /// Distinct delivery notes those positions belong to, counted the same way.
        /// </summary>
        [Column("fAnzahlLieferschein")]
        public int fAnzahlLieferschein { get; set; }

        [Column("IsDraderioCustomer")]
        public bool IsDraderioCustomer { get; set; }

        [Column("cDraderioReturnId")]
        public string cDraderioReturnId { get; set; }
    }
}
