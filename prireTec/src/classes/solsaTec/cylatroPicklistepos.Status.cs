using System;
using System.Globalization;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroPicklistepos
    {
        /// <summary>
        /// Der jetzige Stand der Position: ihr letzter Datensatz aus tPicklistePosStatus (kPicklistePosStatus), ohne einen ihr
        /// Stand aus tPicklistePos.nStatus.
        /// </summary>
        public cylatroPicklisteposstatus Status
        {
            get
            {
                var oStatus = new cylatroPicklisteposstatus();
                if (getInt("kPicklistePosStatus") > 0 && oStatus.fillFromDB(getInt("kPicklistePosStatus")))
                    return oStatus;
                oStatus.kPicklistePos = kPicklistePos;
                oStatus.nStatus = (cylatroPicklisteposstatus.Status)getInt("nStatus");
                return oStatus;
            }
            // Die Position zeigt auf den gesetzten Stand (kPicklistePosStatus, nStatus); gespeichert wird sie mit updateInDB.
            set
            {
                set("kPicklistePosStatus", value.getInt("kPicklistePosStatus"));
                set("nStatus", (int)value.nStatus);
            }
        }

        /// <summary>
        /// Gibt der Position einen neuen Stand (ein Datensatz in tPicklistePosStatus mit dem angemeldeten Benutzer, tPicklistePos.nStatus
        /// und kPicklistePosStatus). Hat die Pickliste noch keinen Stand dieser Stufe, bekommt sie ihn mit; ihr nStatus ist der kleinste
        /// ihrer Positionen.
        /// </summary>
        public void StatusAendern(cylatroPicklisteposstatusBase.Status eStatus)
        {
            int kStatus = Convert.ToInt32(DB.getScalar(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus INT; " +
                "INSERT INTO tPicklistePosStatus (kPicklistePos, nStatus, kBenutzer, dZeitstempel) VALUES (@kPicklistePos, @nStatus, @kBenutzer, GETDATE()); " +
                "SET @kStatus = SCOPE_IDENTITY(); " +
                "UPDATE tPicklistePos SET nStatus = @nStatus, kPicklistePosStatus = @kStatus WHERE kPicklistePos = @kPicklistePos; " +
                "IF NOT EXISTS (SELECT 1 FROM tPicklisteStatus WHERE kPickliste = @kPickliste AND nStatus = @nStatus) " +
                "INSERT INTO tPicklisteStatus (kPickliste, nStatus, kBenutzer, dZeitstempel) VALUES (@kPickliste, @nStatus, @kBenutzer, GETDATE()); " +
                "UPDATE tPickliste SET nStatus = (SELECT MIN(nStatus) FROM tPicklistePos WHERE kPickliste = @kPickliste) WHERE kPickliste = @kPickliste; " +
                "COMMIT TRANSACTION; SELECT @kStatus",
                new pelriTix("@kPicklistePos", kPicklistePos), new pelriTix("@kPickliste", kPickliste), new pelriTix("@nStatus", (int)eStatus),
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer)), CultureInfo.InvariantCulture);
            set("nStatus", (int)eStatus);
            set("kPicklistePosStatus", kStatus);
        }

        /// <summary>
        /// Legt die Menge der Position in die Box: sie geht aus dem Wareneingang der Position (mit ihrer Reservierung, soweit er
        /// sie hat) als neuer Eingang in die Box auf deren Platz; Charge und MHD, wo angegeben, trägt der neue Eingang. Die Position
        /// zeigt auf ihn und bekommt den Stand. Gibt den neuen Wareneingang zurück, -1 wenn es die Box nicht gibt oder der Eingang
        /// die Menge nicht hat.
        /// </summary>
        public int InBoxLegen(int kLHM, decimal fMenge, string cChargenNr, string cMHD, cylatroPicklisteposstatusBase.Status eStatus)
        {
            var oBox = new cylatroLhm();
            var oEingang = new cylatroWarenlagereingang();
            if (!oBox.fillFromDB(kLHM) || !oEingang.fillFromDB(kWarenLagerEingang) || (decimal)oEingang.fAnzahlAktuell < fMenge)
                return -1;
            decimal fReserviert = Math.Min(fMenge, Math.Max((decimal)oEingang.fAnzahlReserviertPickpos, 0));
            int kNeu = WarenLagerBestandsBuchung.bucheInBox(kWarenLagerEingang, fMenge, fReserviert, oBox, "Pickliste " + kPickliste,
                cylatroBuchungsartBase.Buchungsart.Pick, DB.kAngemeldeterBenutzer);
            DateTime dMHD;
            DB.executeCommandSQL("UPDATE tWarenLagerEingang SET cChargenNr = CASE WHEN @cChargenNr = '' THEN cChargenNr ELSE @cChargenNr END, " +
                "dMHD = ISNULL(@dMHD, dMHD) WHERE kWarenLagerEingang = @kNeu; " +
                "UPDATE tPicklistePos SET kWarenlagereingang = @kNeu WHERE kPicklistePos = @kPicklistePos",
                new pelriTix("@cChargenNr", cChargenNr ?? ""), new pelriTix("@dMHD", DateTime.TryParse(cMHD, out dMHD) ? (object)dMHD.Date : DBNull.Value),
                new pelriTix("@kNeu", kNeu), new pelriTix("@kPicklistePos", kPicklistePos));
            kWarenLagerEingang = kNeu;
            StatusAendern(eStatus);
            return kNeu;
        }
    }
}
