using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using Microsoft.Data.SqlClient;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;

namespace prireTec.classes.Models.Amazon.Retouren
{
    /// <summary>
    /// Die Gutschriften (Rechnungskorrekturen) zu den Retouren, die Amazon meldet (Amazon.vRetouren): je Retoure eine
    /// Gutschrift auf die Rechnung ihres Auftrags über die zurückgegebene Menge der Auftragsposition mit ihrer SKU,
    /// zugeordnet in Amazon.tRetourPosGutschriftMapping; die Retoure bekommt den Gutschriftstatus 1.
    /// </summary>
    public class AmazonRetourenRepository : IAmazonRetourenRepository
    {
        /// <summary>Der Name der laufenden Nummer der Gutschriften (tLaufendeNummern), je Firma.</summary>
        private const string LaufendeNummerGutschrift = "Gutschrift";

        /// <summary>Die Spalten, die eine Gutschrift von ihrem Beleg übernimmt.</summary>
        private static readonly string[] BelegSpalten =
        {
            "kRechnungsAdresse", "kSprache", "kPlattform", "cWaehrung", "fFaktor", "cVersandlandWaehrung", "fVersandlandWaehrungFaktor"
        };

        public AmazonRetourenRepository()
        {
        }

        /// <summary>
        /// Für die FBA-Rechnungskorrektur, die auf <paramref name="connection"/> läuft: die Gutschriften schreibt das
        /// Repository über die Datensätze, die dieselbe Datenbank öffnen.
        /// </summary>
        public AmazonRetourenRepository(SqlConnection connection)
        {
        }

