using System.Collections.Generic;
using System.Linq;
using prireTec.DatabaseType;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Picklisten, die die Versandverwaltung wählt und löscht.
    /// </summary>
    public partial class cylatroPicklisteList
    {
        /// <summary>Die Picklisten mit den Schlüsseln; ohne Schlüssel keine.</summary>
        public static cylatroPicklisteList FindByPickliste(IEnumerable<int> picklisteIds)
        {
            var lListe = new cylatroPicklisteList();
            pelriTix[] aParameter = DB.CreateAnonymousParameters("kPickliste", picklisteIds.Distinct()).ToArray();
            if (aParameter.Length > 0)
                lListe.fillListFromDB("SELECT * FROM tPickliste WHERE kPickliste IN (" + aParameter.GetParameterNamesCommaSeparated() + ")", true, aParameter);
            return lListe;
        }

        /// <summary>
        /// Löscht die Picklisten mit ihren Positionen und deren Ständen. Was eine Position noch nicht ausgeliefert hat (Status unter
        /// 40), reserviert sie nicht mehr: ihr Wareneingang gibt die Menge wieder frei.
        /// </summary>
        public static void DeleteById(IEnumerable<int> picklisteIds)
        {
            pelriTix[] aParameter = DB.CreateAnonymousParameters("kPickliste", picklisteIds.Distinct()).ToArray();
            if (aParameter.Length == 0)
                return;
            string cIn = "(" + aParameter.GetParameterNamesCommaSeparated() + ")";
            DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                "UPDATE Eingang SET fAnzahlReserviertPickpos = Eingang.fAnzahlReserviertPickpos - Pos.fAnzahl FROM tWarenLagerEingang Eingang " +
                "JOIN (SELECT kWarenlagereingang, SUM(fAnzahl) AS fAnzahl FROM tPicklistePos WHERE kPickliste IN " + cIn + " AND nStatus < 40 GROUP BY kWarenlagereingang) Pos " +
                "ON Pos.kWarenlagereingang = Eingang.kWarenLagerEingang; " +
                "DELETE tPicklistePosStatus FROM tPicklistePosStatus JOIN tPicklistePos ON tPicklistePos.kPicklistePos = tPicklistePosStatus.kPicklistePos " +
                "WHERE tPicklistePos.kPickliste IN " + cIn + "; " +
                "DELETE FROM tPicklistePos WHERE kPickliste IN " + cIn + "; " +
                "DELETE FROM tPicklisteStatus WHERE kPickliste IN " + cIn + "; " +
                "DELETE FROM tPickliste WHERE kPickliste IN " + cIn + "; COMMIT TRANSACTION;", aParameter);
        }
    }
}
