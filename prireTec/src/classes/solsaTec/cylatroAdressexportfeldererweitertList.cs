using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die erweiterten Werte der Felder einer Versanddaten-Exportvorlage (tAdressExportFelderErweitert).
    /// </summary>
    public class cylatroAdressexportfeldererweitertList : cylatroObjectList<cylatroAdressexportfeldererweitert>
    {
        /// <summary>Die Vorlage, deren Werte die Liste hält.</summary>
        public int kAdressExportVorlage { get; set; }

        /// <summary>Lädt die erweiterten Werte aller Felder der Vorlage.</summary>
        public void fillListFromDBByKey(int kAdressExportVorlage)
        {
            this.kAdressExportVorlage = kAdressExportVorlage;
            fillListFromDB("WHERE kAdressExportVorlage = @kAdressExportVorlage", true, new pelriTix("@kAdressExportVorlage", kAdressExportVorlage));
        }

        /// <summary>Die Werte des Feldes mit der Nummer, in der Reihenfolge der Liste.</summary>
        public cylatroAdressexportfeldererweitertList getFeld(int nFeldNr)
        {
            var lFeld = new cylatroAdressexportfeldererweitertList { kAdressExportVorlage = kAdressExportVorlage };
            lFeld.AddRange(this.Where(oWert => oWert.nFeldNr == nFeldNr));
            return lFeld;
        }
    }
}
