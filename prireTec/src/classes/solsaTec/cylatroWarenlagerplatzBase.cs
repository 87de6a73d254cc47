/*
 * Defines the shared base for warehouse location records and the two numeric code sets such
 * records carry. The protected constructor forwards a table name and key column names to
 * cylatroObject, so only derived types choose the table. The list queries cast the enum values to
 * int and bind them as SQL parameters against nStatus and kWarenLagerPlatzTyp, so each explicit
 * number must match what the database stores.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tWarenLagerPlatz: die Zustände (nStatus) und Arten (kWarenLagerPlatzTyp) eines Lagerplatzes.
    /// </summary>
    public class cylatroWarenlagerplatzBase : cylatroObject
    {
        /// <summary>
        /// Protected, so only derived classes can construct it; both arguments pass to
        /// cylatroObject unchanged.
        /// </summary>
        protected cylatroWarenlagerplatzBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Zustand eines Lagerplatzes (nStatus).</summary>
        public enum Status
        {
            /// <summary>
            /// Numbered 0 through 27 with no gaps; renumbering a member changes which stored rows
            /// it matches.
            /// </summary>
            Abholstation = 0,
            Aktiv = 1,
            ArtikelEinlagernMoeglich = 2,
            Blocked = 3,
            Blockiert = 4,
            ExterneBlockiert = 5,
            Fixiert = 6,
            Geloescht = 7,
            Gesperrt = 8,
            InInventur = 9,
            InUse = 10,
            InterneBlockiert = 11,
            Inventur = 12,
            ItemLocked = 13,
            Kommissionier = 14,
            Kommissioniersperre = 15,
            Kommissioniert = 16,
            NichtImBestand = 17,
            NotInUse = 18,
            Ok = 19,
            OrderLocked = 20,
            UmlagerungGesperrt = 21,
            Verfuegbar = 22,
            cLagerplatzStatusBlockiert = 23,
            cLagerplatzStatusFrei = 24,
            cLagerplatzStatusQuarantaene = 25,
            cLagerplatzStatusReserviert = 26,
            cLagerplatzStatusSonderplatz = 27
        }

        /// <summary>Art eines Lagerplatzes (kWarenLagerPlatzTyp).</summary>
        public enum Platztyp
        {
            /// <summary>
            /// No member has the value 0, so default(Platztyp) is not a named type.
            /// </summary>
            Abhol_Ort = 1,
            Anliefernd = 2,
            Box = 3,
            Boxenplatz = 4,
            Eingang = 5,
            Eingangsplatz = 6,
            Klaerplatz = 7,
            Kommissionierwagen = 8,
            LadenLokalplatz = 9,
            Logical = 10,
            Normal = 11,
            Palettenplatz = 12,
            Regalplatz = 13,
            Retourenplatz = 14,
            Standard = 15,
            Umlagerungsplatz = 16,
            Wareneingang = 17,
            Wareneingang_Alternativ = 18,
            Zerlegung_Zerlegte_Artikel = 19
        }
    }
}