        /// <summary>
        /// Die Retourenpositionen aus Amazon.vRetouren, eingeschränkt nach Bearbeitungsstand (nStatus), Fulfillment-Center,
        /// Versandart (cFulfillmentId: AFN oder MFN), Zustand, Rückgabegrund, Artikel (SKU, Name, ASIN) und Bestellung
        /// (Amazon-Bestellnummer oder Auftragsnummer) und dem Zeitraum der Rückgabe; die Werte gehen als Parameter.
        /// </summary>
        public IEnumerable<AmazonRetoure> GetAllRetouren(string cStatus, string cFulfillmentCenter, string cFulfillmentId, string cZustand,
            string cGrund, string cArtikel, string cBestellung, BusinessLayer.Marktplatzverwaltung.AmazonGeneral.AmazonZeitraum zeitraum, bool bNurMitAuftrag)
        {
            var lBedingungen = new List<string>();
            var lParameter = new List<pelriTix>();
            void Wo(string cBedingung, string cName, object oWert)
            {
                lBedingungen.Add(cBedingung);
                lParameter.Add(new pelriTix(cName, oWert));
            }
            bool Gesetzt(string cWert) => !string.IsNullOrEmpty(cWert) && cWert != "-1";

            if (Gesetzt(cStatus) && int.TryParse(cStatus, out int nStatus))
                Wo("vRetouren.nStatus = @nStatus", "@nStatus", nStatus);
            if (Gesetzt(cFulfillmentCenter))
                Wo("vRetouren.cFulfillmentCenter = @cFulfillmentCenter", "@cFulfillmentCenter", cFulfillmentCenter);
            if (Gesetzt(cFulfillmentId))
                Wo("vRetouren.cFulfillmentId = @cFulfillmentId", "@cFulfillmentId", cFulfillmentId);
            if (Gesetzt(cZustand))
                Wo("vRetouren.cArtikelzustand = @cZustand", "@cZustand", cZustand);
            if (Gesetzt(cGrund))
                Wo("vRetouren.cRueckgabegrund = @cGrund", "@cGrund", cGrund);
            if (!string.IsNullOrEmpty(cArtikel))
                Wo("(vRetouren.cSellerSKU LIKE @cArtikel OR vRetouren.cArtikelname LIKE @cArtikel OR vRetouren.cASIN LIKE @cArtikel)", "@cArtikel", "%" + cArtikel + "%");
            if (!string.IsNullOrEmpty(cBestellung))
                Wo("(vRetouren.cOrderId LIKE @cBestellung OR vRetouren.cAuftragsNr LIKE @cBestellung)", "@cBestellung", "%" + cBestellung + "%");
            if (zeitraum.Von is DateTime dVon)
                Wo("vRetouren.dRetourzeit >= @dVon", "@dVon", dVon);
            if (zeitraum.Bis is DateTime dBis)
                Wo("vRetouren.dRetourzeit < @dBis", "@dBis", dBis);
            if (bNurMitAuftrag)
                lBedingungen.Add("vRetouren.kBestellung > 0");

            var lRetouren = new cylatroVretourenList();
            lRetouren.fillListFromDB("SELECT * FROM Amazon.vRetouren"
                + (lBedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", lBedingungen) : string.Empty)
                + " ORDER BY vRetouren.dEingelesen", true, lParameter.ToArray());
            return ((List<cylatroVretouren>)lRetouren).Select(oRetoure => new AmazonRetoure(oRetoure)).ToList();
        }

        /// <summary>
        /// Wie <see cref="CreateGutschriftOrStornoForAllRetouren(IRechnungCreateService)"/>, wie der Abgleich des Hosts es
        /// nach dem letzten Schritt aufruft.
        /// </summary>
        public void CreateGutschriftOrStornoForAllRetouren()
        {
            CreateGutschriftOrStornoForAllRetouren(null);
        }

        /// <summary>
        /// Erstellt die Gutschriften aller Retouren, die einem Auftrag zugeordnet sind und noch keine Gutschrift haben
        /// (Gutschriftstatus 0). Storniert wird nichts: keine Datei sagt, wann eine Retoure storniert statt gutgeschrieben
        /// wird.
        /// </summary>
        public void CreateGutschriftOrStornoForAllRetouren(IRechnungCreateService rechnungCreateService)
        {
            var lRetouren = new cylatroVretourenList();
            lRetouren.fillListFromDB("SELECT * FROM Amazon.vRetouren WHERE nGutschriftStatus = 0 AND kBestellung > 0", true);
            CreateGutschrift(((List<cylatroVretouren>)lRetouren).Select(oRetoure => new AmazonRetoure(oRetoure)).ToList(), rechnungCreateService);
        }

        /// <summary>
        /// Erstellt zu jeder Retoure ihre Gutschrift mit der nächsten Gutschriftsnummer der Firma; was nicht ging, steht in
        /// <see cref="GutSchriftStornoReturnObjekt.lFehler"/>. Eine Retoure ohne Auftragsposition mit ihrer SKU zählt als
        /// <see cref="GutSchriftStornoReturnObjekt.Fehler.KeineAuftragsPos"/>, eine ohne Rechnung ihres Auftrags als
        /// <see cref="GutSchriftStornoReturnObjekt.Fehler.ErstellungGutschriftFehlgeschlagen"/>; eine Rechnung wird dafür nicht
        /// erstellt, <paramref name="rechnungCreateService"/> wird nicht gebraucht.
        /// </summary>
        public GutSchriftStornoReturnObjekt CreateGutschrift(List<AmazonRetoure> lRetouren, IRechnungCreateService rechnungCreateService)
        {
            var oErgebnis = new GutSchriftStornoReturnObjekt();
            foreach (AmazonRetoure oRetoure in lRetouren)
            {
                if (HoleAuftragsPositionen(oRetoure).Count == 0)
                {
                    oErgebnis.lFehler.Add(GutSchriftStornoReturnObjekt.Fehler.KeineAuftragsPos);
                    continue;
                }

                bool bExistiert = false;
                List<cylatroGutschrift> lGutschriften = CorrectInvoiceCorrection(oRetoure, rechnungCreateService, ref bExistiert).ToList();
                if (lGutschriften.Count == 0)
                {
                    oErgebnis.lFehler.Add(GutSchriftStornoReturnObjekt.Fehler.ErstellungGutschriftFehlgeschlagen);
                    continue;
                }

                foreach (cylatroGutschrift oGutschrift in lGutschriften)
                {
                    oGutschrift.cGutschriftNr = GenerateNewGutschriftNr(oGutschrift);
                    oGutschrift.updateInDB();
                }

                oErgebnis.ErstellteGutschriften += lGutschriften.Count;
                oErgebnis.BearbeitetePositionen++;
            }

            return oErgebnis;
        }

        /// <summary>
        /// Die Gutschriften, die die Retoure haben sollte, ohne Nummer angelegt: eine auf die letzte Rechnung ihres
        /// Auftrags mit der zurückgegebenen Menge der Auftragspositionen mit ihrer SKU, zu ihrem Preis. Keine, wenn die
        /// Retoure schon eine Gutschrift hat (Gutschriftstatus nicht 0), keine Menge, oder ihr Auftrag keine Rechnung oder
        /// keine Position mit der SKU hat. <paramref name="exist"/> sagt, ob der Retoure schon eine Gutschrift zugeordnet war.
        /// </summary>
        public IEnumerable<cylatroGutschrift> CorrectInvoiceCorrection(AmazonRetoure amazonRetoure, IRechnungCreateService rechnungCreateService, ref bool exist)
        {
            // Der Gutschriftstatus wird neu gelesen: die FBA-Rechnungskorrektur gibt die Retouren vorher wieder frei.
            var oRetoure = new cylatroVretouren();
            oRetoure.fillFromDB("SELECT * FROM Amazon.vRetouren WHERE kAmazonRetourPos = @kAmazonRetourPos",
                new pelriTix("@kAmazonRetourPos", amazonRetoure.kAmazonRetourPos));
            exist = DB.getScalar("SELECT COUNT(*) FROM Amazon.tRetourPosGutschriftMapping WHERE kAmazonRetourPos = @kAmazonRetourPos",
                new pelriTix("@kAmazonRetourPos", amazonRetoure.kAmazonRetourPos)) != "0";

            List<cylatroObject> lPositionen = HoleAuftragsPositionen(amazonRetoure);
            cylatroRechnung oRechnung = amazonRetoure.Auftrag.LetzteRechnung;
            if (oRetoure.nGutschriftStatus != 0 || oRetoure.nMenge <= 0 || oRechnung.kRechnung <= 0 || lPositionen.Count == 0)
            {
                return Enumerable.Empty<cylatroGutschrift>();
            }

            var oGutschrift = new cylatroGutschrift
            {
                kRechnung = oRechnung.kRechnung,
                kKunde = oRechnung.tKunde_kKunde,
                kFirma = oRechnung.kFirma,
                kBenutzer = amazonRetoure.User.kBenutzer,
                kZahlungsart = amazonRetoure.kZahlungsartFromUser,
                dErstellt = DateTime.Now,
                cText = "Amazon-Retoure " + amazonRetoure.OrderId,
            };

            // Adresse, Sprache, Plattform und Währung wie die Rechnungskorrekturen aus Amazons VCS-Daten, hier von der Rechnung.
            foreach (string cSpalte in BelegSpalten.Where(oRechnung.memberExists))
            {
                cylatroMember oWert = oRechnung.getMember(cSpalte);
                oGutschrift.addOrSetMember(cSpalte, oWert.getWert(), oWert.getSqlDbTyp());
            }

            // Die zurückgegebene Menge wird auf die Positionen mit der SKU verteilt, jede höchstens mit ihrer Menge.
            var lGutschriftPositionen = new List<cylatroGutschriftpos>();
            decimal nOffen = oRetoure.nMenge;
            foreach (cylatroObject oPosition in lPositionen.TakeWhile(oPosition => nOffen > 0))
            {
                decimal nAnzahl = Math.Min(nOffen, oPosition.GetDecimalOrDefault("nAnzahl"));
                nOffen -= nAnzahl;
                lGutschriftPositionen.Add(new cylatroGutschriftpos
                {
                    kBestellpos = oPosition.getInt("kBestellPos"),
                    tArtikel_kArtikel = oPosition.getInt("tArtikel_kArtikel"),
                    cArtNr = oPosition.get("cArtNr", true),
                    cString = oPosition.get("cString", true),
                    nAnzahl = nAnzahl,
                    fVKPreis = oPosition.GetDecimalOrDefault("fVKPreis"),
                    fVKNetto = oPosition.GetDecimalOrDefault("fVKNetto"),
                    fMwSt = oPosition.GetDecimalOrDefault("fMwSt"),
                });
            }

            oGutschrift.fPreis = lGutschriftPositionen.Sum(oPosition => oPosition.nAnzahl * oPosition.fVKPreis);
            SpeichereGutschrift(oGutschrift, lGutschriftPositionen);
            new cylatroRetourposgutschriftmapping { kAmazonRetourPos = amazonRetoure.kAmazonRetourPos, kGutschrift = oGutschrift.kGutschrift }.insertInDB();
            DB.executeCommandSQL("UPDATE dbo.pf_amazon_retourpos SET nGutschriftStatus = 1 WHERE kAmazonRetourPos = @kAmazonRetourPos",
                new pelriTix("@kAmazonRetourPos", amazonRetoure.kAmazonRetourPos));
            return new[] { oGutschrift };
        }

        /// <summary>Die nächste Nummer der laufenden Nummer "Gutschrift" der Firma der Gutschrift, vergeben.</summary>
        public string GenerateNewGutschriftNr(cylatroGutschrift gutschrift)
        {
            return cylatroLaufendenummern.GetNextLaufendeNummer(gutschrift.kFirma, LaufendeNummerGutschrift, true);
        }

        /// <summary>
        /// Die Gutschrift, die <paramref name="copy"/> aufhebt: auf derselben Rechnung, mit der Nummer
        /// <paramref name="gutschriftsNr"/> und "#001", negativem Betrag und negativen Mengen ihrer Positionen, der
        /// Zahlungsart des Benutzers, und einem Text, der die neuen Gutschriften <paramref name="newGutschriften"/> nennt.
        /// Der Fulfillment-Status wird nicht gespeichert: keine Datei nennt eine Spalte dafür.
        /// </summary>
        public cylatroGutschrift CreateInverseGutschrift(InverseGutschrift copy, int kZahlungsart, string gutschriftsNr, string newGutschriften, FbaRetoureFullfilmentStatus fbaRetoureFullfilmentStatus)
        {
            var oOriginal = new cylatroGutschrift(copy.GutschriftId);
            var oGutschrift = new cylatroGutschrift
            {
                kRechnung = copy.RechnungId,
                kKunde = oOriginal.kKunde,
                kFirma = oOriginal.kFirma,
                kBenutzer = oOriginal.kBenutzer,
                kZahlungsart = kZahlungsart,
                dErstellt = DateTime.Now,
                cGutschriftNr = gutschriftsNr + "#001",
                fPreis = -copy.Preis,
                cText = "Hebt die Rechnungskorrektur " + gutschriftsNr + " auf"
                    + (string.IsNullOrEmpty(newGutschriften) ? "." : ", ersetzt durch " + newGutschriften + "."),
            };

            List<cylatroGutschriftpos> lPositionen = oOriginal.Positionen.Select(oPosition =>
            {
                var oUmgekehrt = new cylatroGutschriftpos();
                oUmgekehrt.fillFromCylatroObject(oPosition, cylatroObject.CopyOptions.IgnorePrimaryKey);
                oUmgekehrt.nAnzahl = -oPosition.nAnzahl;
                return oUmgekehrt;
            }).ToList();

            SpeichereGutschrift(oGutschrift, lPositionen);
            return oGutschrift;
        }

        /// <summary>Löscht die Zuordnungen von Retouren zu Gutschriften, die es nicht mehr gibt.</summary>
        public static void CleanInvalidData(SqlConnection connection)
        {
            connection.ExecuteNonQuery(@"DELETE tRetourPosGutschriftMapping
FROM Amazon.tRetourPosGutschriftMapping
LEFT JOIN dbo.tgutschrift ON tgutschrift.kGutschrift = tRetourPosGutschriftMapping.kGutschrift
WHERE tgutschrift.kGutschrift IS NULL");
        }

        /// <summary>Die Positionen des Auftrags der Retoure, deren Artikelnummer ihre SKU ist.</summary>
        private static List<cylatroObject> HoleAuftragsPositionen(AmazonRetoure amazonRetoure)
        {
            return DB.getDataRows("SELECT * FROM tbestellpos WHERE tBestellung_kBestellung = @kBestellung AND cArtNr = @cArtNr ORDER BY kBestellPos",
                    new pelriTix("@kBestellung", amazonRetoure.kBestellung), new pelriTix("@cArtNr", amazonRetoure.cArtNr ?? ""))
                .Rows.Cast<System.Data.DataRow>()
                .Select(oZeile =>
                {
                    var oPosition = new cylatroObject();
                    oPosition.fillFromDataRow(oZeile);
                    return oPosition;
                })
                .ToList();
        }

        private static void SpeichereGutschrift(cylatroGutschrift oGutschrift, List<cylatroGutschriftpos> lPositionen)
        {
            oGutschrift.insertInDB();
            foreach (cylatroGutschriftpos oPosition in lPositionen)
            {
                oPosition.tGutschrift_kGutschrift = oGutschrift.kGutschrift;
                oPosition.insertInDB();
            }
        }

        /// <summary>Was das Erstellen der Gutschriften zu den gewählten Retouren ergab.</summary>
        public class GutSchriftStornoReturnObjekt
        {
            /// <summary>Warum eine Retoure nicht bearbeitet wurde.</summary>
            public enum Fehler
            {
                GrundNichtUnterstuetzt,
                ErstellungGutschriftFehlgeschlagen,
                KeineAuftragsPos
            }

            /// <summary>Je nicht bearbeiteter Retoure ihr Fehler.</summary>
            public List<Fehler> lFehler { get; } = new List<Fehler>();

            public int BearbeitetePositionen { get; set; }

            public int ErstellteGutschriften { get; set; }

            public int ErstellteRechnung { get; set; }
        }
    }
}
