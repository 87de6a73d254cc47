using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Templates.Renderer;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Mailing;
using JalteVan;
using lanvaFen;
using melveFen.Classes.Ausgabe.Mailen;
using melveFen.Classes.Ausgabe.Mailen.Factories;
using melveFen.Classes.Ausgabe.Prozesse;
using melveFen.Classes.Ausgabe.Queues;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Mail;
using melveFen.ControllerClasses;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.Templates.Renderer;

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
            { Vorlagensettyp.Packliste, cylatroDruckvorlage.VorlagenTypen.Packliste },
            { Vorlagensettyp.Lagerpackliste, cylatroDruckvorlage.VorlagenTypen.LagerPackliste },
            { Vorlagensettyp.Pickliste, cylatroDruckvorlage.VorlagenTypen.Picklist },
            { Vorlagensettyp.Lieferantenbestellung, cylatroDruckvorlage.VorlagenTypen.LieferantenBestellung },
            { Vorlagensettyp.Lieferantenbestellungerinnerung, cylatroDruckvorlage.VorlagenTypen.Rueckstandserinnerung },
            { Vorlagensettyp.Lieferantenpreisanfrage, cylatroDruckvorlage.VorlagenTypen.LieferantenBestellungPreisAnfrage },
            { Vorlagensettyp.Fulfillmentauftrag, cylatroDruckvorlage.VorlagenTypen.FulfillmentAuftrag },
            { Vorlagensettyp.Inventurdifferenzliste, cylatroDruckvorlage.VorlagenTypen.Inventurdifferenzliste },
            { Vorlagensettyp.Artikeletikett, cylatroDruckvorlage.VorlagenTypen.Artikel },
            { Vorlagensettyp.Lagerplatzetikett, cylatroDruckvorlage.VorlagenTypen.Lagerplatz },
            { Vorlagensettyp.Einlagerungsliste, cylatroDruckvorlage.VorlagenTypen.Wareneingang },
            { Vorlagensettyp.Kundendetails, cylatroDruckvorlage.VorlagenTypen.Kundendetails }
        };

        public static AusgabeController Instance { get; } = new AusgabeController();

        private IVorlageRepository _vorlagen;

        private AusgabeController()
        {
        }

        /// <summary>The templates of the output.</summary>
        public IVorlageRepository Vorlagen => _vorlagen ??= new Vlg3VorlageRepository(
            new CompressionRepositoryDecorator(
                new CachingRepositoryDecorator(CachingRepositoryDecorator.GetDefaultCachePath(), new DatabaseRepository(DB.DatabaseConnection()))));

        /// <summary>Drops the templates read, after the template management saved.</summary>
        public void Refresh()
        {
            _vorlagen = null;
        }

        /// <summary>
        /// Opens the extended output settings ("Erweitert…") for the element; true where the user confirmed them and the
        /// element was put out with them.
        /// </summary>
        public bool Erweitert(IAusgabeElement ausgabeElement, AusgabeEinstellungen einstellungen = null)
        {
            einstellungen ??= new AusgabeEinstellungen(ausgabeElement);
            if (!AusgabeEinstellungenAuswahl.Run(einstellungen, ausgabeElement))
            {
                return false;
            }

            Execute(ausgabeElement, einstellungen);
            return true;
        }

        /// <summary>Shows the preview of the element with the template set of the settings' mode (print, fax or save).</summary>
        public void Vorschau(IAusgabeElement ausgabeElement, AusgabeEinstellungen einstellungen, AusgabeModus modus)
        {
            AusgabeEinstellungenBase einstellung = modus == AusgabeModus.Fax ? einstellungen.Faxen
                : modus == AusgabeModus.Speichern ? einstellungen.Speichern
                : (AusgabeEinstellungenBase)einstellungen.Drucken;
            var vorschau = new AusgabeEinstellungen(ausgabeElement, AusgabeModus.Preview, einstellung?.Vorlagenset, einstellungen.Drucken?.AvailableTemplateSets) { Vorlage = einstellungen.Vorlage };
            Execute(ausgabeElement, vorschau);
        }

        /// <summary>
        /// Puts out each business object of the element in each mode of the settings that is on. A print, a preview or a
        /// save goes through the List &amp; Label project of the first template of the mode's template set where the set
        /// has one (a save: the set's save template's, where it has one), to the printers and copies of the settings; else,
        /// and for fax, export and mail, through the template of the form type: the settings' one, or else the first one
        /// of the element's type. A save or an export writes one file a document: the settings' file where there is one
        /// document, else that name with the document's key, or into the folder the settings name (a save under the file
        /// name that the set's save template gives); a mail goes to the settings' recipient or else to the document's.
        /// Returns the jobs that still run in the background (the mails waiting on the mail queue); all else is done.
        /// </summary>
        public ProzessBase[] Execute(IAusgabeElement ausgabeElement, AusgabeEinstellungen einstellungen)
        {
            var prozesse = new List<ProzessBase>();
            if (einstellungen.Modus == AusgabeModus.Keine)
            {
                return prozesse.ToArray();
            }

            if (ausgabeElement.Vorlagensettyp == null || !Formulartypen.TryGetValue(ausgabeElement.Vorlagensettyp, out cylatroDruckvorlage.VorlagenTypen formulartyp))
            {
                throw new InvalidOperationException(CoreAusgabeResources.Ausgabe_Ausgeben_Error_Unbekannter_VorlagenTyp_ + ausgabeElement.Vorlagensettyp);
            }

            List<cylatroObject> belege = ausgabeElement.GetBusinessTransactions<cylatroObject>(false).ToList();
            if (belege.Count == 0)
            {
                return prozesse.ToArray();
            }

            bool aktiv(AusgabeEinstellungenBase einstellung) => einstellung != null && einstellung.IstAktiv;
            byte[] druckprojekt = aktiv(einstellungen.Drucken) || einstellungen.Modus.HasFlag(AusgabeModus.Preview)
                ? Projekt(ausgabeElement, einstellungen.Drucken?.Vorlagenset ?? StandardVorlagenset(ausgabeElement), vorlage => vorlage.Drucken.ListLabel)
                : null;
            IVorlage speichervorlage = aktiv(einstellungen.Speichern) ? Vorlage(ausgabeElement, einstellungen.Speichern.Vorlagenset, Vorlagentypen.Speichern) : null;
            byte[] speicherprojekt = aktiv(einstellungen.Speichern) ? Speicherprojekt(ausgabeElement, einstellungen.Speichern.Vorlagenset, speichervorlage, vorlage => vorlage.Speichern.ListLabel) : null;
            IVorlage mailvorlage = aktiv(einstellungen.Mailen) ? Vorlage(ausgabeElement, einstellungen.Mailen.Vorlagenset, Vorlagentypen.Mailen) : null;
            bool formularvorlage = (aktiv(einstellungen.Drucken) || einstellungen.Modus.HasFlag(AusgabeModus.Preview)) && druckprojekt == null
                                   || aktiv(einstellungen.Speichern) && speicherprojekt == null
                                   || aktiv(einstellungen.Faxen) || aktiv(einstellungen.Exportieren) || aktiv(einstellungen.Mailen) && mailvorlage == null;
            int kVorlage = einstellungen.Vorlage != 0 || !formularvorlage ? einstellungen.Vorlage : CppAusgabeConnector.Vorlage((int)formulartyp, false);
            if (formularvorlage && kVorlage == 0)
            {
                throw new InvalidOperationException(CoreAusgabeResources.AusgabeController_TryVorschau_Keine_Vorlagen_gefunden___bitte_in_der_Formularverwaltung_entsprechende_Vorlagen_anlegen_);
            }

            foreach (cylatroObject beleg in belege)
            {
                int kBeleg = Convert.ToInt32(beleg.GetIdentificationValue());
                if (aktiv(einstellungen.Drucken))
                {
                    if (druckprojekt != null)
                    {
                        Drucken(druckprojekt, beleg, einstellungen.Drucken.Drucker1, einstellungen.Drucken.Drucker1AnzahlExemplare);
                        Drucken(druckprojekt, beleg, einstellungen.Drucken.Drucker2, einstellungen.Drucken.Drucker2AnzahlExemplare);
                    }
                    else
                    {
                        CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, DruckVorgang.Druck, DruckerRepository.Instance.Resolve(einstellungen.Drucken.Drucker1) ?? string.Empty);
                    }
                }
                if (aktiv(einstellungen.Faxen))
                    CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, DruckVorgang.Fax, DruckerRepository.Instance.Resolve(einstellungen.Faxen.Fax) ?? string.Empty);
                if (einstellungen.Modus.HasFlag(AusgabeModus.Preview))
                {
                    if (druckprojekt != null)
                        Connector().preview(druckprojekt, beleg);
                    else
                        CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, DruckVorgang.Vorschau, string.Empty);
                }
                if (aktiv(einstellungen.Speichern))
                {
                    string datei = Datei(string.IsNullOrEmpty(einstellungen.Pfad) ? Ordner(einstellungen.Speichern.Ordner, beleg) : einstellungen.Pfad, ausgabeElement, kBeleg, belege.Count, ".pdf", () => Dateiname(speichervorlage, beleg));
                    if (speicherprojekt != null)
                        Connector().export(speicherprojekt, beleg, FileTypes.Pdf, datei);
                    else
                        CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, DruckVorgang.PDF, datei);
                }
                if (aktiv(einstellungen.Exportieren))
                {
                    string datei = Datei(einstellungen.Pfad, ausgabeElement, kBeleg, belege.Count, ".txt");
                    string endung = Path.GetExtension(datei).ToLowerInvariant();
                    CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, kVorlage, endung == ".mht" || endung == ".mhtml" ? DruckVorgang.MHTML : DruckVorgang.TEXT, datei);
                }
                if (aktiv(einstellungen.Mailen) && mailvorlage != null)
                    prozesse.Add(Mailen(mailvorlage.Mailen, ausgabeElement, beleg, kBeleg, einstellungen));
                else if (aktiv(einstellungen.Mailen))
                    PDFMail.SendMail(formulartyp, kVorlage, kBeleg, Empfaenger(einstellungen, beleg), einstellungen.Mailen.Bcc ?? string.Empty);
            }

            return prozesse.ToArray();
        }

        /// <summary>
        /// Puts out one document of a form type from its record through the first template of the standard set of the form
        /// type's type of template sets, as <see cref="Execute"/> does where a set holds one: to the printer named (empty: the
        /// workplace's), the preview, the fax printer or the file named; false where the type has no type of template sets
        /// or its set no template.
        /// </summary>
        internal bool Ausgeben(cylatroDruckvorlage.VorlagenTypen formulartyp, cylatroObject beleg, DruckVorgang geraet, string ziel)
        {
            Vorlagensettyp typ = Formulartypen.FirstOrDefault(paar => paar.Value == formulartyp).Key;
            IAusgabeElement element = typ?.AusgabeElementFactory.GetEmpty(null);
            byte[] projekt = element == null ? null : Projekt(element, StandardVorlagenset(element), vorlage => vorlage.Drucken.ListLabel);
            if (projekt == null)
            {
                return false;
            }

            cylatroLLConnector connector = Connector();
            connector.DruckerName = ziel ?? string.Empty;
            if (geraet == DruckVorgang.Vorschau)
                connector.preview(projekt, beleg);
            else if (geraet == DruckVorgang.Fax)
                connector.fax(projekt, beleg, string.Empty, string.Empty);
            else if (geraet == DruckVorgang.PDF || geraet == DruckVorgang.MHTML || geraet == DruckVorgang.TEXT)
                connector.export(projekt, beleg, geraet == DruckVorgang.PDF ? FileTypes.Pdf : geraet == DruckVorgang.MHTML ? FileTypes.Mhtml : FileTypes.Text, ziel);
            else
                connector.print(projekt, beleg);
            return true;
        }

        /// <summary>The template set that the element's type uses unless another is chosen: its standard set, else its first.</summary>
        private static IVorlagenset StandardVorlagenset(IAusgabeElement ausgabeElement)
        {
            List<IVorlagenset> sets = VorlagensetRepository.ReadOnlyInstance.FindAll().Where(set => set.Vorlagensettyp == ausgabeElement.Vorlagensettyp).ToList();
            return sets.FirstOrDefault(set => set.IstStandard) ?? sets.FirstOrDefault();
        }

        /// <summary>The List &amp; Label project of the mode of the set's first template of the element's kind; null where there is none.</summary>
        private byte[] Projekt(IAusgabeElement ausgabeElement, IVorlagenset vorlagenset, Func<IVorlage, VorlageListLabel> listLabel)
        {
            Vorlagentypen art = Vorlagensettyp.Etiketten.Children.Contains(ausgabeElement.Vorlagensettyp) ? Vorlagentypen.Etiketten : Vorlagentypen.Drucken;
            IVorlage vorlage = Vorlage(ausgabeElement, vorlagenset, art);
            VorlageListLabel projekt = vorlage == null ? null : listLabel(vorlage);
            return projekt == null ? null : Vorlagen.GetContent(projekt.UniqueId);
        }

        /// <summary>The project a document is saved with: that of the set's save template where it has one, else the one of the set's print template.</summary>
        private byte[] Speicherprojekt(IAusgabeElement ausgabeElement, IVorlagenset vorlagenset, IVorlage speichervorlage, Func<IVorlage, VorlageListLabel> listLabel)
        {
            return speichervorlage?.Speichern.ListLabel != null ? Vorlagen.GetContent(speichervorlage.Speichern.ListLabel.UniqueId) : Projekt(ausgabeElement, vorlagenset, listLabel);
        }

        /// <summary>The file name that the save template gives, filled in from the document, as a PDF; null where it gives none.</summary>
        private static string Dateiname(IVorlage speichervorlage, cylatroObject beleg)
        {
            string name = string.IsNullOrEmpty(speichervorlage?.Speichern.Dateiname) ? null : Fuellen(speichervorlage.Speichern.Dateiname, beleg);
            return name == null || name.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? name : name + ".pdf";
        }

        /// <summary>The set's first template of the kind for the element's type; null where there is none.</summary>
        private IVorlage Vorlage(IAusgabeElement ausgabeElement, IVorlagenset vorlagenset, Vorlagentypen art)
        {
            return vorlagenset == null ? null : Vorlagen.GetAllVorlagen(art, ausgabeElement.Vorlagensettyp).FirstOrDefault(v => v.VorlagensetId == vorlagenset.Id);
        }

        /// <summary>
        /// Mails the document with the set's mail template: its subject and texts filled in from the document, the document
        /// as PDF printed with the template's project under the name the template gives, and the template's stored files;
        /// to the settings' recipient, else the template's, else the document's, with the template's copy and reply address
        /// and the blind copies of both; the mail waits on the mail queue of the document's company, its files in a folder
        /// that goes once it is sent.
        /// </summary>
        private ProzessBase Mailen(VorlageMailen mailen, IAusgabeElement ausgabeElement, cylatroObject beleg, int kBeleg, AusgabeEinstellungen einstellungen)
        {
            IRenderData renderData = AusgabeRenderDataFactory.GetRenderData(beleg, false);
            string Text(string vorlage)
            {
                if (string.IsNullOrEmpty(vorlage))
                {
                    return string.Empty;
                }

                var template = new prireTec.Templates.Template(vorlage);
                return template.Render(renderData, out string text) ? text : throw new InvalidOperationException(template.Errors.First().Message);
            }

            string an = Text(mailen.To);
            var ordner = new TemporaryDirectory();
            var factory = new GenericMailFactory(new DefaultMailingOptions(), ordner, mailen.Signatur)
            {
                Recipients = string.IsNullOrEmpty(einstellungen.Mailen.Recipient) && !string.IsNullOrEmpty(an) ? an : Empfaenger(einstellungen, beleg),
                From = Text(mailen.From),
                Cc = Text(mailen.Cc),
                Bcc = string.Join(";", new[] { einstellungen.Mailen.Bcc, Text(mailen.Bcc) }.Where(adresse => !string.IsNullOrEmpty(adresse))),
                ReplyTo = Text(mailen.ReplyTo),
                FirmaId = beleg.GetInt32OrDefault("kFirma"),
                Subject = Text(mailen.Template.Subject),
                BodyPlain = Text(mailen.Template.BodyPlain),
                BodyHtml = mailen.Format == VorlageMailenFormat.Html ? Text(mailen.Template.BodyHtml) : null
            };

            string Datei(string name) => Path.Combine(ordner.Path, string.Concat(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)));
            byte[] projekt = mailen.ListLabel == null ? null : Vorlagen.GetContent(mailen.ListLabel.UniqueId);
            if (projekt != null)
            {
                string name = Text(mailen.PdfAnhangName);
                string pdf = Datei((string.IsNullOrEmpty(name) ? ausgabeElement + "_" + kBeleg : name) + (name.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? string.Empty : ".pdf"));
                Connector().export(projekt, beleg, FileTypes.Pdf, pdf);
                factory.Attachments.Add(new AttachmentNonTemporaryFile(pdf));
            }

            foreach (IVorlageAnhang anhang in mailen.Attachments)
            {
                if (anhang is VorlageAnhangFromFile datei)
                {
                    factory.Attachments.Add(new AttachmentNonTemporaryFile(datei.Pfad));
                }
                else if (anhang is VorlageAnhangBinär binaer)
                {
                    string pfad = Datei(binaer.Name);
                    File.WriteAllBytes(pfad, Vorlagen.GetContent(binaer.VorlageBinaerId) ?? new byte[0]);
                    factory.Attachments.Add(new AttachmentNonTemporaryFile(pfad));
                }
                else if (anhang is VorlageAnhangAusVorgang vorgang)
                {
                    foreach (string pfad in Kinddokumente(vorgang, Einzeln(ausgabeElement, kBeleg), Datei))
                    {
                        factory.Attachments.Add(new AttachmentNonTemporaryFile(pfad));
                    }
                }
            }

            var prozess = new MailProzess(factory.Create());
            MailQueue.Instance.Enqueue(prozess);
            return prozess;
        }

        /// <summary>The element of the one document, from the factory of the element's type (as the template management gets the element of its design object); the element itself where the factory gives none.</summary>
        private static IAusgabeElement Einzeln(IAusgabeElement ausgabeElement, int kBeleg)
        {
            return ausgabeElement.Vorlagensettyp.AusgabeElementFactory.TryGetAusgabeElement(null, new AusgabeVorgang(kBeleg, ausgabeElement.Vorlagensettyp), out IAusgabeElement einzeln) ? einzeln : ausgabeElement;
        }

        /// <summary>
        /// The files of a mail's attachment made from a child element of the document (the invoices of a delivery note, …): each
        /// of its documents saved as PDF or exported as text with the project of the attachment's template set (else the
        /// standard set of the child's type), else with the template of the child's form type; saved with the set's save
        /// template where it has one, under the file name that template gives (filled in from the document), else under the
        /// child's name and the key.
        /// </summary>
        private IEnumerable<string> Kinddokumente(VorlageAnhangAusVorgang vorgang, IAusgabeElement ausgabeElement, Func<string, string> datei)
        {
            IAusgabeKindElement kind = ausgabeElement.GetKindElemente().FirstOrDefault(element => element.InterneId == vorgang.KindElementId);
            if (kind == null)
            {
                yield break;
            }

            bool speichern = vorgang.Ausgabetyp == VorlageAnhangAusgabetyp.Speichern;
            IVorlagenset vorlagenset = VorlagensetRepository.ReadOnlyInstance.FindAll().FirstOrDefault(set => set.Id == vorgang.VorlagensetId) ?? StandardVorlagenset(kind);
            IVorlage speichervorlage = speichern ? Vorlage(kind, vorlagenset, Vorlagentypen.Speichern) : null;
            byte[] projekt = Speicherprojekt(kind, vorlagenset, speichervorlage, vorlage => speichern ? vorlage.Speichern.ListLabel : vorlage.Exportieren.ListLabel);
            foreach (cylatroObject beleg in kind.GetBusinessTransactions<cylatroObject>(false))
            {
                int kBeleg = Convert.ToInt32(beleg.GetIdentificationValue());
                string name = Dateiname(speichervorlage, beleg);
                string pfad = datei(name == null ? kind + "_" + kBeleg + (speichern ? ".pdf" : ".txt") : Path.GetFileName(name));
                if (projekt != null)
                {
                    Connector().export(projekt, beleg, speichern ? FileTypes.Pdf : FileTypes.Text, pfad);
                }
                else if (Formulartypen.TryGetValue(kind.Vorlagensettyp, out cylatroDruckvorlage.VorlagenTypen formulartyp))
                {
                    CppAusgabeConnector.Ausgeben(formulartyp, kBeleg, CppAusgabeConnector.Vorlage((int)formulartyp, false), speichern ? DruckVorgang.PDF : DruckVorgang.TEXT, pfad);
                }

                if (File.Exists(pfad))
                {
                    yield return pfad;
                }
            }
        }

        /// <summary>Prints the document with the project on the printer (none, or no copies: nothing).</summary>
        private static void Drucken(byte[] projekt, cylatroObject beleg, Drucker drucker, int anzahlExemplare)
        {
            if (drucker == null || Drucker.None.Equals(drucker) || anzahlExemplare <= 0)
            {
                return;
            }

            cylatroLLConnector connector = Connector();
            connector.DruckerName = DruckerRepository.Instance.Resolve(drucker) ?? string.Empty;
            connector.AnzahlKopien = anzahlExemplare;
            connector.print(projekt, beleg);
        }

        private static cylatroLLConnector Connector()
        {
            return new cylatroLLConnector(DB.ConnectionFactory, ProjectType.melveFen);
        }

        /// <summary>
        /// The recipient of a document's mail: the settings' one; else, as the screens that mail them choose it, the
        /// contact of a supplier's order or price request (else the supplier's address), the customer of a credit
        /// note, or the mail address of the billing address of the document's order.
        /// </summary>
        internal static string Empfaenger(AusgabeEinstellungen einstellungen, cylatroObject beleg)
        {
            if (!string.IsNullOrEmpty(einstellungen.Mailen?.Recipient))
            {
                return einstellungen.Mailen.Recipient;
            }

            if (beleg is cylatroLieferantenbestellung bestellung)
            {
                string cAnsprechpartner = DB.getScalar("SELECT cMail FROM dbo.tLieferantenBestellungLieferant WHERE kLieferantenBestellungLieferant = @kLieferantenBestellungLieferant",
                    new pelriTix("@kLieferantenBestellungLieferant", bestellung.GetInt32OrDefault("kLieferantenBestellungLieferant")));
                return !string.IsNullOrEmpty(cAnsprechpartner) ? cAnsprechpartner : bestellung.Lieferant.cEMail;
            }

            if (beleg is cylatroGutschrift gutschrift)
            {
                return gutschrift.Kunde.cEMail;
            }

            int kAuftrag = beleg.GetInt32OrDefault("tBestellung_kBestellung", beleg.GetInt32OrDefault("kBestellung"));
            return cylatroAuftragadresseList.FindByAuftrag(kAuftrag).FirstOrDefault(adresse => adresse.Adresstyp == AdressTyp.Rechnungsadresse)?.cMail ?? string.Empty;
        }

        /// <summary>The save settings' folder (<see cref="AusgabeEinstellungenSpeichern.Ordner"/>), its template filled in from the document; made where it is missing.</summary>
        private static string Ordner(string ordner, cylatroObject beleg)
        {
            if (string.IsNullOrEmpty(ordner))
            {
                return ordner;
            }

            string pfad = Fuellen(ordner, beleg);
            Directory.CreateDirectory(pfad);
            return pfad;
        }

        /// <summary>The template filled in from the document.</summary>
        private static string Fuellen(string vorlage, cylatroObject beleg)
        {
            var template = new prireTec.Templates.Template(vorlage);
            return template.Render(AusgabeRenderDataFactory.GetRenderData(beleg, false), out string text) ? text : throw new InvalidOperationException(template.Errors.First().Message);
        }

        /// <summary>The file of one document: the one named, the folder named (else the temporary one) with the name given (asked only there) or the element's name and the key, or the name with the key where there are several documents.</summary>
        private static string Datei(string pfad, IAusgabeElement ausgabeElement, int kBeleg, int anzahl, string endung, Func<string> name = null)
        {
            if (string.IsNullOrEmpty(pfad) || Directory.Exists(pfad))
            {
                return Path.Combine(string.IsNullOrEmpty(pfad) ? Path.GetTempPath() : pfad, name?.Invoke() ?? ausgabeElement + "_" + kBeleg + endung);
            }

            return anzahl == 1 ? pfad : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(pfad)), Path.GetFileNameWithoutExtension(pfad) + "_" + kBeleg + Path.GetExtension(pfad));
        }
    }
}
