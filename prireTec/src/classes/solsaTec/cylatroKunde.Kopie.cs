using System.Collections.Generic;
using prireTec.classes.solsaTec.Kunde;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroKunde
    {
        /// <summary>Eine Kopie des Kunden mit allen seinen Werten (so stellt der Auftragsimport ihn wieder her).</summary>
        public cylatroKunde(cylatroKunde oQuelle)
            : this()
        {
            fillFromCylatroObject(oQuelle);
            FilledFromDB = oQuelle.FilledFromDB;
        }

        /// <summary>Wahr, wenn der Kunde den Newsletter erhält (<see cref="cNewsletter"/> = "Y").</summary>
        public bool IstNewsletterAktiv
        {
            get { return cNewsletter == "Y"; }
            set { cNewsletter = value ? "Y" : "N"; }
        }

        /// <summary>Die Werte der eigenen Felder des Kunden (Kunde.tKundeEigenesFeld).</summary>
        public List<cylatroKundeeigenesfeld> EigeneFelder
        {
            get
            {
                var lFelder = new cylatroObjectList<cylatroKundeeigenesfeld>();
                lFelder.fillListFromDB("SELECT * FROM Kunde.tKundeEigenesFeld WHERE kKunde = @kKunde", true, new pelriTix("@kKunde", kKunde));
                return (List<cylatroKundeeigenesfeld>)lFelder;
            }
        }
    }
}
