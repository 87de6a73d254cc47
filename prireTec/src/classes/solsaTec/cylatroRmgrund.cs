namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRMGrund: ein Rückgabegrund, mit seinem Namen in der Standardsprache (tRMGrundSprache, cName) und
    /// dem Code, unter dem ihn das Fulfillment-Netzwerk führt.
    /// </summary>
    public partial class cylatroRmgrund : cylatroObject
    {
        public cylatroRmgrund()
            : base("tRMGrund", "kRMGrund")
        {
        }

        /// <summary>Lädt den Grund mit dem Schlüssel, mit seinem Namen in der Standardsprache.</summary>
        public cylatroRmgrund(int kRMGrund)
            : this()
        {
            fillFromDB("SELECT tRMGrund.*, tRMGrundSprache.cName FROM tRMGrund "
                + "JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1 "
                + "LEFT JOIN tRMGrundSprache ON tRMGrundSprache.kRMGrund = tRMGrund.kRMGrund AND tRMGrundSprache.kSprache = tSpracheUsed.kSprache "
                + "WHERE tRMGrund.kRMGrund = @kRMGrund", new pelriTix("@kRMGrund", kRMGrund));
        }

        public int kRMGrund
        {
            get { return getInt("kRMGrund"); }
            set { set("kRMGrund", value); }
        }

        /// <summary>Der Code des Grunds im Fulfillment-Netzwerk; 0, wenn er keinen hat.</summary>
        public int DraderioCode => getInt("nDRADERIOCode");

        /// <summary>Der Name in der Standardsprache.</summary>
        public string DisplayValue => get("cName", true);
    }
}
