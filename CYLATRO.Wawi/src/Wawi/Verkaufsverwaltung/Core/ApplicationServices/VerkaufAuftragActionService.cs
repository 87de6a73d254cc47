using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Entities.TableTypes.Verkauf;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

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
        /// Cancels the order through Verkauf.spAuftragStorno as the logged-in user, as the sales window's cancel action
        /// does; the procedure checks the order's deliveries and payments unless the parameter's exceptions name both. With
        /// <see cref="AuftragStornoEinstellungen.StornogrundVerwenden" /> the order keeps the reason
        /// (Verkauf.tAuftrag.kAuftragStornogrund, the key of Verkauf.tAuftragStornogrund). An order the procedure refuses is
        /// the result's error, with the asking source's name.
        /// </summary>
        public AuftragStornoResult Stornieren(AuftragStornoParameter parameter, IDatabaseConnection connection = null)
        {
            var result = new AuftragStornoResult();
            const AuftragStornoAusnahmen alle = AuftragStornoAusnahmen.VollstaendigeLieferungStattfinden | AuftragStornoAusnahmen.MitZahlung;
            try
            {
                DB.executeCommandSQL("DECLARE @returnValue INT; EXEC Verkauf.spAuftragStorno @kAuftrag = @kAuftrag, @kBenutzer = @kBenutzer, "
                    + "@nValidate = @nValidate, @amazonGrund = 0, @amazonGrundString = NULL, @returnValue = @returnValue OUTPUT",
                    new pelriTix("@kAuftrag", parameter.Auftrag.kAuftrag), new pelriTix("@kBenutzer", BenutzerManager.Current.kAngemeldeterBenutzer),
                    new pelriTix("@nValidate", (parameter.Ausnahmen & alle) == alle ? 0 : 1));
                if (parameter.Einstellungen == AuftragStornoEinstellungen.StornogrundVerwenden && parameter.Stornogrund != null)
                {
                    DB.executeCommandSQL("UPDATE Verkauf.tAuftrag SET kAuftragStornogrund = @kAuftragStornogrund WHERE kAuftrag = @kAuftrag",
                        new pelriTix("@kAuftragStornogrund", parameter.Stornogrund.kAuftragStornogrund), new pelriTix("@kAuftrag", parameter.Auftrag.kAuftrag));
                }
            }
            catch (Exception ex)
            {
                result.AddError($"{parameter.Quelle}: {ex.Message}");
            }

            return result;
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
        public void SetKomplettAusgeliefertStatus(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, KomplettAusgeliefertStatus status, IDatabaseConnection connection = null)
        {
            var schluessel = auftraege.Select(auftrag => auftrag.kAuftrag).Distinct().ToList();
            if (schluessel.Count == 0)
            {
                return;
            }

            const string sql = "UPDATE Verkauf.tAuftrag SET nKomplettAusgeliefert = @nKomplettAusgeliefert WHERE nType = @nType AND kAuftrag IN @kAuftraege";
            var parameter = new { nKomplettAusgeliefert = (int)status, nType = (int)typ, kAuftraege = schluessel };
            using (var verbindung = connection.GetOrCreate())
            {
                verbindung.ExecuteNonQuery(sql, parameter);
            }
        }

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

        public void SetTextHinweis(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, string text) => SetText(auftraege, typ, "cHinweis", text);

        public void SetTextAnmerkung(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, string text) => SetText(auftraege, typ, "cAnmerkung", text);

        /// <summary>
        /// Sets the column of the texts (Verkauf.tAuftragText, where the order import writes the note and the remark) of those of
        /// the documents that are of the kind (nType).
        /// </summary>
        private static void SetText(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, string spalte, string text)
        {
            var aSchluessel = DB.CreateAnonymousParameters("k", auftraege.Select(auftrag => auftrag.kAuftrag).Distinct()).ToList();
            if (aSchluessel.Count == 0)
            {
                return;
            }

            DB.executeCommandSQL("UPDATE t SET t." + spalte + " = @cText FROM Verkauf.tAuftragText t JOIN Verkauf.tAuftrag a ON a.kAuftrag = t.kAuftrag "
                + "WHERE a.nType = @nType AND t.kAuftrag IN (" + string.Join(", ", aSchluessel.Select(oParameter => oParameter.ParameterName)) + ")",
                aSchluessel.Concat(new[] { new pelriTix("@cText", (object)text ?? DBNull.Value), new pelriTix("@nType", (int)typ) }).ToArray());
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

        public TypisierteAdresseDto LoadAuftragAdresse(VerkaufAuftragKey auftrag, AdressTyp adressTyp)
        {
            var oAdresse = cylatroAuftragadresseList.FindByAuftrag(auftrag.kAuftrag).FirstOrDefault(adresse => adresse.Adresstyp == adressTyp);
            if (oAdresse == null)
            {
                return new TypisierteAdresseDto { AdressTyp = adressTyp };
            }

            return new TypisierteAdresseDto
            {
                AdressTyp = adressTyp,
                Firma = oAdresse.cFirma,
                FirmaZusatz = oAdresse.cZusatz,
                Anrede = oAdresse.cAnrede,
                Titel = oAdresse.cTitel,
                Vorname = oAdresse.cVorname,
                Name = oAdresse.cName,
                Strasse = oAdresse.cStrasse,
                AdresseZusatz = oAdresse.cAdressZusatz,
                Postleitzahl = oAdresse.cPLZ,
                Ort = oAdresse.cOrt,
                Bundesland = oAdresse.cBundesland,
                Land = oAdresse.cLand,
                LandIso = oAdresse.cISO,
                Telefon = oAdresse.cTel,
                Mobil = oAdresse.cMobil,
                Fax = oAdresse.cFax,
                EMailAdresse = oAdresse.cMail,
                UstId = oAdresse.cUstId
            };
        }

        /// <summary>
        /// Writes the order's address row of the type (Verkauf.tAuftragAdresse, added with the order's customer where the order
        /// has none). With <see cref="SaveAddressOption.KopienRegistriert" /> a copy goes to the order's customer's addresses
        /// (dbo.tAdresse, not as standard) unless one of the type with the same first name, name, street and postcode is stored,
        /// the match the order import's address lookup uses.
        /// </summary>
        public void SaveAuftragAdresse(ITypisierteAdresse adresse, VerkaufAuftragKey auftrag, AdressTyp adressTyp, SaveAddressOption option)
        {
            object Wert(string text) => (object)text ?? DBNull.Value;
            var aParameter = new[]
            {
                new pelriTix("@kAuftrag", auftrag.kAuftrag), new pelriTix("@nTyp", (int)adressTyp),
                new pelriTix("@cFirma", Wert(adresse.Firma)), new pelriTix("@cZusatz", Wert(adresse.FirmaZusatz)),
                new pelriTix("@cAnrede", Wert(adresse.Anrede)), new pelriTix("@cTitel", Wert(adresse.Titel)),
                new pelriTix("@cVorname", Wert(adresse.Vorname)), new pelriTix("@cName", Wert(adresse.Name)),
                new pelriTix("@cStrasse", Wert(adresse.Strasse)), new pelriTix("@cAdressZusatz", Wert(adresse.AdresseZusatz)),
                new pelriTix("@cPLZ", Wert(adresse.Postleitzahl)), new pelriTix("@cOrt", Wert(adresse.Ort)),
                new pelriTix("@cBundesland", Wert(adresse.Bundesland)), new pelriTix("@cLand", Wert(adresse.Land)),
                new pelriTix("@cISO", Wert(adresse.LandIso)), new pelriTix("@cTel", Wert(adresse.Telefon)),
                new pelriTix("@cMobil", Wert(adresse.Mobil)), new pelriTix("@cFax", Wert(adresse.Fax)),
                new pelriTix("@cMail", Wert(adresse.EMailAdresse)), new pelriTix("@cUstId", Wert(adresse.UstId))
            };
            const string cSpalten = "cFirma, cZusatz, cAnrede, cTitel, cVorname, cName, cStrasse, cAdressZusatz, cPLZ, cOrt, cBundesland, cLand, cISO, cTel, cMobil, cFax, cMail";
            const string cWerte = "@cFirma, @cZusatz, @cAnrede, @cTitel, @cVorname, @cName, @cStrasse, @cAdressZusatz, @cPLZ, @cOrt, @cBundesland, @cLand, @cISO, @cTel, @cMobil, @cFax, @cMail";
            DB.executeCommandSQL("IF EXISTS (SELECT 1 FROM Verkauf.tAuftragAdresse WHERE kAuftrag = @kAuftrag AND nTyp = @nTyp) "
                + "UPDATE Verkauf.tAuftragAdresse SET cFirma = @cFirma, cZusatz = @cZusatz, cAnrede = @cAnrede, cTitel = @cTitel, cVorname = @cVorname, "
                + "cName = @cName, cStrasse = @cStrasse, cAdressZusatz = @cAdressZusatz, cPLZ = @cPLZ, cOrt = @cOrt, cBundesland = @cBundesland, "
                + "cLand = @cLand, cISO = @cISO, cTel = @cTel, cMobil = @cMobil, cFax = @cFax, cMail = @cMail, cUstId = @cUstId "
                + "WHERE kAuftrag = @kAuftrag AND nTyp = @nTyp "
                + "ELSE INSERT INTO Verkauf.tAuftragAdresse (kAuftrag, kKunde, nTyp, " + cSpalten + ", cUstId) "
                + "SELECT kAuftrag, kKunde, @nTyp, " + cWerte + ", @cUstId FROM Verkauf.tAuftrag WHERE kAuftrag = @kAuftrag",
                aParameter);

            if (option != SaveAddressOption.KopienRegistriert)
            {
                return;
            }

            DB.executeCommandSQL("INSERT INTO dbo.tAdresse (kKunde, nTyp, nStandard, " + cSpalten + ", cUSTID) "
                + "SELECT a.kKunde, @nTyp, 0, " + cWerte + ", @cUstId FROM Verkauf.tAuftrag a WHERE a.kAuftrag = @kAuftrag AND a.kKunde > 0 "
                + "AND NOT EXISTS (SELECT 1 FROM dbo.tAdresse WHERE kKunde = a.kKunde AND nTyp = @nTyp AND ISNULL(cVorname, '') = ISNULL(@cVorname, '') "
                + "AND ISNULL(cName, '') = ISNULL(@cName, '') AND ISNULL(cStrasse, '') = ISNULL(@cStrasse, '') AND ISNULL(cPLZ, '') = ISNULL(@cPLZ, ''))",
                aParameter);
        }
    }
}
