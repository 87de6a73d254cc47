/*
 * Stores and removes edit locks on a supplier order: each row says which user locks order
 * kLieferantenBestellung, since when, and through which kind of operation. Every property maps to
 * its column of the same name through the base getInt, getDate and set.
 * SetLieferantenBestellungsLock inserts a new row stamped with the local time.
 * DeleteLieferantenBestellungsLock lifts a lock only when order, user and lock kind all match, so
 * the caller must pass the same kind it locked with.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungLock: ein Benutzer bearbeitet die Lieferantenbestellung seit dem Zeitstempel.
    /// </summary>
    public class cylatroLieferantenbestellunglock : cylatroLieferantenbestellunglockBase
    {
        public cylatroLieferantenbestellunglock()
            : base("tLieferantenBestellungLock", "kLieferantenBestellungLock")
        {
        }

        public int kLieferantenBestellungLock
        {
            get { return getInt("kLieferantenBestellungLock"); }
            set { set("kLieferantenBestellungLock", value); }
        }

        public int kLieferantenBestellung
        {
            get { return getInt("kLieferantenBestellung"); }
            set { set("kLieferantenBestellung", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public SperreDruch nSperreDurch
        {
            // The stored integer is cast straight to the enum, so a column value outside 0 to 2
            // gives an unnamed enum value instead of an error.
            get { return (SperreDruch)getInt("nSperreDurch"); }
            set { set("nSperreDurch", (int)value); }
        }

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }

        /// <summary>Sperrt die Bestellung für den Benutzer (eine neue Sperre mit dem Zeitpunkt jetzt).</summary>
        public static void SetLieferantenBestellungsLock(int kLieferantenBestellung, int kBenutzer, SperreDruch eSperreDurch)
        {
            // Nothing here checks for an existing lock, so every call inserts another row for the
            // order and user.
            new cylatroLieferantenbestellunglock
            {
                kLieferantenBestellung = kLieferantenBestellung,
                kBenutzer = kBenutzer,
                nSperreDurch = eSperreDurch,
                dZeitstempel = DateTime.Now
            }.insertInDB();
        }

        /// <summary>Hebt die Sperren der Bestellung auf, die der Benutzer auf diese Art hält.</summary>
        public static void DeleteLieferantenBestellungsLock(int kLieferantenBestellung, int kBenutzer, SperreDruch eSperreDurch)
        {
            // The enum goes in as its integer so it compares with the stored nSperreDurch value.
            // Any matching rows are deleted; if there are none, nothing happens.
            DB.executeCommandSQL("DELETE FROM tLieferantenBestellungLock WHERE kLieferantenBestellung = @kLieferantenBestellung AND kBenutzer = @kBenutzer AND nSperreDurch = @nSperreDurch",
                new pelriTix("@kLieferantenBestellung", kLieferantenBestellung), new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@nSperreDurch", (int)eSperreDurch));
        }
    }
}
