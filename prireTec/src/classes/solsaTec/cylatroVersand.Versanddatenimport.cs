using System.Data;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersand
    {
        /// <summary>Der Hinweis zum Paket (die Versandinfo aus der Datei des Versanddatenimports).</summary>
        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        /// <summary>
        /// Wer das Paket bearbeitet (kBearbeitetVon), wie der Versanddatenimport es vor dem Speichern jeder Zeile fragt; ist der Wert
        /// nicht gesetzt (ein Paket aus der Datei), ist es niemand (0).
        /// </summary>
        protected override cylatroMember getVirtuellenMember(string cName)
        {
            return cName == "kBearbeitetVon" ? new cylatroMember(cName, "0", SqlDbType.Int) { IstVirtuell = true } : base.getVirtuellenMember(cName);
        }
    }
}
