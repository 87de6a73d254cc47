/*
 * Renders one or more print-template documents and sends them together in a single mail, either as
 * signed PDF attachments or as inline HTML and plain-text bodies. SendMail first calls Prepare on
 * the first MailContent to get the subject, body texts, customer group, company, language and
 * mail-text type. It then renders every MailContent through LLDrucke into a local application-data
 * folder, naming each file with GetDocName. The nPDFMail setting of the mail-settings singleton
 * picks the mode, and PDF mode also adds stored attachments for the language and mail-text type. A
 * finally block disposes the attachments and deletes the collected temporary files, whether or not
 * the send succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using melveFen.Classes.Mail.Messages;
using melveFen.ControllerClasses;
using lormeDor.Exceptions;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Classes.Mail.Messages.Attachments;
using melveFen.Models.Mail;

namespace melveFen.Classes.Mail
{
    /// <summary>
    /// Dieser Klasse enthält logik um eine E-Mail mit einem PDF als Anhang zu versenden.
    /// Mit ihr werden PDFs von Ausdrucken aus Formularen von CYLATRO-Wawi erstellt, unterschrieben und versendet.
    /// </summary>
    public static class PDFMail
    {
        /// <summary>
        /// Nimmt die relevanten Daten zu einer E-Mail anhand des Vorlagen-Typen entgegen.
        /// </summary>
        public class MailContent
        {
            /// <summary>
            /// Dokumenttyp
            /// </summary>
            public readonly cylatroDruckvorlage.VorlagenTypen kFormType;

            /// <summary>
            /// interner PK
            /// </summary>
            public readonly int kLLVorlage;

            /// <summary>
            /// Key of the record to print. GetDocName and Prepare load the document from it
            /// according to kFormType, and LLDrucke receives it unchanged.
            /// </summary>
            public readonly int kInternalKey;

            /// <summary>
            /// Extra string handed unchanged to LLDrucke for this document. It defaults to an empty
            /// string when the constructor argument is left out.
            /// </summary>
            public readonly string cData;

            /// <summary>
            /// All fields are readonly, so a MailContent cannot change after it is built.
            /// </summary>
            public MailContent(cylatroDruckvorlage.VorlagenTypen kFormType, int kLLVorlage, int kInternalKey, string cData = "")
            {
                this.kFormType = kFormType;
                this.kLLVorlage = kLLVorlage;
                this.kInternalKey = kInternalKey;
                this.cData = cData;
            }
        }
        /// <summary>
        /// Sendet eine E-Mail mit Ausdruck aus Formular im Hintergrundprozess.
        /// </summary>
        public static void SendMail(cylatroDruckvorlage.VorlagenTypen eVorlage, int kLLVorlage, int InternalKey, string cMailTo, string cBCC)
        {
            // Wraps the single document in a one-element array, which leaves cData at its empty
            // default.
            SendMail(cMailTo, cBCC, new[]{new MailContent(eVorlage, kLLVorlage, InternalKey)});
        }

        /// <summary>
        /// sendet E-Mail mit Ausdruck aus Formular im Hintergrundprozess, benötigte Key werden aus ID ermittelt
        /// </summary>
        public static void SendMail(string cMailTo, string cBCC, params MailContent[] oMailContent_arr)
        {
            // Directory where to put pdfs
            var cDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\cylatro-software\pdfs";
            // CreateDirectory does nothing if the folder already exists, so repeated sends reuse
            // it. Files are named only by GetDocName, so sending the same document again writes to
            // the same path.
            System.IO.Directory.CreateDirectory(cDir);
            // Prepare fills these from the first MailContent only. Later entries add rendered
            // documents but never change the subject, company, language or customer group.
            string cStandardSubject, cSubject, cTextHtml, cTextPlain;
            int nKundenGruppe, nFirma, nSprache;
            // Everything added here is disposed in the finally block, including the attachments
            // built on memory streams.
            var oAttachments_arr = new List<Attachment>();
            // Paths to delete after sending. PDF files are added only when nPDFDelete is positive;
            // HTML-mode outputs and the images they reference are always added.
            var oTempFiles_arr = new List<string>();
            // The tax zone is read once and passed to every LLDrucke call.
            int steuerZone = cylatroDruckManager.GetSteuerzone();
            
            // Use first template, in order to get E-Mail data
            cylatroMailtexte.cylatroMailtexteTypes mailTextType;
            // Reading index 0 means oMailContent_arr must hold at least one entry, or an
            // IndexOutOfRangeException is thrown before anything is rendered. For a form type that
            // Prepare's switch does not list, every output keeps its default: empty strings, zeros
            // and mail-text type Angebot.
            Prepare(oMailContent_arr[0].kFormType, oMailContent_arr[0].kInternalKey,
                    out cStandardSubject, out cSubject, out cTextPlain, out cTextHtml, out nKundenGruppe, out nFirma, out nSprache, out mailTextType);

            // Read E-Mail settings
            var oMailversand = cylatroMailversand.Instance;
            // The mailer uses the default mail settings of the company returned by Prepare. That
            // company is 0 when the form type is not handled.
            var oMailer = new Mailer(MailEinstellungen.Default(nFirma));

            // A language of 0 from Prepare is replaced by the standard installed language.
            // LLDrucke and the attachment lookup below then get that language instead of 0.
            if (nSprache == 0) // KSpracheSystem
            {
                var oSpracheInstalled = new cylatroSpracheused();
                oSpracheInstalled.fillWithStandardLanguage();
                nSprache = oSpracheInstalled.kSprache;
            }
            
            try
            {
                // With nPDFMail set to 0, the placeholder texts from Prepare are discarded. The
                // loop below rebuilds the body from the rendered HTML and text files, and the
                // subject becomes the fallback, for example "Rechnung {number} von {company}".
                if (oMailversand.nPDFMail == 0) // Message as HTML with images
                {
                    cTextHtml = string.Empty;
                    cTextPlain = string.Empty;
                    cSubject = cStandardSubject;
                }

                foreach (var oContent in oMailContent_arr)
                {
                    // PDF-Versand
                    if (oMailversand.nPDFMail > 0)
                    {
                        // Prepare
                        // PDF-Datei erstellen
                        var cAnhangPDF = System.IO.Path.Combine(cDir, GetDocName(oContent.kFormType, oContent.kInternalKey)) + @".pdf";
                        // LLDrucke is expected to write the PDF at cAnhangPDF. Its result is
                        // checked only by the file-existence test below.
                        cylatroDruckManager.LLDrucke(oContent.kFormType, oContent.kLLVorlage, oContent.kInternalKey, nFirma, nSprache, cylatroDruckManager.GetDruckDeviceString(DruckVorgang.PDF), cAnhangPDF, nKundenGruppe, steuerZone,
                                    oContent.cData);

                        // A missing file aborts the whole mail. The finally block still disposes
                        // and deletes whatever earlier iterations collected.
                        if (!System.IO.File.Exists(cAnhangPDF))
                        {
                            throw new cylatroSolvableException(@"Fehler beim Erstellen der PDF-Datei",
                                @"Die PDF-Datei für den E-Mail-Versand konnte aus unbekanntem Grund nicht erstellt werden. Bitte prüfen Sie die Druckvorlagen und stellen sicher, dass der Ausdruck der Formulare funktioniert.");
                        }
                        // Signing changes the file in place before the Attachment opens it, so the
                        // mail carries the signed content.
                        PDFSigner.Sign(cAnhangPDF);
                        // The content type is detected from the file name. The attachment holds
                        // the file open until it is disposed in finally.
                        oAttachments_arr.Add(new Attachment(cAnhangPDF, MimeTools.DetectContentType(cAnhangPDF)));
                        // With nPDFDelete at 0 or below, the generated PDF stays in the folder
                        // after sending.
                        if (oMailversand.nPDFDelete > 0)
                        {
                            oTempFiles_arr.Add(cAnhangPDF);
                        }
                    }
                    else // HTML-Versand
                    {
                        // Prepare
                        var cPathHtml = System.IO.Path.Combine(cDir, GetDocName(oContent.kFormType, oContent.kInternalKey)) + @".html";
                        // HTML mode renders each document twice under the same base name: once
                        // with the MHTML device to .html, and once with the TEXT device to .dtb.
                        cylatroDruckManager.LLDrucke(oContent.kFormType, oContent.kLLVorlage, oContent.kInternalKey, nFirma, nSprache, cylatroDruckManager.GetDruckDeviceString(DruckVorgang.MHTML), cPathHtml, nKundenGruppe, steuerZone,
                                    oContent.cData);

                        var cPathText = System.IO.Path.Combine(cDir, GetDocName(oContent.kFormType, oContent.kInternalKey)) + @".dtb";
                        cylatroDruckManager.LLDrucke(oContent.kFormType, oContent.kLLVorlage, oContent.kInternalKey, nFirma, nSprache, cylatroDruckManager.GetDruckDeviceString(DruckVorgang.TEXT), cPathText, nKundenGruppe, steuerZone,
                                    oContent.cData);

                        // Bodies are appended, so with several MailContent entries the outputs of
                        // all documents are joined in array order. A missing output adds nothing
                        // instead of failing.
                        cTextHtml += System.IO.File.Exists(cPathHtml) ? System.IO.File.ReadAllText(cPathHtml, System.Text.Encoding.UTF8) : string.Empty;
                        // The plain text is read with ReadAllText's default encoding detection,
                        // while the HTML above is read explicitly as UTF-8.
                        cTextPlain += System.IO.File.Exists(cPathText) ? System.IO.File.ReadAllText(cPathText) : string.Empty;

                        // Image references in the HTML are rewritten to absolute paths under cDir,
                        // so the message can locate the image files the renderer wrote next to the
                        // HTML.
                        HtmlTools.ReplaceReferencesImagesWithAbsolutePath(ref cTextHtml, cDir);

                        // Only referenced images that actually exist on disk are scheduled for
                        // deletion.
                        oTempFiles_arr.AddRange(HtmlTools.FindReferencedImages(cTextHtml).Where(System.IO.File.Exists));

                        //delete temp html file
                        oTempFiles_arr.Add(cPathHtml);
                        // Both HTML-mode outputs are deleted regardless of nPDFDelete, because
                        // their content has already been copied into the body strings.
                        oTempFiles_arr.Add(cPathText);
                    }
                }

                // Place Mailtexteanhang in Attachment
                if (oMailversand.nPDFMail > 0)
                {
                    // Stored attachments matching the resolved language and Prepare's mail-text
                    // type are loaded, and only in PDF mode.
                    var oAnhang_arr = new cylatroMailtexteanhangList();
                    oAnhang_arr.fillBykSpracheAndTypeWithBinaries((int) nSprache, mailTextType);
                    // Each stored binary becomes an in-memory attachment named by its cName, with
                    // UTF-8 name encoding and a content type detected from that name. Nothing is
                    // written to disk, so these need disposal but no deletion.
                    oAttachments_arr.AddRange(oAnhang_arr.Select((oAnhang) =>new Attachment(new System.IO.MemoryStream(oAnhang.PDFContent), MimeTools.DetectContentType(oAnhang.cName)){Name = oAnhang.cName, NameEncoding = System.Text.Encoding.UTF8}));
                }
                // The message receives every collected attachment. In HTML mode the list is empty,
                // and all content travels in the two bodies.
                using (var oMessage = new HtmlMailMessage(cMailTo, cBCC, cSubject, cTextPlain, cTextHtml, oAttachments_arr))
                {
                    // If Send throws, the exception propagates after the finally cleanup has run.
                    oMailer.Send(oMessage);
                }
            }
            finally
            {
                // We need do dispose of the attachments first, so the files can be removed.
                foreach (var oAttachment in oAttachments_arr)
                {
                    oAttachment.Dispose();
                }
                // Empty paths are skipped. Deletion errors are swallowed, so one locked file
                // neither stops the remaining deletions nor replaces an exception already in
                // flight.
                foreach (var cFilename in oTempFiles_arr.Where(cFilename => !string.IsNullOrEmpty(cFilename)))
                {
                    try
                    {
                        System.IO.File.Delete(cFilename);
                    }
                    catch{}
                }
            }
        }

        /// <summary>
        /// Removes backslash, slash, colon, semicolon, dot and space; for example "Rechnung_RE
        /// 17/5" becomes "Rechnung_RE175". Dots are removed too, so callers append the extension
        /// only after this step.
        /// </summary>
        private static string RemoveInvalidFilenameCharacters(string cPath)
        {
            return cPath.Replace(@"\", "").Replace(@"/", "").Replace(@":", "").Replace(@";", "").Replace(@".", "").Replace(@" ", "");
        }

        private static string GetDocName(cylatroDruckvorlage.VorlagenTypen kFormType, int kInternalKey)
        {
            // Each case loads its record from kInternalKey and puts a prefix before its number.
            // Mahnung uses the number of its invoice, and Wareneingang uses the fulfillment
            // order's delivery-note number. BestellungErinnerung and Preisanfrage load the same
            // record type as Bestellung and differ only by prefix.
            switch (kFormType)
            {
                case cylatroDruckvorlage.VorlagenTypen.Auftrag:
                    var oAuftrag = new cylatroBestellung(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Auftrag_" + oAuftrag.cBestellNr);
                case cylatroDruckvorlage.VorlagenTypen.Angebot:
                    var oBestellung = new cylatroBestellung(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Angebot_" + oBestellung.cBestellNr);
                case cylatroDruckvorlage.VorlagenTypen.Rechnung:
                    var oRechnung = new cylatroRechnung(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Rechnung_" + oRechnung.cRechnungsNr);
                case cylatroDruckvorlage.VorlagenTypen.Mahnung:
                    var oMahnung = new cylatroMahnung(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Mahnung_" + oMahnung.Rechnung.cRechnungsNr);
                case cylatroDruckvorlage.VorlagenTypen.Gutschrift:
                    var oGutschrift = new cylatroGutschrift(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Gutschrift_" + oGutschrift.cGutschriftNr);
                case cylatroDruckvorlage.VorlagenTypen.Bestellung:
                    var oLieferantenBestellung_a = new cylatroLieferantenbestellung(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Bestellung_" + oLieferantenBestellung_a.cEigeneBestellnummer);
                case cylatroDruckvorlage.VorlagenTypen.BestellungErinnerung:
                    var oLieferantenBestellung_b = new cylatroLieferantenbestellung(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Bestellung_Erinnerung_" + oLieferantenBestellung_b.cEigeneBestellnummer);
                case cylatroDruckvorlage.VorlagenTypen.Preisanfrage:
                    var oLieferantenBestellung_c = new cylatroLieferantenbestellung(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Preisanfrage_" + oLieferantenBestellung_c.cEigeneBestellnummer);
                case cylatroDruckvorlage.VorlagenTypen.Wareneingang:
                    var oFA = new cylatroFulfillmentauftrag(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Fulfillment-Auftrag_" + oFA.cLieferscheinnummer);
                case cylatroDruckvorlage.VorlagenTypen.Lieferschein:
                    var oLieferschein = new cylatroLieferschein(kInternalKey);
                    return RemoveInvalidFilenameCharacters("Lieferschein_" + oLieferschein.cLieferscheinNr);
            }
            
            // Every form type not listed above gets this fixed name, so such documents are written
            // as UNKNOWN.pdf, or as UNKNOWN.html and UNKNOWN.dtb.
            return "UNKNOWN";
        }

        /// <summary>
        /// Loads the record for kFormType and kInternalKey. It gets subject and bodies from
        /// PlaceHolderReplacer, builds a fallback subject from the document number and company
        /// name, and returns customer group, company, language and mail-text type.
        /// </summary>
        private static void Prepare(cylatroDruckvorlage.VorlagenTypen kFormType, int kInternalKey, out string cStandardSubject, out string cSubject, out string cTextPlain, out string cTextHtml, out int kKundenGruppe, out int kFirma, out int kSprache, out cylatroMailtexte.cylatroMailtexteTypes eType)
        {
            // These defaults make sure every out value is set even when no case matches.
            cTextHtml = cTextPlain = cSubject = cStandardSubject = string.Empty;
            kKundenGruppe = kFirma = kSprache = 0;
            eType = cylatroMailtexte.cylatroMailtexteTypes.Angebot;

            switch (kFormType)
            {
                case cylatroDruckvorlage.VorlagenTypen.Auftrag:
                    var oAuftrag = new cylatroBestellung(kInternalKey);
                    // replaceText returns the plain text and fills the subject and HTML through
                    // its out parameters. Each case passes its own fixed first argument, the
                    // record's language and the key as a string.
                    cTextPlain = PlaceHolderReplacer.replaceText(1, oAuftrag.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    kKundenGruppe = oAuftrag.Kunde.kKundenGruppe;
                    cStandardSubject = string.Format(@"Auftrag {0} bei {1}", oAuftrag.cBestellNr, oAuftrag.Firma.cName);
                    kFirma = oAuftrag.kFirma;
                    kSprache = oAuftrag.kSprache;
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Auftrag;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.Angebot:
                    var oBestellung = new cylatroBestellung(kInternalKey);
                    cTextPlain = PlaceHolderReplacer.replaceText(2, oBestellung.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    kKundenGruppe = oBestellung.Kunde.kKundenGruppe;
                    cStandardSubject = string.Format(@"Angebot {0} von {1}", oBestellung.cBestellNr, oBestellung.Firma.cName);
                    kFirma = oBestellung.kFirma;
                    kSprache = oBestellung.kSprache;
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Angebot;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.Rechnung:
                    var oRechnung = new cylatroRechnung(kInternalKey);
                    // The placeholder text here uses the customer's language, while kSprache below
                    // comes from the order, so the two can differ.
                    cTextPlain = PlaceHolderReplacer.replaceText(3, oRechnung.Kunde.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    cStandardSubject = string.Format(@"Rechnung {0} von {1}", oRechnung.cRechnungsNr, oRechnung.Firma.cName);
                    kKundenGruppe = oRechnung.Kunde.kKundenGruppe;
                    kFirma = oRechnung.kFirma;
                    kSprache = oRechnung.Auftrag.kSprache; // Rechnung.kSprache gibts noch nich
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Rechnung;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.Mahnung:
                    var oMahnung = new cylatroMahnung(kInternalKey);
                    cTextPlain = PlaceHolderReplacer.replaceText(4, oMahnung.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    // For Mahnung the fallback subject shows nStuffe rather than a document
                    // number.
                    cStandardSubject = string.Format(@"Mahnung {0} von {1}", oMahnung.nStuffe, oMahnung.Firma.cName);
                    kKundenGruppe = oMahnung.Kunde.kKundenGruppe;
                    kFirma = oMahnung.kFirma;
                    kSprache = oMahnung.kSprache;
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Mahnung;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.Gutschrift:
                    var oGutschrift = new cylatroGutschrift(kInternalKey);
                    cTextPlain = PlaceHolderReplacer.replaceText(5, oGutschrift.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    cStandardSubject = string.Format(@"Gutschrift {0} von {1}", oGutschrift.cGutschriftNr, oGutschrift.Firma.cName);
                    kKundenGruppe = oGutschrift.Kunde.kKundenGruppe;
                    kFirma = oGutschrift.kFirma;
                    kSprache = oGutschrift.kSprache;
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Gutschrift;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.Bestellung:
                    var oLieferantenBestellung_a = new cylatroLieferantenbestellung(kInternalKey);
                    cTextPlain = PlaceHolderReplacer.replaceText(6, oLieferantenBestellung_a.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    cStandardSubject = string.Format("Bestellung {0} von {1}", oLieferantenBestellung_a.cEigeneBestellnummer, oLieferantenBestellung_a.Firma.cName);
                    kFirma = oLieferantenBestellung_a.kFirma;
                    kKundenGruppe = oLieferantenBestellung_a.Kunde.kKundenGruppe;
                    kSprache = oLieferantenBestellung_a.kSprache;
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Bestellung;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.BestellungErinnerung:
                    var oLieferantenBestellung_b = new cylatroLieferantenbestellung(kInternalKey);
                    cTextPlain = PlaceHolderReplacer.replaceText(7, oLieferantenBestellung_b.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    cStandardSubject = string.Format("Mahnung zu Bestellung {0} von {1}", oLieferantenBestellung_b.cEigeneBestellnummer, oLieferantenBestellung_b.Firma.cName);
                    kFirma = oLieferantenBestellung_b.kFirma;
                    kSprache = oLieferantenBestellung_b.kSprache;
                    kKundenGruppe = oLieferantenBestellung_b.Kunde.kKundenGruppe;
                    eType = cylatroMailtexte.cylatroMailtexteTypes.BestellungErinnerung;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.Preisanfrage:
                    var oLieferantenBestellung_c = new cylatroLieferantenbestellung(kInternalKey);
                    cTextPlain = PlaceHolderReplacer.replaceText(8, oLieferantenBestellung_c.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    cStandardSubject = string.Format("Preisanfrage {0} von {1}", oLieferantenBestellung_c.cEigeneBestellnummer, oLieferantenBestellung_c.Firma.cName);
                    kFirma = oLieferantenBestellung_c.kFirma;
                    kSprache = oLieferantenBestellung_c.kSprache;
                    kKundenGruppe = oLieferantenBestellung_c.Kunde.kKundenGruppe;
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Preisanfrage;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.Wareneingang:
                    var oFulfillmentauftrag = new cylatroFulfillmentauftrag(kInternalKey);
                    cTextPlain = PlaceHolderReplacer.replaceText(9, oFulfillmentauftrag.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    cStandardSubject = string.Format("Fulfillment-Auftrag {0} von {1}", oFulfillmentauftrag.cLieferscheinnummer, oFulfillmentauftrag.Firma.cName);
                    // The company here comes from the linked Bestellung, while the subject's
                    // company name comes from the fulfillment order's own Firma.
                    kFirma = oFulfillmentauftrag.Bestellung.kFirma;
                    kSprache = oFulfillmentauftrag.kSprache;
                    kKundenGruppe = oFulfillmentauftrag.Kunde.kKundenGruppe;
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Fulfillmentauftrag;
                    break;
                case cylatroDruckvorlage.VorlagenTypen.Lieferschein:
                    var oLieferschein = new cylatroLieferschein(kInternalKey);
                    // A Lieferschein takes its language, company and customer group from the
                    // linked Auftrag, but the subject uses the delivery note's own Firma.
                    cTextPlain = PlaceHolderReplacer.replaceText(10, oLieferschein.Auftrag.kSprache, kInternalKey.ToString(), out cSubject, out cTextHtml);
                    cStandardSubject = string.Format("Lieferschein {0} von {1}", oLieferschein.cLieferscheinNr, oLieferschein.Firma.cName);
                    kFirma = oLieferschein.Auftrag.kFirma;
                    kSprache = oLieferschein.Auftrag.kSprache;
                    kKundenGruppe = oLieferschein.Auftrag.Kunde.kKundenGruppe; 
                    eType = cylatroMailtexte.cylatroMailtexteTypes.Lieferschein;
                    break;
            }
        }

    }
}
