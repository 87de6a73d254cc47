namespace prireTec.classes.solsaTec
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Das Anlegen eines Lieferscheins aus einem Auftrag, wie das Lieferscheinfenster (melveFen LieferscheinGUI) es führt: die
    /// offenen Positionen des Auftrags mit der Menge, die das gewählte Lager liefern kann, die schon gelieferten Positionen,
    /// und das Speichern des neuen Lieferscheins mit seinen Positionen (spLieferscheinErstellen, spLieferscheinPosErstellen).
    /// Keine Datei hält diese Logik; die Spalten der Positionen sind die, die das Fenster liest. Die Menge eines Lagerartikels wird
    /// für die neue Position ausgebucht.
    /// </summary>
    public partial class cylatroLieferschein
    {
        private cylatroLieferscheinposList lPositionenOffen;
        private cylatroLieferscheinposList lPositionenGeliefert;

        /// <summary>
        /// Die noch nicht gelieferten Positionen des Auftrags (aus <see cref="createNewFromOrder"/>), jede mit der offenen
        /// Menge (AnzahlOffen), der lieferbaren (fMaxQty), der zu liefernden (fAnzahl) und dem Lager (MainWarenLagerPos, kLager).
        /// </summary>
        public cylatroLieferscheinposList PositionenOffen => lPositionenOffen ?? (lPositionenOffen = new cylatroLieferscheinposList());

        /// <summary>Die Positionen der Lieferscheine, die der Auftrag schon hat.</summary>
        public cylatroLieferscheinposList PositionenGeliefert => lPositionenGeliefert ?? (lPositionenGeliefert = new cylatroLieferscheinposList());

        /// <summary>
        /// Bereitet einen neuen Lieferschein zum Auftrag vor: liest seine offenen und gelieferten Positionen und rechnet die
        /// Liefermengen aus dem Lager <paramref name="kWarenLager"/>, ohne eines aus dem ersten der Versandlager.
        /// <paramref name="lWarenlagerAusgang"/> wird mit den Lagern ohne Lagerplatzverwaltung gefüllt, wenn es leer ist.
        /// </summary>
        public void createNewFromOrder(long kBestellung, cylatroWarenlagerList lWarenlagerAusgang, int kWarenLager)
        {
            this.kBestellung = (int)kBestellung;
            Auftrag = new cylatroBestellung(kBestellung);
            kBenutzer = DB.kAngemeldeterBenutzer;
            if (lWarenlagerAusgang.Count == 0)
                lWarenlagerAusgang.getAlleNormalenLagerOhneWms();
            this.lWarenlagerAusgang = lWarenlagerAusgang;
            int kLager = kWarenLager > 0 ? kWarenLager : lWarenlagerAusgang.Select(oLager => oLager.kWarenLager).FirstOrDefault();

            PositionenOffen.fillListFromDB(
                "SELECT tbestellpos.kBestellPos, tbestellpos.tArtikel_kArtikel AS kArtikel, tbestellpos.cArtNr, tbestellpos.cString AS cName, " +
                "tbestellpos.nType, ISNULL(tbestellpos.kKonfigitem, 0) AS kKonfigitem, tbestellpos.nAnzahl, " +
                "ISNULL(tArtikel.cLagerAktiv, 'N') AS cLagerAktiv, ISNULL(tArtikel.cLagerKleinerNull, 'N') AS cLagerKleinerNull, " +
                "ISNULL(tArtikel.nMHD, 0) AS nIstMHD, ISNULL(tArtikel.nCharge, 0) AS nIstCHARGE, " +
                // What the window's quantity edit and its batch dialog read: serial tracking, packaging unit, the ordered quantity of a
                // position in a bill of materials (the edit's packaging unit rule is the bill's: its message and its only other
                // reader, the bill branch, say so; a plain article is edited in the list), the bill of materials (its head position
                // and that position's quantity), batch and best-before flags, the quantity to deliver.
                "ISNULL(tArtikel.nSeriennummernVerfolgung, 0) AS cSeriennummernBetrag, ISNULL(tArtikel.fPackeinheit, 0) AS fPackeinheit, " +
                "CASE WHEN ISNULL(tbestellpos.kBestellStueckliste, 0) > 0 THEN tbestellpos.nAnzahl ELSE 0 END AS fMenge, ISNULL(tbestellpos.kBestellStueckliste, 0) AS kStueckliste, ISNULL(Stueckliste.nAnzahl, 0) AS fAnzahl_Stueckliste, " +
                "ISNULL(tArtikel.nCharge, 0) AS kCharge, ISNULL(tArtikel.nMHD, 0) AS kMerkmalWert, " +
                "tbestellpos.nAnzahl - ISNULL(Geliefert.fAnzahl, 0) AS fLieferMengeVSLieferung, " +
                // A serial tracked article's position is the batch dialog's "SR" position (the edit sends it there for its serial
                // tracking, and only "SR" gives it the serial numbers); its serials are the position's own, no component option's.
                "CASE WHEN ISNULL(tArtikel.nSeriennummernVerfolgung, 0) > 0 THEN @cPlausiKZSeriennummer ELSE '' END AS cPlausiKZ, " +
                "0 AS kCBPSeriennummernOptionsAuswahl, " +
                // What the window's drop shipping reads: the position's drop shipping supplier order position (the drop shipping
                // dialog links it to the delivery note position it writes for the order position: tLieferantenBestellungPos.kLieferscheinPos),
                // the ordered, open and drop shipped quantities, and the dialog's row type (an article's).
                "DropShipping.kLieferantenBestellungPos, DropShipping.kLieferantenBestellung, tbestellpos.nAnzahl AS Anzahl, " +
                "tbestellpos.nAnzahl - ISNULL(Geliefert.fAnzahl, 0) AS AnzahlOffen, ISNULL(DropShipping.fMenge, 0) AS AnzahlEx, @cPosTypeArtikel AS PosTypeExtended " +
                "FROM tbestellpos " +
                "LEFT JOIN tArtikel ON tArtikel.kArtikel = tbestellpos.tArtikel_kArtikel " +
                "LEFT JOIN tbestellpos AS Stueckliste ON Stueckliste.kBestellPos = tbestellpos.kBestellStueckliste " +
                "LEFT JOIN (SELECT kBestellPos, SUM(fAnzahl) AS fAnzahl FROM tLieferscheinPos GROUP BY kBestellPos) AS Geliefert ON Geliefert.kBestellPos = tbestellpos.kBestellPos " +
                "OUTER APPLY (SELECT MAX(tLieferantenBestellungPos.kLieferantenBestellungPos) AS kLieferantenBestellungPos, " +
                "MAX(tLieferantenBestellungPos.kLieferantenBestellung) AS kLieferantenBestellung, SUM(tLieferantenBestellungPos.fMenge) AS fMenge " +
                "FROM tLieferantenBestellungPos JOIN tLieferscheinPos AS DropShippingPos ON DropShippingPos.kLieferscheinPos = tLieferantenBestellungPos.kLieferscheinPos " +
                "WHERE DropShippingPos.kBestellPos = tbestellpos.kBestellPos) AS DropShipping " +
                "WHERE tbestellpos.tBestellung_kBestellung = @kBestellung AND tbestellpos.nAnzahl > ISNULL(Geliefert.fAnzahl, 0) " +
                "ORDER BY tbestellpos.kBestellPos",
                true, new pelriTix("@kBestellung", kBestellung),
                new pelriTix("@cPosTypeArtikel", cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Artikel]),
                new pelriTix("@cPlausiKZSeriennummer", "SR"));
            foreach (cylatroLieferscheinpos oPosition in PositionenOffen)
            {
                oPosition.set("MainWarenLagerPos", kLager);
                oPosition.set("kWarenlager", kLager);
                oPosition.set("oSpeicherMHD", (long)oPosition.kBestellPos);
                // The configuration's items carry their parent (kKonfigitem 0) as group, as the window groups them by cVaterID.
                oPosition.set("cVaterID", "");
            }

            PositionenGeliefert.fillListFromDB(
                "SELECT tLieferscheinPos.*, tLieferschein.cLieferscheinNr, tbestellpos.cArtNr, tbestellpos.cString AS cName FROM tLieferscheinPos " +
                "JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein " +
                "JOIN tbestellpos ON tbestellpos.kBestellPos = tLieferscheinPos.kBestellPos " +
                "WHERE tLieferschein.kBestellung = @kBestellung ORDER BY tLieferschein.kLieferschein, tLieferscheinPos.kLieferscheinPos",
                true, new pelriTix("@kBestellung", kBestellung));

            berechneAuslieferungsmenge();
        }

        private cylatroWarenlagerList lWarenlagerAusgang;

        /// <summary>
        /// Rechnet die Liefermenge jeder offenen Position neu (<see cref="berechneAuslieferungsmenge(cylatroLieferscheinpos, bool)"/>).
        /// Eine Position, die nichts mehr offen hat oder deren Menge über der bestellten (Anzahl) steht (das Fenster zählt nach
        /// einer Dropshipping-Bestellung, die sie ganz deckt, die bestellte Menge dazu), kommt zu den gelieferten: die Bestellung
        /// hat ihre Lieferscheinposition geschrieben. Nach einer Teilbestellung setzt das Fenster die Menge höchstens auf die
        /// Anzahl; der offene Rest bleibt offen.
        /// </summary>
        public void berechneAuslieferungsmenge()
        {
            foreach (cylatroLieferscheinpos oPosition in PositionenOffen.Where(oPosition => oPosition.getDouble("AnzahlOffen") <= 0 || oPosition.fAnzahl > oPosition.getDouble("Anzahl")).ToList())
            {
                PositionenOffen.Remove(oPosition);
                PositionenGeliefert.Add(oPosition);
            }
            foreach (cylatroLieferscheinpos oPosition in PositionenOffen)
                berechneAuslieferungsmenge(oPosition, false);
        }

        /// <summary>
        /// Rechnet die lieferbare Menge der Position (fMaxQty): die offene Menge, bei einem Lagerartikel höchstens der freie
        /// Bestand (nicht auf Picklisten reserviert) im Lager der Position, außer er darf unter Null (cLagerKleinerNull "Y": das
        /// Fenster liefert dann nach einer Dropshipping-Teilbestellung die ganze offene Menge). Mit <paramref name="bEingabeBehalten"/> bleibt eine
        /// eingegebene Menge zwischen 0 und fMaxQty stehen, sonst wird fMaxQty die Liefermenge.
        /// </summary>
        public void berechneAuslieferungsmenge(cylatroLieferscheinpos oPosition, bool bEingabeBehalten)
        {
            double fOffen = oPosition.getDouble("AnzahlOffen");
            double fMax = fOffen;
            double fFrei = 0;
            if (oPosition.get("cLagerAktiv", true) == "Y")
            {
                fFrei = cylatroWarenlager.FreierBestand(oPosition.getInt("MainWarenLagerPos"), oPosition.getInt("kArtikel"));
                if (oPosition.get("cLagerKleinerNull", true) != "Y")
                    fMax = System.Math.Max(0, System.Math.Min(fOffen, fFrei));
            }
            oPosition.set("fMaxQty", fMax);
            // The batch dialog (melveFen LieferscheinGuiMHD_Charge_SR) reads the position's warehouse as kLager and its stock there as fAngeliefert.
            oPosition.set("kLager", oPosition.getInt("MainWarenLagerPos"));
            oPosition.set("fAngeliefert", fFrei);
            if (!bEingabeBehalten || oPosition.fAnzahl < 0 || oPosition.fAnzahl > fMax)
                oPosition.fAnzahl = fMax;
        }

        /// <summary>Wahr, wenn der Auftrag schon eine Rechnung hat.</summary>
        public bool RechnungVorhanden => Auftrag.tRechnung_kRechnung > 0;

        /// <summary>Wahr, wenn die zu liefernden Positionen aus mehr als einem Lager kommen.</summary>
        public bool MehrereWarenLagerAusgewaehlt => isMehrAlsEinLagerAktiv();

        /// <summary>Wahr, wenn die Positionen mit einer Liefermenge aus mehr als einem Lager kommen.</summary>
        public bool isMehrAlsEinLagerAktiv()
        {
            return PositionenOffen.Where(oPosition => oPosition.fAnzahl > 0).Select(oPosition => oPosition.getInt("MainWarenLagerPos")).Distinct().Count() > 1;
        }

        /// <summary>Wahr, wenn eine Position aus einem Fulfillment-Lager der Liste geliefert wird.</summary>
        public bool isFullfillmentLieferschein(cylatroWarenlagerList lWarenlager)
        {
            var lFulfillment = lWarenlager.Where(oLager => oLager.nFulfillment > 0).Select(oLager => oLager.kWarenLager).ToList();
            return PositionenOffen.Any(oPosition => lFulfillment.Contains(oPosition.getInt("MainWarenLagerPos")));
        }

        /// <summary>
        /// Wahr, wenn jede offene Position ganz geliefert wird; sonst nennt <paramref name="cMeldung"/> die Positionen, die offen
        /// bleiben (mit <paramref name="bMitMengen"/> mit ihren Mengen).
        /// </summary>
        public bool bestellungWirdKomplettAusgeliefert(ref string cMeldung, bool bMitMengen)
        {
            var lOffenBleibend = PositionenOffen.Where(oPosition => oPosition.fAnzahl < oPosition.getDouble("AnzahlOffen")).ToList();
            cMeldung = string.Join("\n", lOffenBleibend.Select(oPosition => bMitMengen
                ? $"{oPosition.get("cArtNr", true)} {oPosition.get("cName", true)}: {oPosition.fAnzahl} / {oPosition.getDouble("AnzahlOffen")}"
                : $"{oPosition.get("cArtNr", true)} {oPosition.get("cName", true)}"));
            return lOffenBleibend.Count == 0;
        }

        /// <summary>Name und Beschreibung für den Kopf des Fensters: die Nummer des Lieferscheins (oder des Auftrags) und die Firma.</summary>
        public void FillGUIElements(ref string cName, ref string cBeschreibung)
        {
            cName = kLieferschein > 0 ? "» " + cLieferscheinNr : "» " + Auftrag.cBestellNr;
            cBeschreibung = Auftrag.cBestellNr;
        }

        /// <summary>
        /// Speichert den vorbereiteten Lieferschein mit dem Hinweis: die Nummer (<see cref="getLieferscheinNummer"/>), den
        /// Lieferschein und jede Position mit einer Liefermenge. Falsch, wenn keine Position eine Menge hat.
        /// </summary>
        public bool saveNewLieferscheinInDB(string cHinweis, cylatroWarenlagerList lWarenlager)
        {
            return SpeichereNeu(cHinweis, PositionenOffen.Where(oPosition => oPosition.fAnzahl > 0).ToList());
        }

        /// <summary>Speichert einen Lieferschein je Lager der zu liefernden Positionen (<see cref="saveNewLieferscheinInDB"/>).</summary>
        public cylatroLieferscheinList saveNewLieferscheineForMultilagerInDB(string cHinweis, cylatroWarenlagerList lWarenlager)
        {
            var lLieferscheine = new cylatroLieferscheinList();
            foreach (var oGruppe in PositionenOffen.Where(oPosition => oPosition.fAnzahl > 0).GroupBy(oPosition => oPosition.getInt("MainWarenLagerPos")))
            {
                var oLieferschein = new cylatroLieferschein { kBestellung = kBestellung, kBenutzer = kBenutzer, Auftrag = Auftrag };
                if (oLieferschein.SpeichereNeu(cHinweis, oGruppe.ToList()))
                    lLieferscheine.Add(oLieferschein);
            }
            return lLieferscheine;
        }

        private bool SpeichereNeu(string cHinweis, List<cylatroLieferscheinpos> lPositionen)
        {
            if (lPositionen.Count == 0)
                return false;
            cLieferscheinNr = getLieferscheinNummer(kBestellung, false);
            this.cHinweis = cHinweis ?? "";
            StoredProcedures.Versand_spLieferscheinErstellen(null, kBestellung, kBenutzer, cLieferscheinNr, this.cHinweis,
                System.DateTime.MinValue, System.DateTime.MinValue, 0, 0, 0, out int kNeu);
            if (kNeu < 1)
                return false;
            kLieferschein = kNeu;
            FilledFromDB = true;
            // The warehouse the note is delivered from; a fulfilment warehouse's note is a fulfilment note (the window makes its
            // fulfilment orders for it).
            var oLager = new cylatroWarenlager(lPositionen[0].getInt("MainWarenLagerPos"));
            set("kWarenlager", oLager.kWarenLager);
            if (oLager.nFulfillment > 0)
            {
                nFulfillment = 1;
                updateInDB();
            }
            foreach (cylatroLieferscheinpos oPosition in lPositionen)
            {
                StoredProcedures.Versand_spLieferscheinPosErstellen(null, kLieferschein, oPosition.kBestellPos, (decimal)oPosition.fAnzahl, "", 0, out int kPosition);
                oPosition.kLieferschein = kLieferschein;
                oPosition.kLieferscheinPos = kPosition;
                BucheAus(oPosition);
            }
            return true;
        }

        /// <summary>
        /// Bucht die Menge einer Lagerartikel-Position für ihre neue Lieferscheinposition aus dem Lager aus (wie die Auftragsübernahme
        /// ihre Warenausgänge bucht; die Prozedur der Position bucht nichts): aus den Wareneingängen, die ihr Korb der
        /// Haltbarkeiten und Chargen (<see cref="oSpeicherMHD"/>) hält, neu verteilt, wenn die Menge seitdem geändert wurde; die im
        /// Fenster gewählten Seriennummern gehören danach zur Lieferscheinposition.
        /// </summary>
        private static void BucheAus(cylatroLieferscheinpos oPosition)
        {
            if (oPosition.get("cLagerAktiv", true) == "Y")
            {
                long kKorb = oPosition.getInt64("oSpeicherMHD");
                int kLager = oPosition.getInt("MainWarenLagerPos");
                var lZeilen = oSpeicherMHD.GetDetails(kKorb, oPosition.fAnzahl, kLager, 0, false, false);
                if (System.Math.Abs(lZeilen.Sum(oZeile => oZeile.fAnzahl) - oPosition.fAnzahl) > 0.00001)
                    lZeilen = oSpeicherMHD.GetDetails(kKorb, oPosition.fAnzahl, kLager, 0, true, false);
                foreach (cylatroWarenlagerausgang oZeile in lZeilen)
                {
                    WarenLagerBestandsBuchung.ausbuchenFiFo(oZeile.kArtikel, oZeile.kWarenLagerPlatz, "", oZeile.fAnzahl,
                        WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, "", cylatroBuchungsartBase.Buchungsart.Auslieferung, "",
                        oZeile.kWarenLagerEingang, oPosition.kLieferscheinPos);
                }
            }
            foreach (bririLia oSeriennummer in oPosition.SeriennummernNurFuerDenAltenLieferschein ?? new bririLiaList())
            {
                if (oSeriennummer.kLagerArtikel > 0)
                    DB.executeCommandSQL("UPDATE tLagerArtikel SET kLieferscheinPos = @kLieferscheinPos WHERE kLagerArtikel = @kLagerArtikel",
                        new pelriTix("@kLieferscheinPos", oPosition.kLieferscheinPos), new pelriTix("@kLagerArtikel", oSeriennummer.kLagerArtikel));
            }
        }

        /// <summary>
        /// Liest für einen bestehenden Lieferschein seine Positionen (<see cref="PositionenAlt"/>) als die des Fensters:
        /// die offenen bleiben leer.
        /// </summary>
        public void holePositionenFuerLieferscheinGUImitExistierendemLieferschein()
        {
            PositionenOffen.Clear();
            PositionenGeliefert.Clear();
            // The window adds its columns to these positions and then shows them: they are kept, not read again on each access.
            var lPositionen = PositionenAlt;
            PositionenAlt = lPositionen;
            PositionenGeliefert.AddRange(lPositionen);
        }
    }
}
