/*
 * Maps a tEinstellungen row of settings and raises PropertyChanged when one of this file's
 * properties is set, so bound views see the edit. These setters go through Setze, which stores the
 * value before it notifies, so a handler that reads the property gets the new value. A static
 * helper rounds amounts to 0.05 when that rounding is switched on.
 */
using System;
using System.ComponentModel;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEinstellungen: die Einstellungen der Wawi, die in einer Zeile stehen; jede Änderung wird gemeldet.
    /// </summary>
    public partial class cylatroEinstellungen : cylatroObject, INotifyPropertyChanged
    {
        public cylatroEinstellungen()
            : base("tEinstellungen", "kEinstellungen")
        {
        }

        /// <summary>
        /// Setze raises it with the column name, which here always equals the property name, so a
        /// binding sees the right property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Rundet einen Betrag auf 5 Rappen (0,05), wenn die Rappenrundung gilt, sonst bleibt er, wie er ist.
        /// </summary>
        public static decimal RoundTo05IfRequired(decimal betrag, bool rappenrundung)
        {
            // Multiplying by 20 turns 0.05 steps into whole numbers: 1.025 × 20 = 20.5 rounds away
            // from zero to 21, and 21 / 20 = 1.05; 1.02 × 20 = 20.4 gives 20, so 1.00. Decimal
            // keeps 0.05 exact.
            return rappenrundung ? Math.Round(betrag * 20m, MidpointRounding.AwayFromZero) / 20m : betrag;
        }

        public int kEinstellungen
        {
            get { return getInt("kEinstellungen"); }
            set { Setze("kEinstellungen", value); }
        }

        public int nArtDelete
        {
            get { return getInt("nArtDelete"); }
            set { Setze("nArtDelete", value); }
        }

        public string cLootSize
        {
            get { return get("cLootSize", true); }
            set { Setze("cLootSize", value); }
        }

        public int nAuftragAendern
        {
            get { return getInt("nAuftragAendern"); }
            set { Setze("nAuftragAendern", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { Setze("cBeschreibung", value); }
        }

        public int nLog
        {
            get { return getInt("nLog"); }
            set { Setze("nLog", value); }
        }

        public string cLogPfad
        {
            get { return get("cLogPfad", true); }
            set { Setze("cLogPfad", value); }
        }

        public string nRunden
        {
            get { return get("nRunden", true); }
            set { Setze("nRunden", value); }
        }

        public int nZahlungsziel
        {
            get { return getInt("nZahlungsziel"); }
            set { Setze("nZahlungsziel", value); }
        }

        public double fMwSt
        {
            get { return getDouble("fMwSt"); }
            set { Setze("fMwSt", value); }
        }

        public string cUSt
        {
            get { return get("cUSt", true); }
            set { Setze("cUSt", value); }
        }

        private void Setze(string cName, object oWert)
        {
            set(cName, oWert);
            // With no subscriber nothing is raised; the event fires even when the new value equals
            // the old one.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }
    }
}
