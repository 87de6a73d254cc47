/*
 * Holds one upload profile's settings and uploads PDF files written into its folder. The caller
 * supplies the database, login, document type, folder and Uploader through SetzeDaten. Watch then
 * starts a FileSystemWatcher on Dateipfad. OnChanged filters the events, and StarteUpload asks the
 * Uploader for the document number, type, date and shop URL, decrypts Password and sends the file.
 * After an upload both the profile's and the login's passwords are encrypted again and the main
 * window is closed. Join, Speichern and LoescheProfil handle the profile's stored record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

namespace Shoprechnungen
{
    public class dbprofile
    {
        public int kProfil { get; set; }
        public int kShop { get; set; }
        public int kVorlage { get; set; }
        public int nDokumentTyp { get; set; }
        public string cBestellNr { get; set; }
        public string cName { get; set; }
        public string cMandant { get; set; }
        public string Password { get; set; }
        public string Dateipfad { get; set; }
        private FileSystemWatcher Watcher { get; set; }
        private Uploader Uploader { get; set; }
        private dbcore Datenbank { get; set; }
        private dblogin AKtuellerLogin { get; set; }
        public Main Hauptfenster { get; set; }
        /// <summary>
        /// Maps a file's full path to the last-write time (UTC) of the version already uploaded.
        /// </summary>
        private readonly Dictionary<string, DateTime> hochgeladen = new Dictionary<string, DateTime>();
        public string Join()
        {
            // Builds a SQL values list in the order kShop, kVorlage, cName, cMandant, Password,
            // Dateipfad, with the strings quoted. A name O'Neil becomes 'O''Neil', and a null
            // string concatenates as ''.
            return this.kShop.ToString() + "," + this.kVorlage.ToString() + ",'" + Literal(this.cName) + "','" + Literal(this.cMandant) + "','" + Literal(this.Password) + "','" + Literal(this.Dateipfad) + "'";
        }

        private static string Literal(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void Watch()
        {
            // The watcher is kept in a property, so a second call replaces the reference to the
            // first watcher. Only the Changed event is handled.
            if (this.Dateipfad != string.Empty)
            {
                Watcher = new FileSystemWatcher(Dateipfad);
                Watcher.EnableRaisingEvents = true;
                Watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.FileName | NotifyFilters.DirectoryName
                | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.CreationTime | NotifyFilters.Security;
                Watcher.Changed += new FileSystemEventHandler(OnChanged);
            }
        }

        /// <summary>
        /// A single save can raise several Changed events. The open test below lets only the events
        /// for a file that is no longer locked go through, each version of a file once.
        /// </summary>
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Unanchored, case-insensitive match, so an extension of .PDF passes as well as .pdf.
            if (Regex.IsMatch(Path.GetExtension(e.FullPath), @"\.pdf", RegexOptions.IgnoreCase))
            {
                if (File.Exists(e.FullPath))
                {

                    FileInfo file = new FileInfo(e.FullPath);
                    // The lock test runs first and short-circuits, so a locked file is not
                    // recorded. A later event after the writer releases it can still upload.
                    if (!isFileChecked(file) && MerkeUpload(file))
                    {
                        // Blocks the watcher's event thread until the upload finishes.
                        this.StarteUpload(e.FullPath).Wait();
                        this.VerschlüsselePasswort();
                        this.AKtuellerLogin.verschlüsselePasswort();
                        try
                        {
                            // An InvalidOperationException from Close is ignored.
                            this.Hauptfenster.Close();
                        }
                        catch (System.InvalidOperationException) { }
                    }
                }
            }
        }

        /// <summary>
        /// Notes the upload of this file version; false when the same version was uploaded before.
        /// </summary>
        private bool MerkeUpload(FileInfo fi)
        {
            // Locked because watcher events may arrive on several threads at once. Example: a file
            // saved at time T1 is recorded; another event with the same T1 returns false; a save
            // at T2 returns true again.
            lock (this.hochgeladen)
            {
                DateTime zuletzt;
                if (this.hochgeladen.TryGetValue(fi.FullName, out zuletzt) && zuletzt == fi.LastWriteTimeUtc)
                {
                    return false;
                }
                this.hochgeladen[fi.FullName] = fi.LastWriteTimeUtc;
                return true;
            }
        }

        /// <summary>
        /// Returns true when the file cannot be opened exclusively, i.e. an IOException. Other
        /// exceptions, such as a denied access, propagate to OnChanged.
        /// </summary>
        private bool isFileChecked(FileInfo fi)
        {
            FileStream stream = null;

            try
            {
                stream = fi.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                stream.Close();
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Must run before Watch, since Watch uses Dateipfad and the upload uses every other value
        /// set here.
        /// </summary>
        public void SetzeDaten(dbcore Datenbank, dblogin AktuellerLgoin, int nDokumentTyp, string Dateipfad, Uploader uploader)
        {
            this.Datenbank = Datenbank;
            this.AKtuellerLogin = AktuellerLgoin;
            this.nDokumentTyp = nDokumentTyp;
            this.Dateipfad = Dateipfad;
            this.Uploader = uploader;
        }

        private async Task<bool> StarteUpload(string cDokumentpfad)
        {
            // Returns false without an Uploader, when no document rows are found, or when the
            // request data is empty. Only the first row is used.
            if (this.Uploader != null)
            {
                DataTable request = this.Uploader.holeDokumentInformationen(this.Datenbank, this.AKtuellerLogin, this.cMandant, this.nDokumentTyp);

                if (request.Rows.Count > 0)
                {
                    DataRow dokument = request.Rows[0];

                    string cDokumentNr = this.Uploader.ErmittleDokumentNr(this.nDokumentTyp, request, dokument, this.Uploader);
                    string cDokumentTyp = this.Uploader.ErmittleDokumentTyp(this.nDokumentTyp);
                    byte[] file = File.ReadAllBytes(cDokumentpfad);
                    DateTime dt = this.Uploader.ErmittleErstelldatum(request, dokument);

                    List<string> requestData = this.Uploader.baueDataArray(this.Uploader.holeInterneShopkundenNummer(), cDokumentNr, dt, cDokumentTyp, this.cBestellNr);

                    if (requestData.Count > 0)
                    {
                        bool success = false;
                        string url = this.Uploader.holeShopURL(this.Datenbank, this, AKtuellerLogin);
                        
                        // Decrypted just before sending; OnChanged encrypts it again after the
                        // upload.
                        this.EntschlüsselePasswort();

                        return await this.Uploader.SendDataAsync(out success, this.Password, url, requestData, file, Path.GetFileName(cDokumentpfad), cDokumentpfad);
                    }
                }
            }
            return false;

        }

        public void SetzeDatenbank(dbcore Datenbank)
        {
            // The first database set wins; later calls leave it unchanged.
            if (this.Datenbank == null)
            {
                this.Datenbank = Datenbank;
            }
        }

        public void VerschlüsselePasswort()
        {
            this.Password = crypt.Verschlüssele(this.Password);
        }

        public void EntschlüsselePasswort()
        {
            // Decrypts only when crypt.istVerschlüsselt reports the value as encrypted;
            // VerschlüsselePasswort has no such check.
            if (crypt.istVerschlüsselt(this.Password))
            {
                this.Password = crypt.Entschlüssle(this.Password);
            }
        }
        public void Speichern()
        {
            if (this.Datenbank != null)
            {
                Datenbank.SpeicherProfil(this, true);
            }
        }

        public void LoescheProfil(List<dbprofile> Profile)
        {
            // Does nothing for an unsaved profile (kProfil of 0 or less) or without a database.
            if (this.kProfil > 0)
            {
                if (this.Datenbank != null)
                {
                    SQLiteConnection con = this.Datenbank.holeAktiveVerbindung();
                    con.Open();
                    try
                    {
                    using (SQLiteCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "DELETE FROM profiles where kProfil=" + this.kProfil.ToString();
                        cmd.ExecuteNonQuery();
                        if (Profile != null)
                        {
                            // The profile leaves the list only after the delete ran without
                            // throwing.
                            Profile.Remove(this);
                        }
                    }
                    }
                    finally
                    {
                    // Runs on every path, so the connection opened above is closed even when the
                    // delete throws.
                    con.Close();
                    }
                }
            }
        }
    }
}
