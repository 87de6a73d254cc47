/*
 * Creates dunnings for open invoices and puts their letters out. Run opens the window only once at
 * least one dunning level exists. The CreateMahnung overloads all lead to the one taking a date,
 * which reads the levels once and handles each invoice on its own. For each invoice, Mahnen checks
 * the open item, picks the next level, and saves the letter and then its history row with the fee.
 * Ausgeben then prints, faxes, saves or mails that letter. A failure on one invoice is logged and
 * only turns the result to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using log4net;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Mail;
using melveFen.ControllerClasses;
using melveFen.Forms.Mahnwesen.OffenePosten;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Forms.Mahnwesen.Mahnlauf
{
    /// <summary>
    /// The dunning run: each open item is dunned at its next level (<see cref="NextMahnstufeFinder"/>); the dunning is
    /// kept in the invoice's dunning history (tZahlungserinnerung) with its letter (tMahnung), which is put out as asked.
    /// </summary>
    public static class MahnlaufController
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MahnlaufController));

        /// <summary>
        /// Opens the dunning run over the open items, once the dunning levels are set up.
        /// </summary>
        public static void Run()
        {
            // Without any level a message is shown and no window opens.
            if (!cylatroMahnstufeList.FindAll().Any())
            {
                MessageBox.Show(MahnwesenMahnlaufResource.BeimOeffnenDesDialogs_Messagebox_KeineMahnstufenKonfiguriert, MahnwesenMahnlaufResource.Dialog_Titel);
                return;
            }

            using (var form = new MahnlaufForm())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// True when a dunning letter was created for the invoice.
        /// </summary>
        public static bool CreateMahnung(int kRechnung, OffenePostenListView.ExportTyp exportTyp)
        {
            return CreateMahnung(new[] { kRechnung }, exportTyp);
        }

        /// <summary>
        /// True when a dunning letter was created for every invoice.
        /// </summary>
        public static bool CreateMahnung(IEnumerable<int> rechnungen, OffenePostenListView.ExportTyp exportTyp)
        {
            // The dunning date defaults to today's date with no time part.
            return CreateMahnung(rechnungen, exportTyp, DateTime.Today);
        }

        /// <summary>
        /// Dunns the invoices on the dunning date; true when a dunning letter was created for every invoice.
        /// </summary>
        public static bool CreateMahnung(IEnumerable<int> rechnungen, OffenePostenListView.ExportTyp exportTyp, DateTime mahndatum)
        {
            // The levels are read once and shared by every invoice of the run.
            var mahnstufen = cylatroMahnstufeList.FindAll();
            var alleErstellt = true;
            foreach (var kRechnung in rechnungen)
            {
                // Each invoice has its own try. A missing open item, a dunning stop, a missing
                // template or an output error is logged, and the run goes on with the next
                // invoice. An empty list leaves the result true. Nothing here undoes the rows
                // Mahnen saved when Ausgeben throws afterwards.
                try
                {
                    Ausgeben(Mahnen(kRechnung, mahnstufen, mahndatum), exportTyp);
                }
                catch (Exception ex)
                {
                    Logger.Error($"Mahnung für Rechnung {kRechnung}", ex);
                    alleErstellt = false;
                }
            }

            return alleErstellt;
        }

        private static cylatroMahnung Mahnen(int kRechnung, IReadOnlyCollection<cylatroMahnstufe> mahnstufen, DateTime mahndatum)
        {
            // Only the first open item of the invoice is used. Having none throws, which marks the
            // invoice as failed.
            var posten = cylatroLvoffenepostenList.FindByRechnung(kRechnung).FirstOrDefault()
                         ?? throw new InvalidOperationException("Die Rechnung hat keinen offenen Posten.");
            // Any non-zero nMahnstopp blocks the dunning before anything is saved.
            if (posten.nMahnstopp != 0)
            {
                throw new InvalidOperationException("Für die Rechnung ist ein Mahnstopp gesetzt.");
            }

            var rechnung = new cylatroRechnung(kRechnung);
            // A level key of 0 or less, or a key that is not among the loaded levels, gives null
            // as the current level.
            var aktuelleMahnstufe = posten.kMahnstufe > 0 ? mahnstufen.FirstOrDefault(mahnstufe => mahnstufe.kMahnstufe == posten.kMahnstufe) : null;
            var mahnstufe = NextMahnstufeFinder.GetMahnstufeFor(mahnstufen, new FirmaKey(rechnung.kFirma), new KundenGruppeKey(rechnung.kKundenGruppe), aktuelleMahnstufe);

            // The letter is saved before the history row, so that row can take the letter's
            // kMahnung.
            var mahnung = new cylatroMahnung { kRechnung = kRechnung, nStuffe = mahnstufe.nStufe, kFirma = rechnung.kFirma, kSprache = rechnung.Auftrag.kSprache };
            mahnung.Save();

            // Default interest: the level's yearly rate on the open amount for the days past the payment target.
            var verzugstage = Math.Max(0, (mahndatum.Date - posten.dZahlungsziel.Date).Days);
            // The payment deadline is the dunning date plus the level's nZahlungsfrist days. Fee
            // example: flat fee 5.00, open amount 200.00, rate 5, and 30 days past the target give
            // 200 × 5 / 100 × 30 / 365 = 0.8219, rounded to 0.82, so the fee is 5.82. A dunning
            // date on or before the target gives 0 days, so only the flat fee is charged.
            new cylatroZahlungserinnerung
            {
                kRechnung = kRechnung,
                kMahnstufe = mahnstufe.kMahnstufe,
                kMahnung = mahnung.kMahnung,
                dMahndatum = mahndatum,
                dZahlungsziel = posten.dZahlungsziel,
                dZahlungsfrist = mahndatum.AddDays(mahnstufe.nZahlungsfrist),
                fBrutto = posten.fBrutto,
                fGebuehr = mahnstufe.fGebuehrPauschal + Math.Round(posten.fOffen * mahnstufe.fVerzugszinssatz / 100m * verzugstage / 365m, 2),
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                dErstellt = DateTime.Now
            }.Save();
            return mahnung;
        }

        private static void Ausgeben(cylatroMahnung mahnung, OffenePostenListView.ExportTyp exportTyp)
        {
            // With Keiner the dunning is still saved, but nothing is put out and no template is
            // needed.
            if (exportTyp == OffenePostenListView.ExportTyp.Keiner)
            {
                return;
            }

            var kVorlage = CppAusgabeConnector.Vorlage((int)cylatroDruckvorlage.VorlagenTypen.Mahnung, false);
            // A template key of 0 means there is no dunning template. The throw counts the invoice
            // as failed in CreateMahnung.
            if (kVorlage == 0)
            {
                throw new InvalidOperationException("Es gibt keine Vorlage für Mahnungen.");
            }

            if (exportTyp == OffenePostenListView.ExportTyp.Mailen)
            {
                var rechnung = mahnung.Rechnung;
                // The mail goes to the billing address of the invoice's order. Without such an
                // address, a null mail address is passed on.
                var rechnungsadresse = cylatroAuftragadresseList.FindByAuftrag(rechnung.tBestellung_kBestellung).FirstOrDefault(adresse => adresse.Adresstyp == AdressTyp.Rechnungsadresse);
                PDFMail.SendMail(cylatroDruckvorlage.VorlagenTypen.Mahnung, kVorlage, mahnung.kMahnung, rechnungsadresse?.cMail, string.Empty);
                return;
            }

            // Faxen maps to fax and Speichern to PDF. Any other type, Drucken included, goes to
            // the printer.
            var geraet = exportTyp == OffenePostenListView.ExportTyp.Faxen ? DruckVorgang.Fax
                : exportTyp == OffenePostenListView.ExportTyp.Speichern ? DruckVorgang.PDF
                : DruckVorgang.Druck;
            cylatroDruckManager.LLDrucke(cylatroDruckvorlage.VorlagenTypen.Mahnung, kVorlage, mahnung.kMahnung, mahnung.kFirma, mahnung.kSprache,
                cylatroDruckManager.GetDruckDeviceString(geraet), string.Empty, mahnung.Kunde.kKundenGruppe, cylatroDruckManager.GetSteuerzone(), string.Empty);
        }
    }
}
