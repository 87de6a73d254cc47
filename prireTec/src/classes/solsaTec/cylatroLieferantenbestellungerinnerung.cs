/*
 * Holds one reminder about a supplier order. The constructors bind it to its table and key column.
 * CreateFromLieferantenbestellung points it at an order and stamps the current time.
 * Mahnungspositionen queries the reminder's position rows again on every read.
 * FillWithOpenPositions copies this reminder's key into each position it builds, so positions made
 * from it carry the key as it stands at that moment.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungErinnerung: eine Erinnerung zu einer Lieferantenbestellung.
    /// </summary>
    public class cylatroLieferantenbestellungerinnerung : cylatroObject
    {
        /// <summary>
        /// Only binds the table and key column and loads nothing, so this is where a new reminder
        /// starts.
        /// </summary>
        public cylatroLieferantenbestellungerinnerung()
            : base("tLieferantenBestellungErinnerung", "kLieferantenBestellungErinnerung")
        {
        }

        /// <summary>Lädt die Erinnerung mit dem Schlüssel.</summary>
        public cylatroLieferantenbestellungerinnerung(int kLieferantenBestellungErinnerung)
            : this()
        {
            // The row is read through the base class by its key.
            fillFromDB(kLieferantenBestellungErinnerung);
        }

        public int kLieferantenBestellungErinnerung
        {
            get { return getInt("kLieferantenBestellungErinnerung"); }
            set { set("kLieferantenBestellungErinnerung", value); }
        }

        public int kLieferantenBestellung
        {
            get { return getInt("kLieferantenBestellung"); }
            set { set("kLieferantenBestellung", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>Die Positionen der Erinnerung.</summary>
        public cylatroLieferantenbestellungerinnerungposList Mahnungspositionen
        {
            get
            {
                var lPositionen = new cylatroLieferantenbestellungerinnerungposList();
                // Each get runs a new query, so two reads give two separate lists, and changes
                // made to one list are not seen through the property again.
                lPositionen.fillListFromDB("SELECT * FROM tLieferantenBestellungErinnerungPos WHERE kLieferantenBestellungErinnerung = @kLieferantenBestellungErinnerung", true,
                    new pelriTix("@kLieferantenBestellungErinnerung", kLieferantenBestellungErinnerung));
                return lPositionen;
            }
        }

        /// <summary>Legt die Erinnerung zur Bestellung an, erstellt jetzt.</summary>
        public void CreateFromLieferantenbestellung(cylatroLieferantenbestellung oBestellung)
        {
            // The order must not be null; its key is copied as it is at call time.
            kLieferantenBestellung = oBestellung.kLieferantenBestellung;
            // DateTime.Now gives local time; this method only sets the two fields and writes no
            // row itself.
            dErstellt = DateTime.Now;
        }
    }
}
