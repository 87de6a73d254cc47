using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel;
using cyteVo;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelLoeschen
{
    /// <summary>
    /// Deletes articles on SQL Server: an article on a pick list position that is not completed, or with stock on a bin
    /// whose stocktaking runs, is refused; otherwise its Amazon offers are marked for deletion when asked, the "article
    /// deleted" workflows run when asked, and the article is removed with its descriptions, category links,
    /// cross-selling, packaging units, features and configuration groups.
    /// </summary>
    public class ArtikelDeleteService : IArtikelDeleteService
    {
        /// <summary>The status of a completed pick list position, as the condition's delete check compares it.</summary>
        private const int PicklistenPositionStatusAbgeschlossen = 40;

        public IReadOnlyList<ArtikelToDelete> GetArtikelToDeleteWithArtikelnummer(ISet<ArtikelKey> artikelKeys)
        {
            if (artikelKeys.Count == 0)
                return new List<ArtikelToDelete>();
            var aParameter = artikelKeys.Select((oKey, i) => new pelriTix("@kArtikel" + i, oKey.kArtikel)).ToArray();
            DataTable oArtikel = DB.getDataRows(
                "SELECT kArtikel, cArtNr FROM dbo.tArtikel WHERE kArtikel IN (" + string.Join(", ", aParameter.Select(oParameter => oParameter.Name)) + ") ORDER BY kArtikel",
                aParameter);
            return oArtikel.Rows.Cast<DataRow>()
                .Select(oZeile => new ArtikelToDelete(new ArtikelKey(Convert.ToInt32(oZeile["kArtikel"], CultureInfo.InvariantCulture)), oZeile["cArtNr"] as string))
                .ToList();
        }

        public IDictionary<ArtikelKey, IReadOnlyList<ArtikelDeleteResult>> ValidateDeleteArtikel(IEnumerable<ArtikelDeleteOptions> artikelDeleteOptions)
        {
            var dGruende = new Dictionary<ArtikelKey, IReadOnlyList<ArtikelDeleteResult>>();
            foreach (ArtikelDeleteOptions oOptionen in artikelDeleteOptions)
            {
                List<ArtikelDeleteResult> lGruende = Pruefe(oOptionen.ArtikelKey.kArtikel);
                if (lGruende.Count > 0)
                    dGruende[oOptionen.ArtikelKey] = lGruende;
            }
            return dGruende;
        }

        public IDictionary<ArtikelKey, IReadOnlyList<ArtikelDeleteResult>> DeleteArtikel(IEnumerable<ArtikelDeleteOptions> artikelDeleteOptions, BenutzerKey benutzerKey)
        {
            var dErgebnisse = new Dictionary<ArtikelKey, IReadOnlyList<ArtikelDeleteResult>>();
            foreach (ArtikelDeleteOptions oOptionen in artikelDeleteOptions)
            {
                int kArtikel = oOptionen.ArtikelKey.kArtikel;
                List<ArtikelDeleteResult> lGruende = Pruefe(kArtikel);
                if (lGruende.Count == 0)
                    lGruende.Add(new ArtikelDeleteResult(Loesche(oOptionen) ? ArtikelDeleteFailure.Keiner : ArtikelDeleteFailure.Allgemein));
                dErgebnisse[oOptionen.ArtikelKey] = lGruende;
            }
            return dErgebnisse;
        }

        /// <summary>What keeps the article from being deleted: open pick list positions, stock on a bin in stocktaking.</summary>
        private static List<ArtikelDeleteResult> Pruefe(int kArtikel)
        {
            var lGruende = new List<ArtikelDeleteResult>();
            if (cylatroPicklisteposList.FindByArtikel(kArtikel).Any(oPosition => oPosition.nStatus != PicklistenPositionStatusAbgeschlossen))
                lGruende.Add(new ArtikelDeleteResult(ArtikelDeleteFailure.ArtikelAufOffenenPicklisten));
            string cInventur = DB.getScalar(
                "SELECT COUNT(*) FROM dbo.tWarenLagerEingang JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerEingang.fAnzahlAktuell > 0 AND ISNULL(tWarenLagerPlatz.kWmsInventur, 0) > 0",
                new pelriTix("@kArtikel", kArtikel));
            if (int.TryParse(cInventur, out int nInventur) && nInventur > 0)
                lGruende.Add(new ArtikelDeleteResult(ArtikelDeleteFailure.ArtikelAufLagerplatzMitInventur));
            return lGruende;
        }

        /// <summary>Carries out the options and removes the article's rows; false when the database refuses.</summary>
        private static bool Loesche(ArtikelDeleteOptions oOptionen)
        {
            int kArtikel = oOptionen.ArtikelKey.kArtikel;
            try
            {
                if (oOptionen.AmazonAngeboteEntfernen)
                {
                    DataTable oAngebote = DB.getDataRows("SELECT cSellerSKU FROM dbo.pf_amazon_angebot_mapping WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
                    foreach (DataRow oAngebot in oAngebote.Rows)
                        new Classes.AmazonArtikelLoeschen(oAngebot["cSellerSKU"] as string);
                }
                // The stock the next sync sends for each offer of the article ("Max-Bestand-Neu"), as the offers' list sets it.
                if (oOptionen.AmazonBestandNullen)
                    DB.executeCommandSQL(
                        "UPDATE pf_amazon_angebot_ext SET nMaxBestand = 0, dLetzteBestandAenderung = NULL FROM dbo.pf_amazon_angebot_ext " +
                        "JOIN dbo.pf_amazon_angebot_mapping ON pf_amazon_angebot_mapping.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU " +
                        "AND pf_amazon_angebot_mapping.kUser = pf_amazon_angebot_ext.kUser WHERE pf_amazon_angebot_mapping.kArtikel = @kArtikel",
                        new pelriTix("@kArtikel", kArtikel));
                if (oOptionen.WorkflowAusfuehren)
                    cyteVo.cyteVo.NotifyReceiver(new jallaZa(kArtikel), (int)jallaZa.ArtikelEvents.OnDelete, NotifyArguments.Deleted);
                DB.executeCommandSQL(
                    "SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                    "DELETE FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel; " +
                    "DELETE FROM dbo.tKategorieArtikel WHERE kArtikel = @kArtikel; " +
                    "DELETE FROM dbo.tXSell WHERE kArtikel = @kArtikel OR kXSellArtikel = @kArtikel; " +
                    "DELETE FROM dbo.tGebinde WHERE kArtikel = @kArtikel; " +
                    "DELETE FROM dbo.tArtikelMerkmal WHERE kArtikel = @kArtikel; " +
                    "DELETE FROM dbo.tArtikelKonfiggruppe WHERE kArtikel = @kArtikel; " +
                    "DELETE FROM dbo.tArtikel WHERE kArtikel = @kArtikel; " +
                    "COMMIT TRANSACTION",
                    new pelriTix("@kArtikel", kArtikel));
                return true;
            }
            catch (Exception ex) when (ex is System.Data.Common.DbException)
            {
                return false;
            }
        }
    }
}
