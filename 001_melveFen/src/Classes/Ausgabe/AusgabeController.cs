using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Mail;
using melveFen.ControllerClasses;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Ausgabe
{
    /// <summary>
    /// The output of the program: it puts output elements out as their settings ask (print, fax, preview, file, mail)
    /// through the print manager and List &amp; Label's connector, and holds the templates of the template management,
    /// read from the database once and again after <see cref="Refresh"/>.
    /// </summary>
    public sealed class AusgabeController
    {
        /// <summary>The form types (tLLVorlage.nTyp) whose templates print the types of template sets.</summary>
        private static readonly Dictionary<Vorlagensettyp, cylatroDruckvorlage.VorlagenTypen> Formulartypen = new Dictionary<Vorlagensettyp, cylatroDruckvorlage.VorlagenTypen>
        {
            { Vorlagensettyp.Angebot, cylatroDruckvorlage.VorlagenTypen.Angebot },
            { Vorlagensettyp.Auftrag, cylatroDruckvorlage.VorlagenTypen.Auftrag },
            { Vorlagensettyp.Rechnung, cylatroDruckvorlage.VorlagenTypen.Rechnung },
            { Vorlagensettyp.Rechnungskorrektur, cylatroDruckvorlage.VorlagenTypen.Gutschrift },
            { Vorlagensettyp.Lieferschein, cylatroDruckvorlage.VorlagenTypen.Lieferschein },
            { Vorlagensettyp.Mahnung, cylatroDruckvorlage.VorlagenTypen.Mahnung },
            { Vorlagensettyp.Versandetikett, cylatroDruckvorlage.VorlagenTypen.Versandetikett },
            { Vorlagensettyp.Pickliste, cylatroDruckvorlage.VorlagenTypen.Picklist },
            { Vorlagensettyp.Lieferantenbestellung, cylatroDruckvorlage.VorlagenTypen.LieferantenBestellung },
            { Vorlagensettyp.Lieferantenbestellungerinnerung, cylatroDruckvorlage.VorlagenTypen.Rueckstandserinnerung },
            { Vorlagensettyp.Lieferantenpreisanfrage, cylatroDruckvorlage.VorlagenTypen.LieferantenBestellungPreisAnfrage },
            { Vorlagensettyp.Fulfillmentauftrag, cylatroDruckvorlage.VorlagenTypen.FulfillmentAuftrag },
            { Vorlagensettyp.Inventurdifferenzliste, cylatroDruckvorlage.VorlagenTypen.Inventurdifferenzliste }
        };

        public static AusgabeController Instance { get; } = new AusgabeController();

        private IVorlageRepository _vorlagen;

        private AusgabeController()
        {
        }

        /// <summary>The templates of the output.</summary>
        public IVorlageRepository Vorlagen => _vorlagen ??= new Vlg3VorlageRepository(
            new CompressionRepositoryDecorator(
                new CachingRepositoryDecorator(CachingRepositoryDecorator.GetDefaultCachePath(), new DatabaseRepository(new DatabaseConnection(DB.ConnectionFactory(), true)))));

        /// <summary>Drops the templates read, after the template management saved.</summary>
        public void Refresh()
        {
            _vorlagen = null;
        }

        /// <summary>
        /// Puts out each business object of the element in each mode of the settings, with the settings' template or else
        /// the first one of the element's type. A save or an export writes one file a document: the settings' file
        /// where there is one document, else that name with the document's key, or into the folder the settings name; a
        /// mail goes to the settings' recipient or else to the billing address of the document's order.
        /// </summary>
        public void Execute(IAusgabeElement ausgabeElement, AusgabeEinstellungen einstellungen)
        {
            if (einstellungen.Modus == AusgabeModus.Keine)
            {
                return;
            }

            if (ausgabeElement.Vorlagensettyp == null || !Formulartypen.TryGetValue(ausgabeElement.Vorlagensettyp, out cylatroDruckvorlage.VorlagenTypen formulartyp))
            {
                throw new InvalidOperationException(CoreAusgabeResources.Ausgabe_Ausgeben_Error_Unbekannter_VorlagenTyp_ + ausgabeElement.Vorlagensettyp);
            }

            List<cylatroObject> belege = ausgabeElement.GetBusinessTransactions<cylatroObject>(false).ToList();
            if (belege.Count == 0)
            {
                return;
            }

            int kVorlage = einstellungen.Vorlage != 0 ? einstellungen.Vorlage : CppAusgabeConnector.Vorlage((int)formulartyp, false);
            if (kVorlage == 0)
            {
                throw new InvalidOperationException(CoreAusgabeResources.AusgabeController_TryVorschau_Keine_Vorlagen_gefunden___bitte_in_der_Formularverwaltung_entsprechende_Vorlagen_anlegen_);
            }

            foreach (cylatroObject beleg in belege)
            {
                int kBeleg = Convert.ToInt32(beleg.GetIdentificationValue());
                if (einstellungen.Modus.HasFlag(AusgabeModus.Drucken))
                    CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, DruckVorgang.Druck, einstellungen.Drucker);
                if (einstellungen.Modus.HasFlag(AusgabeModus.Fax))
                    CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, DruckVorgang.Fax, string.Empty);
                if (einstellungen.Modus.HasFlag(AusgabeModus.Preview))
                    CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, DruckVorgang.Vorschau, string.Empty);
                if (einstellungen.Modus.HasFlag(AusgabeModus.Speichern))
                    CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, DruckVorgang.PDF, Datei(einstellungen.Pfad, ausgabeElement, kBeleg, belege.Count, ".pdf"));
                if (einstellungen.Modus.HasFlag(AusgabeModus.Export))
                {
                    string datei = Datei(einstellungen.Pfad, ausgabeElement, kBeleg, belege.Count, ".txt");
                    string endung = Path.GetExtension(datei).ToLowerInvariant();
                    CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, endung == ".mht" || endung == ".mhtml" ? DruckVorgang.MHTML : DruckVorgang.TEXT, datei);
                }
                if (einstellungen.Modus.HasFlag(AusgabeModus.Email))
                    PDFMail.SendMail(formulartyp, kVorlage, kBeleg, Empfaenger(einstellungen, beleg), string.Empty);
            }
        }

        /// <summary>The recipient of a document's mail: the settings' one, else the mail address of its order's billing address.</summary>
        private static string Empfaenger(AusgabeEinstellungen einstellungen, cylatroObject beleg)
        {
            if (!string.IsNullOrEmpty(einstellungen.Empfaenger))
            {
                return einstellungen.Empfaenger;
            }

            int kAuftrag = beleg.GetInt32OrDefault("tBestellung_kBestellung", beleg.GetInt32OrDefault("kBestellung"));
            return cylatroAuftragadresseList.FindByAuftrag(kAuftrag).FirstOrDefault(adresse => adresse.Adresstyp == AdressTyp.Rechnungsadresse)?.cMail ?? string.Empty;
        }

        /// <summary>The file of one document: the one named, the folder named with the element's name and the key, or the name with the key where there are several documents.</summary>
        private static string Datei(string pfad, IAusgabeElement ausgabeElement, int kBeleg, int anzahl, string endung)
        {
            if (string.IsNullOrEmpty(pfad) || Directory.Exists(pfad))
            {
                return Path.Combine(string.IsNullOrEmpty(pfad) ? Path.GetTempPath() : pfad, ausgabeElement + "_" + kBeleg + endung);
            }

            return anzahl == 1 ? pfad : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(pfad)), Path.GetFileNameWithoutExtension(pfad) + "_" + kBeleg + Path.GetExtension(pfad));
        }
    }
}
