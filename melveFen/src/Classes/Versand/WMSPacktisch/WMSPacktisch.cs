using System.Data.SqlClient;
using System.Diagnostics;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.WMSPacktisch
{
    /// <summary>
    /// Startet den Packtisch (das Programm WMS.exe, 040) für ein Lager und, wo gesetzt, eine Pickliste, mit der Verbindung und dem
    /// Benutzer der Wawi, wie 036's ELNENIX ihn startet: &lt;Applikation 0: Packtisch&gt; &lt;Server&gt; &lt;Datenbank&gt;
    /// &lt;DB-Benutzer&gt; &lt;DB-Passwort&gt; &lt;kBenutzer&gt; &lt;Passwort&gt; &lt;1: Passwort verschlüsselt&gt; &lt;kWarenlager&gt;
    /// &lt;Pickliste&gt;.
    /// </summary>
    public class WMSPacktisch
    {
        private int _kWarenlager;
        private int _kStartKontext;
        private string _cVerbindung;
        private cylatroBenutzer _oBenutzer;

        public void init(int kWarenlager)
        {
            _kWarenlager = kWarenlager;
        }

        /// <summary>
        /// Wie <see cref="init(int)" />, mit der Verbindung und dem Benutzer, mit denen der Packtisch sich anmeldet; null nimmt die
        /// der Wawi (so startet ihn die Versandverwaltung).
        /// </summary>
        public void init(int kWarenlager, string cVerbindung, cylatroBenutzer oBenutzer)
        {
            init(kWarenlager);
            _cVerbindung = cVerbindung;
            _oBenutzer = oBenutzer;
        }

        /// <summary>Die Pickliste, mit der der Packtisch beginnt (0: keine).</summary>
        public void setStartKontextKey(int kKontext)
        {
            _kStartKontext = kKontext;
        }

        /// <summary>Die Argumente von WMS.exe.</summary>
        public string Argumente
        {
            get
            {
                var verbindung = new SqlConnectionStringBuilder(_cVerbindung ?? DB.conString);
                var benutzer = _oBenutzer ?? new cylatroBenutzer(DB.kAngemeldeterBenutzer);
                return string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9}", 0, verbindung.DataSource, verbindung.InitialCatalog, verbindung.UserID,
                    verbindung.Password, _oBenutzer?.kBenutzer ?? DB.kAngemeldeterBenutzer, benutzer.cPasswort, 1, _kWarenlager, _kStartKontext);
            }
        }

        public void StartPacktisch()
        {
            Process.Start("WMS.exe", Argumente);
        }
    }
}
