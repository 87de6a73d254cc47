/*
 * Drives shipping for one delivery note: printing the invoice or delivery note, mailing the
 * invoice through AusgabeController, building a shipping-data export file, and storing shipment
 * records with an optional shipping mail. The print, mail and shipment overloads that take a
 * cylatroLieferschein replace the stored note before calling the variant without it, so later
 * calls act on the last note given. The export runs in order: initVersandadressenExport prepares
 * path, buffer and header, getVersanddaten adds rows, and saveVersanddaten appends the buffer to
 * the file. The last two do nothing unless the first ended with a usable path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Forms.Versand;
using melveFen.Forms.Versand.Lieferschein;
using prireTec;
using prireTec.classes;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using privaNix;
using talteNor;
using melveFen.Classes.Ausgabe;
using prireTec.classes.Models.Ausgabe.Einstellungen;

namespace melveFen.ControllerClasses
{
    /// <summary>
    /// Controller- Klasse für den Lieferschein
    /// </summary>
    public class Lieferschein
    {
        /// <summary>
        /// One failed shipping mail from setzeVersand: the delivery note, the recipient address (or
        /// "(NULL)" when none was found) and the error reported by the mailer.
        /// </summary>
        public class MailVersandFehler
        {
            public cylatroLieferschein oLieferschein;
            public string cEMail;
            public Exception Error;
        }

        #region privateProperties

        /// <summary>
        /// Delivery note the methods without a note parameter work on. It is set by the
        /// constructors and replaced by each overload that takes a note.
        /// </summary>
        private cylatroLieferschein _oLieferschein;
        /// <summary>
        /// Export text buffer: the header at init, then the extra line and the data rows. It is
        /// written out by saveVersanddaten.
        /// </summary>
        private StringBuilder _oVDatenExport;
        private cylatroVersandDatenExport _oVersandDatenExport;
        /// <summary>
        /// Stays true until the first row after each init, so the line from GetZusatzzeile is added
        /// once per export.
        /// </summary>
        private bool _bIstErsteRechnung;
        private cylatroAdressexportvorlage _oVersandDatenExportVorlage;
        /// <summary>
        /// Set only when init ends with a non-blank path; getVersanddaten and saveVersanddaten
        /// check it.
        /// </summary>
        private bool _bVersanddatenExportInitialisert;

        #endregion

        #region Constructors

        /// <summary>
        /// Controller- Konstruktor
        /// </summary>
        public Lieferschein(int kLieferschein)
        {
            _bIstErsteRechnung = true;
            _oLieferschein = new cylatroLieferschein(kLieferschein);
        }

        /// <summary>
        /// Controller- Konstruktor
        /// </summary>
        public Lieferschein(cylatroLieferschein oLieferschein)
        {
            _bIstErsteRechnung = true;
            _oLieferschein = oLieferschein;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialisiert den Versanddatenexport
        /// </summary>
        public void initVersandadressenExport(int kAdressexportVorlage, bool bAppend=false)
        {
            cylatroAdressexportvorlage vorlage = new cylatroAdressexportvorlage();
            vorlage.fillFromDB(kAdressexportVorlage);
            // Fills the time placeholders of the template path from the current time without zero
            // padding, so on the 5th "[Tag]" becomes "5". "[JJ]" keeps the last two digits of the
            // four-digit year. The result is only set on this object, not saved.
            vorlage.cPfad = vorlage.cPfad.Replace("[Tag]", DateTime.Now.Day.ToString()).Replace("[Monat]", DateTime.Now.Month.ToString()).Replace("[Jahr]", DateTime.Now.Year.ToString()).Replace("[JJ]", DateTime.Now.Year.ToString().Substring(2, 2)).Replace("[Minute]", DateTime.Now.Minute.ToString()).Replace("[Stunde]", DateTime.Now.Hour.ToString());
            this.initVersandadressenExport(vorlage, bAppend);
        }

        /// <summary>
        /// Initialisiert den Versanddatenexport
        /// </summary>
        public void initVersandadressenExport(cylatroAdressexportvorlage oVorlage, bool bAppend)
        {
            // Resets all export state first, so a new init drops unsaved rows and the extra line
            // is written again.
            this._bVersanddatenExportInitialisert = false;
            this._bIstErsteRechnung = true;
            this._oVDatenExport = new StringBuilder();
            this._oVersandDatenExport = new cylatroVersandDatenExport(oVorlage.kAdressExportVorlage);
            this._oVersandDatenExportVorlage = oVorlage;

            DialogResult dlgResult = DialogResult.Yes;


            // With no path the user may pick a file. Yes stores it in the template via updateInDB,
            // No keeps it for this session only, and Cancel skips the dialog and leaves the path
            // empty.
            if (string.IsNullOrEmpty(oVorlage.cPfad))
            {
                dlgResult = cylatroMessageBox.Show("Die Exportvorlage enthält keinen Pfad. Wollen Sie einen Pfad angeben?\\nAchtung: Bei Ja können Sie einen Pfad angeben, der für immer in der Vorlage gespeichert wird! Bei Nein wird die Speicherung auf diese Sitzung begrenzt", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); ;
                if (dlgResult != DialogResult.Cancel)
                {
                    SaveFileDialog d = new SaveFileDialog();
                    d.AddExtension = true;
                    d.AutoUpgradeEnabled = true;
                    d.CheckPathExists = true;
                    d.CheckFileExists = false;
                    d.Title = "Speicherpfad für Exportdatei auswählen";
                    d.Filter = "txt, csv, xml Dateien (*.txt,*.csv,*.xml)|*.txt;*.csv;*.xml";
                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        // Creates an empty file at the chosen path if none exists there yet.
                        if (!File.Exists(d.FileName))
                            using (File.Create(d.FileName))
                            {
                            }

                        oVorlage.cPfad = d.FileName;

                        if (dlgResult == DialogResult.Yes)
                        {
                            oVorlage.updateInDB();
                        }
                    }
                }
            }

            using (Label l = new Label())
            {
                try
                {
                    // Without bAppend an existing file is removed, so saveVersanddaten, which
                    // always appends, starts a new file. A failing delete only shows a message and
                    // the export goes on.
                    if (File.Exists(oVorlage.cPfad) && !bAppend)
                        File.Delete(oVorlage.cPfad);
                }
                catch (Exception)
                {
                    cylatroMessageBox.Show("Fehler beim Löschen der existierenden Exportdatei. Versuchen Sie den exportpfad zu ändern (Menü= Einstellungen/Exportvorlage ändern)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }

            // The header is buffered even when no path is set; it is then never written.
            this._oVDatenExport.Append(_oVersandDatenExport.GetKopfzeile());

            if (string.IsNullOrWhiteSpace(oVorlage.cPfad))
            {
                cylatroMessageBox.Show("Es wurde kein Speicherpfad für die Versanddatenexport- Datei angegeben.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            this._bVersanddatenExportInitialisert = !string.IsNullOrWhiteSpace(oVorlage.cPfad);
        }

        ///<summary>
        /// Holt die Exportdaten des Versands
        /// </summary>
        public void getVersanddaten(cylatroLieferschein oLieferschein, int kVersand = -1, int nAnzahl = 1)
        {
            // Does nothing until initVersandadressenExport has ended with a path.
            if (this._oVDatenExport != null && this._oVersandDatenExport != null && this._bVersanddatenExportInitialisert)
            {
                if (this._bIstErsteRechnung)
                {
                    this._oVDatenExport.Append(this._oVersandDatenExport.GetZusatzzeile(oLieferschein.Auftrag, oLieferschein));
                    this._bIstErsteRechnung = false;
                }

                // Adds nAnzahl copies of the row; zero or less adds none, though the extra line
                // above is still written on the first call.
                for (int i = 0; i < nAnzahl; i++)
                {
                    this._oVDatenExport.Append(this._oVersandDatenExport.GetZeile(oLieferschein.Auftrag, oLieferschein, kVersand));
                }
            }
        }

        /// <summary>
        /// Holt die Exportdaten des Versands
        /// </summary>
        public void getVersanddaten(cylatroLieferscheinList oLieferscheinList, int kVersand = -1, int nAnzahl = 1)
        {
            if (cylatroProgressbar.ProgressRunning)
                cylatroProgressbar.tellProgress(0, "Versanddaten für die Exportdatei holen...");

            List<int> bestellungen = new List<int>();

            foreach (cylatroLieferschein l in oLieferscheinList)
            {
                // Only notes with nFulfillment 0 are exported, and only the first one per
                // kBestellung. Two notes of one order, for example, give one set of rows.
                if (l.nFulfillment == 0 && !bestellungen.Contains(l.kBestellung))
                {
                    getVersanddaten(l, kVersand, nAnzahl);
                    bestellungen.Add(l.kBestellung);
                }
            }
        }

        /// <summary>
        /// Schreibt die Versand- Exportdaten in eine datei
        /// </summary>
        public void saveVersanddaten()
        {
            if (this._oVersandDatenExportVorlage != null && this._oVDatenExport != null && this._bVersanddatenExportInitialisert)
            {
                // Creates the folder of the path if needed, then appends the buffered text in
                // ISO-8859-1. The buffer is kept, so each call appends all rows gathered since the
                // last init.
                Directory.CreateDirectory(Path.GetDirectoryName(this._oVersandDatenExportVorlage.cPfad));

                File.AppendAllText(this._oVersandDatenExportVorlage.cPfad, this._oVDatenExport.ToString(), Encoding.GetEncoding("ISO-8859-1"));
            }
        }

        /// <summary>
        /// Druckt die Rechnung
        /// </summary>
        public void druckeRechnung(cylatroLieferschein oLieferschein, cylatroFormular oFormular)
        {
            this._oLieferschein = oLieferschein;
            this.druckeRechnung(oFormular);
        }

        /// <summary>
        /// Druckt die Rechnung
        /// </summary>
        public void druckeRechnung(cylatroFormular oFormular)
        {
            // Prints the invoice of the order behind the stored delivery note, found by its
            // invoice key cast to int, with the given form.
            var objAusgabeElementRuntime = new RechnungAusgabeElement((int)_oLieferschein.Auftrag.tRechnung_kRechnung);
            AusgabeController.Instance.Execute(objAusgabeElementRuntime, new cylatroAusgabeEinstellungen(objAusgabeElementRuntime, AusgabeModus.Drucken, oFormular));
        }

        /// <summary>
        /// Senden der Email
        /// </summary>
        public bool sendeEmail(cylatroLieferschein oLieferschein, int kRechnungsVorlage, string cBCC, bool bSilentMode=false)
        {
            this._oLieferschein = oLieferschein;
            return this.sendeEmail(kRechnungsVorlage, cBCC, bSilentMode);
        }

        /// <summary>
        /// Senden der Email
        /// </summary>
        public bool sendeEmail(int kRechnungsVorlage, string cBCC, bool bSilentMode = false)
        {
            var oRechnung = _oLieferschein.Auftrag.Rechnung;

            // Returns false without any output when the invoice has no mail recipient. Otherwise
            // it returns true once Execute has returned.
            if (string.IsNullOrEmpty(oRechnung.cMailEmpfaenger))
                return false;

            var objAusgabeElementRuntime = new RechnungAusgabeElement(oRechnung);
            var objAusgabeEinstellungen = new cylatroAusgabeEinstellungen(objAusgabeElementRuntime, AusgabeModus.Email);
            objAusgabeEinstellungen.Mailen.Bcc = cBCC;
            AusgabeController.Instance.Execute(objAusgabeElementRuntime, objAusgabeEinstellungen);

            return true;
        }

        /// <summary>
        /// Druckt den Lieferschein
        /// </summary>
        public void druckeLieferschein(cylatroLieferschein oLieferschein, cylatroFormular oFormular)
        {
            this._oLieferschein = oLieferschein;
            this.druckeLieferschein(oFormular);
        }

        /// <summary>
        /// Druckt den Lieferschein
        /// </summary>
        public void druckeLieferschein(cylatroFormular oFormular)
        {
            var objAusgabeElementRuntime = new LieferscheinAusgabeElement(_oLieferschein);
            AusgabeController.Instance.Execute(objAusgabeElementRuntime, new cylatroAusgabeEinstellungen(objAusgabeElementRuntime, AusgabeModus.Drucken, oFormular));
        }

        /// <summary>
        /// Setzt die Versanddaten und Versand Emailinfos
        /// </summary>
        public List<MailVersandFehler> setzeVersand(cylatroLieferschein oLieferschein, cylatroVersandList lVersand, bool bEmail, bool bVersandErneutSenden)
        {
            this._oLieferschein = oLieferschein;
            return this.setzeVersand(lVersand, bEmail, bVersandErneutSenden);
        }

        /// <summary>
        /// Setzt die Versanddaten und Versand Emailinfos
        /// </summary>
        public List<MailVersandFehler> setzeVersand(cylatroVersandList lVersand, bool bEmail, bool bVersandErneutSenden)
        {
            // Saving runs in two passes: the first inserts each shipment not loaded from the
            // database, and the second updates every shipment and triggers mail and shipping info.
            var returnFehler = new List<MailVersandFehler>();
            var bSetzeMailVersand = false;
            var bEmailEmailinfo = false;
            foreach (cylatroVersand oVersand in lVersand)
            {
                if (!oVersand.FilledFromDB)
                {
                    //Wenn dVersendet frei ist wird es mit dem aktuellen Datum gesetzt, was jetzt mal als Versanddatum dient
                    if (oVersand.dVersendet == DateTime.MinValue)
                    {
                        oVersand.dVersendet = DateTime.Now;
                    }

                    //Wenn dErstellt frei ist wird es mit dem aktuellen Datum gesetzt, was jetzt mal als Erstelldatum dient
                    if (oVersand.dErstellt == DateTime.MinValue)
                    {
                        oVersand.dErstellt = DateTime.Now;
                    }

                    // The shipment is linked to the stored delivery note before insertion.
                    oVersand.kLieferschein = this._oLieferschein.kLieferschein;
                    //In die Datenbank einfügen
                    oVersand.insertInDB();
                }
            }


            // Inserted shipments already carry their dates and key, so for them this pass only
            // writes them again with updateInDB.
            foreach (cylatroVersand oVersand in lVersand)
            {
                //Wenn dVersendet frei ist wird es mit dem aktuellen Datum gesetzt, was jetzt mal als Versanddatum dient
                if (oVersand.dVersendet == DateTime.MinValue)
                {
                    oVersand.dVersendet = DateTime.Now;
                }

                //Wenn dErstellt frei ist wird es mit dem aktuellen Datum gesetzt, was jetzt mal als Erstelldatum dient
                if (oVersand.dErstellt == DateTime.MinValue)
                {
                    oVersand.dErstellt = DateTime.Now;
                }

                oVersand.kLieferschein = this._oLieferschein.kLieferschein;
                oVersand.updateInDB();


                //Versandemail auslösen?
                if (bEmail && !bEmailEmailinfo)
                {
                    if (this._oLieferschein.Auftrag.nPlatform < 51 ||
                        this._oLieferschein.Auftrag.nPlatform > 57)
                    {
                        bEmailEmailinfo = true;

                        var mailList = new List<cylatroObject>();
                        var oEmail = new cylatroObject();
                        var adresse = new cylatroLieferschein();
                        // Loads the first saved delivery address row of this delivery note into a
                        // cylatroLieferschein. Its columns feed the members of the mail record
                        // below.
                        adresse.fillFromDB(string.Format("SELECT * FROM tLieferadresseVorlage WHERE kLieferschein = '{0}' LIMIT 1;", this._oLieferschein.kLieferschein));
                        oEmail.addMember(new cylatroMember("Empfaenger_ist_Kunde", "" + 0, SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("kKunde", adresse.@get("kKunde", true), SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("kBestellung", adresse.kBestellung.ToString(), SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("kLieferadresse", adresse.@get("kLieferadresse", true), SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("kLieferadresseVorlage", adresse.@get("kLieferadresseVorlage", true), SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("kLieferschein", adresse.kLieferschein.ToString(), SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("kSprache", adresse.@get("kSprache", true), SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("kZahlungsInfo", adresse.@get("kZahlungsInfo", true), SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("nEmailinfo", "" + this._oLieferschein.Auftrag.nPlatform, SqlDbType.Int));
                        oEmail.addMember(new cylatroMember("cEMail", adresse.@get("cEMail", true), SqlDbType.VarChar));

                        var oMail = new cylatroMailvorlage();

                        // Looks the template up first by mail type 2, the order language and
                        // nAKTIV equal to the platform, newest key first. When none is found (key
                        // 0), the newest active type-2 template in any language is taken.
                        var query = string.Format("select * from tMailvorlage where kMailTyp = {0} and kSprache = {1} and nAKTIV = {2} order by kMailVorlage desc limit 1", 2, 
                            this._oLieferschein.Auftrag.kSprache, this._oLieferschein.Auftrag.nPlatform);

                        oMail.fillFromDB(query);

                        if (oMail.kMailVorlage == 0)
                        {
                            query = string.Format("select * from tMailvorlage where kMailTyp = {0} and nAKTIV = 1 order by kMailVorlage desc limit 1",
                                2);

                            oMail.fillFromDB(query);
                        }

                        oEmail.addMember(new cylatroMember("kMailVorlage", oMail.kMailVorlage.ToString(), SqlDbType.Int));

                        // Without a template no mail is sent; only a message is shown.
                        if (oMail.FilledFromDB)
                        {
                            mailList.Add(oEmail);

                            NachrichtVersenden mailer = new NachrichtVersenden(true, true);

                            mailer.PushDataList(mailList);

                            //Mailversand Status in Auftrag setzen, wenn man eine Emails raus schickt
                            if (mailer.Error == null)
                            {
                                this._oLieferschein.dMailVersand = oVersand.dErstellt;
                                this._oLieferschein.updateInDB();
                            }
                            else
                            {
                                returnFehler.Add(new MailVersandFehler{oLieferschein = this._oLieferschein, cEMail = adresse.@get("cEMail", true) ?? "(NULL)", Error = mailer.Error});
                            }
                        }
                        else
                        {
                            cylatroMessageBox.Show("Es konnte keine Mailvorlage gefunden werden!\\nBitte überprüfen Sie die Einstellungen.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                }

                //Versanddaten in die Gemeinsamte Datenbank posten
                if (!bSetzeMailVersand || bVersandErneutSenden)
                {
                    LieferscheinVersandinfoSenden muh = new LieferscheinVersandinfoSenden(this._oLieferschein.kLieferschein);
                    bSetzeMailVersand = true;
                }
            }

            // An empty list means no mail failed, which includes the case where no mail was tried.
            return returnFehler;
        }
        #endregion 
    }
}
