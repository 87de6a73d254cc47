/*
 * Defines the base for tLog entries: the protected constructor passes the table and key columns on
 * to cylatroObject, and the two enums give the numbers stored in nTyp and nVorgang. zenreNo.Log
 * writes these enums as ints, so the numbers, not the names, are what stays in the table.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Protokolleintrags aus tLog: seine Art und der Vorgang, bei dem er entstand.
    /// </summary>
    public class zenreNoBase : cylatroObject
    {
        /// <summary>
        /// Only derived classes can call this; zenreNo passes "tLog" and "kLog".
        /// </summary>
        protected zenreNoBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Art des Eintrags (nTyp).</summary>
        public enum Typ
        {
            /// <summary>
            /// The values run from 1 to 44 in order. Names that differ only in case, such as ERROR
            /// 9, Error 11 and error 41, are separate values, so renumbering any member changes how
            /// stored rows read.
            /// </summary>
            Aktion = 1,
            Auftragsaenderung = 2,
            Bestandsbuchung = 3,
            CYLATROAdmin = 4,
            CYLATRO_AKTIONEN = 5,
            Commissioning = 6,
            Debug = 7,
            EBay = 8,
            ERROR = 9,
            Ebay = 10,
            Error = 11,
            Erstellt = 12,
            FAIL = 13,
            Fehler = 14,
            Gebucht = 15,
            Hinweis = 16,
            History = 17,
            INFO = 18,
            Info = 19,
            Inventur = 20,
            MDE = 21,
            MDEWarenuebersicht = 22,
            Mail = 23,
            MandantRelevantInformationen = 24,
            PickListe = 25,
            Picking = 26,
            PlusBuchung = 27,
            STATUS = 28,
            SysOutput = 29,
            UmlagernUndEtikettendruck = 30,
            Versand = 31,
            WALager = 32,
            WMS = 33,
            WMSDeficiency = 34,
            WaWiLagerbestand = 35,
            Warning = 36,
            arbeit = 37,
            cylatroUserLog = 38,
            eNonCritical = 39,
            /// <summary>
            /// The one-argument zenreNo.Log writes entries with this type.
            /// </summary>
            ebayRefresh = 40,
            error = 41,
            info = 42,
            WARNUNG = 43,
            FEHLER = 44
        }

        /// <summary>Vorgang, bei dem der Eintrag entstand (nVorgang).</summary>
        public enum Vorgang
        {
            /// <summary>
            /// Log(cLog, eTyp) passes default(Vorgang), which is 0. No member has 0, so those rows
            /// store nVorgang 0, not Keine (13).
            /// </summary>
            ADD = 1,
            APIFehler = 2,
            Angelegt = 3,
            BATCHIMPORT = 4,
            Bearbeitet = 5,
            Buchung = 6,
            EBayAenderungv = 7,
            Eingabe = 8,
            Einlagern = 9,
            ErrorVorgang = 10,
            Gutschrift = 11,
            KOMM = 12,
            Keine = 13,
            Loeschen = 14,
            Loeschung = 15,
            ManuelleBestandsAenderung = 16,
            PickingPos = 17,
            Rechnung = 18,
            Sonstiges = 19,
            WWSBuchung = 20,
            eBayChanged = 21,
            fehler = 22
        }
    }
}
