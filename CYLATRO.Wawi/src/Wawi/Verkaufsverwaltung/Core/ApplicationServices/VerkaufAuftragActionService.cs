using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Entities.TableTypes.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices
{
    /// <summary>
    /// The actions on sales orders, through the record layer's connection (the <see cref="IDatabaseConnection"/> that callers
    /// may hand in is not used for it).
    /// </summary>
    public class VerkaufAuftragActionService : IVerkaufAuftragActionService
    {
        /// <summary>
        /// Deletes each order with its positions (as spBestellungLoeschen does).
        /// Stand-in: the reason is not kept; no file of the first commit names where it goes.
        /// </summary>
        public void AuftragLoeschen(IEnumerable<VerkaufAuftragKey> auftraege, string grund, IDatabaseConnection connection = null)
        {
            foreach (VerkaufAuftragKey auftrag in auftraege)
            {
                StoredProcedures.spBestellungLoeschen(null, auftrag.kAuftrag);
            }
        }

        /// <summary>
        /// Takes back the cancellation of each order through Verkauf.spAuftragStornoEntfernen as the logged-in user, on one
        /// connection; not forced, so the procedure's own checks stand (the order import forces it). An order the procedure
        /// refuses is an error of the result, and the others go on.
        /// </summary>
        public AuftragStornoRueckgaengigResult StornierenRueckgaengig(IEnumerable<VerkaufAuftragKey> auftraege)
        {
            var result = new AuftragStornoRueckgaengigResult();
            using (IDatabaseConnection connection = DB.DatabaseConnection())
            {
                foreach (VerkaufAuftragKey auftrag in auftraege)
                {
                    int? negativ = 0;
                    try
                    {
                        CYLATRO.Entities.StoredProcedures.Verkauf_spAuftragStornoEntfernen(auftrag.kAuftrag, BenutzerManager.Current.kAngemeldeterBenutzer,
                            false, ref negativ, connection);
                    }
                    catch (Exception ex)
                    {
                        result.AddError(ex.Message);
                    }
                }
            }

            return result;
        }

        /// <summary>Sets the orders' hold reason (Verkauf.tAuftrag.kRueckhaltegrund, which the workflows and the WMS read).</summary>
        public void Zurueckhalten(IEnumerable<VerkaufAuftragKey> auftraege, RueckhaltegrundKey rueckhaltegrund)
        {
            var aSchluessel = DB.CreateAnonymousParameters("k", auftraege.Select(auftrag => auftrag.kAuftrag).Distinct()).ToList();
            if (aSchluessel.Count == 0)
            {
                return;
            }

            DB.executeCommandSQL("UPDATE Verkauf.tAuftrag SET kRueckhaltegrund = @kRueckhaltegrund WHERE kAuftrag IN ("
                + string.Join(", ", aSchluessel.Select(oParameter => oParameter.ParameterName)) + ")",
                aSchluessel.Concat(new[] { new pelriTix("@kRueckhaltegrund", rueckhaltegrund.kRueckhaltegrund) }).ToArray());
        }

        /// <summary>Through Verkauf.spAuftragEckdatenBerechnen, one order after the other.</summary>
        public void EckdatenBerechnen(IEnumerable<VerkaufAuftragKey> auftraege)
        {
            StoredProcedures.Verkauf_spAuftragEckdatenBerechnen(auftraege.Select(auftrag => new AuftragEckdatenBerechnenParam { kAuftrag = auftrag.kAuftrag }).ToList());
        }

        public void EckdatenBerechnen(VerkaufAuftragKey auftrag) => EckdatenBerechnen(new[] { auftrag });

        /// <summary>
        /// Sets the delivery priority (Verkauf.tAuftrag.nLieferPrioritaet, which the order import writes and the transfers read) of
        /// those of the documents that are of the kind (nType).
        /// </summary>
        public void SetPrioritaet(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, int prioritaet)
        {
            var aSchluessel = DB.CreateAnonymousParameters("k", auftraege.Select(auftrag => auftrag.kAuftrag).Distinct()).ToList();
            if (aSchluessel.Count == 0)
            {
                return;
            }

            DB.executeCommandSQL("UPDATE Verkauf.tAuftrag SET nLieferPrioritaet = @nLieferPrioritaet WHERE nType = @nType AND kAuftrag IN ("
                + string.Join(", ", aSchluessel.Select(oParameter => oParameter.ParameterName)) + ")",
                aSchluessel.Concat(new[] { new pelriTix("@nLieferPrioritaet", prioritaet), new pelriTix("@nType", (int)typ) }).ToArray());
        }

        public void SetFarbe(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, int? kColor)
        {
            var aSchluessel = DB.CreateAnonymousParameters("k", auftraege.Select(auftrag => auftrag.kAuftrag).Distinct()).ToList();
            if (aSchluessel.Count == 0)
            {
                return;
            }

            DB.executeCommandSQL("UPDATE Verkauf.tAuftrag SET kColor = @kColor WHERE nType = @nType AND kAuftrag IN ("
                + string.Join(", ", aSchluessel.Select(oParameter => oParameter.ParameterName)) + ")",
                aSchluessel.Concat(new[] { new pelriTix("@kColor", (object)kColor ?? DBNull.Value), new pelriTix("@nType", (int)typ) }).ToArray());
        }

        /// <summary>
        /// Gives the orders' positions (Verkauf.tAuftragPosition) the sales tax key of their tax class's rate
        /// (tSteuerklasse.kSteuersatz, tSteuersatz.kSteuerschluesselVerkauf), the columns the first commit's tax migration
        /// joins for orders.
        /// </summary>
        public void UpdateSteuerschluessel(IEnumerable<VerkaufAuftragKey> auftraege)
        {
            var aSchluessel = DB.CreateAnonymousParameters("k", auftraege.Select(auftrag => auftrag.kAuftrag).Distinct()).ToList();
            if (aSchluessel.Count == 0)
            {
                return;
            }

            DB.executeCommandSQL("UPDATE p SET p.kSteuerschluessel = s.kSteuerschluesselVerkauf FROM Verkauf.tAuftragPosition p "
                + "JOIN dbo.tSteuerklasse k ON k.kSteuerklasse = p.kSteuerklasse JOIN dbo.tSteuersatz s ON s.kSteuersatz = k.kSteuersatz "
                + "WHERE p.kAuftrag IN (" + string.Join(", ", aSchluessel.Select(oParameter => oParameter.ParameterName)) + ")",
                aSchluessel.ToArray());
        }
    }
}
