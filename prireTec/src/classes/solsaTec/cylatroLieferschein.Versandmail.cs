using System;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>
        /// Die Adresse der Versandmail: die E-Mail der Lieferadresse des Auftrags (as the first commit's shipping closing
        /// mails the delivery address's one); leer, wenn sie keine hat.
        /// </summary>
        public string VersandmailAdresse
        {
            get
            {
                var oLieferadresse = new cylatroLieferadresse();
                oLieferadresse.fillFromDB(Auftrag.kLieferAdresse);
                return oLieferadresse.cMail;
            }
        }

        /// <summary>Wann die Versandmail verschickt wurde.</summary>
        public DateTime dMailVersand
        {
            get { return getDate("dMailVersand"); }
            set { set("dMailVersand", value); }
        }
    }
}
