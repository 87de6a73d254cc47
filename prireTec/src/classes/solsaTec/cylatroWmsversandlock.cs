using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSVersandLock: ein Auftrag einer Pickliste, den ein Packtisch gerade verpackt. Solange er besteht,
    /// nimmt kein anderer Packtisch den Auftrag, und die Pickliste lässt sich in der Wawi nicht umlagern oder löschen.
    /// </summary>
    public class cylatroWmsversandlock : cylatroObject
    {
        public cylatroWmsversandlock()
            : base("tWMSVersandLock", "kWMSVersandLock")
        {
        }

        public int kWMSVersandLock
        {
            get { return getInt("kWMSVersandLock"); }
            set { set("kWMSVersandLock", value); }
        }

        public int kPickliste
        {
            get { return getInt("kPickliste"); }
            set { set("kPickliste", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        /// <summary>Die Sitzung (tBenutzerAktiv.cSessionId), die den Auftrag verpackt.</summary>
        public string cSessionId
        {
            get { return get("cSessionId", true); }
            set { set("cSessionId", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>
        /// Sperrt den Auftrag der Pickliste für die Sitzung. Hält schon eine andere Sitzung ihn, bleibt es bei deren Sperre und
        /// das Ergebnis ist null; sonst die (neue oder schon eigene) Sperre.
        /// </summary>
        public static cylatroWmsversandlock Sperren(int kPickliste, int kBestellung, int kBenutzer, string cSessionId)
        {
            var oSperre = new cylatroWmsversandlock();
            if (oSperre.fillFromDB("SELECT * FROM tWMSVersandLock WHERE kBestellung = @kBestellung", true, new pelriTix("@kBestellung", kBestellung)))
            {
                return oSperre.cSessionId == cSessionId ? oSperre : null;
            }

            oSperre = new cylatroWmsversandlock
            {
                kPickliste = kPickliste,
                kBestellung = kBestellung,
                kBenutzer = kBenutzer,
                cSessionId = cSessionId,
                dErstellt = DateTime.Now
            };
            oSperre.insertInDB();
            return oSperre;
        }
    }
}
