namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRMStatus, je mit dem Namen in der Standardsprache.
    /// </summary>
    public class cylatroRmstatusList : cylatroObjectList<cylatroRmstatus>
    {
        private const string cAbfrage = "SELECT tRMStatus.*, tRMStatusSprache.cName FROM tRMStatus "
            + "JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1 "
            + "LEFT JOIN tRMStatusSprache ON tRMStatusSprache.kRMStatus = tRMStatus.kRMStatus AND tRMStatusSprache.kSprache = tSpracheUsed.kSprache";

        /// <summary>Alle Status.</summary>
        public static cylatroRmstatusList FindAll()
        {
            var lStatus = new cylatroRmstatusList();
            lStatus.fillListFromDB(cAbfrage + " ORDER BY tRMStatus.kRMStatus", true);
            return lStatus;
        }

        /// <summary>Die Status, die dort angeboten werden, wo <paramref name="eSichtbarkeit"/> sagt.</summary>
        public static cylatroRmstatusList FindByVisibleMode(cylatroRmstatusBase.VisibleMode eSichtbarkeit)
        {
            var lStatus = new cylatroRmstatusList();
            lStatus.fillListFromDB(cAbfrage + " WHERE tRMStatus.nSichtbarkeit = @nSichtbarkeit ORDER BY tRMStatus.kRMStatus", true,
                new pelriTix("@nSichtbarkeit", (int)eSichtbarkeit));
            return lStatus;
        }
    }
}
