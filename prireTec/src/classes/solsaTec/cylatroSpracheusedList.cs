namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSpracheUsed.
    /// </summary>
    public class cylatroSpracheusedList : cylatroObjectList<cylatroSpracheused>
    {
        /// <summary>Die Standardsprache (nStandard = 1).</summary>
        public static cylatroSpracheused Standard
        {
            get
            {
                var oSprache = new cylatroSpracheused();
                oSprache.fillFromDB("WHERE nStandard = 1", true);
                return oSprache;
            }
        }

        /// <summary>Füllt die Liste mit den Sprachen in Verwendung außer der Standardsprache.</summary>
        public void fillWithNonStandard()
        {
            fillListFromDB("SELECT * FROM tSpracheUsed WHERE nStandard = 0 ORDER BY kSprache", true);
        }

        /// <summary>Alle Sprachen in Verwendung.</summary>
        public static cylatroSpracheusedList FindAll()
        {
            var lSprachen = new cylatroSpracheusedList();
            lSprachen.fillListFromDB("SELECT * FROM tSpracheUsed ORDER BY kSprache", true);
            return lSprachen;
        }

        /// <summary>Die Sprachen mit dem dreistelligen ISO-Code.</summary>
        public static cylatroSpracheusedList FindByISO(string cISO)
        {
            var lSprachen = new cylatroSpracheusedList();
            lSprachen.fillListFromDB("SELECT * FROM tSpracheUsed WHERE cISO = @cISO", true, new pelriTix("cISO", cISO));
            return lSprachen;
        }

        /// <summary>Die Sprachen mit dem zweistelligen ISO-Code.</summary>
        public static cylatroSpracheusedList FindByISO2(string cISO2)
        {
            var lSprachen = new cylatroSpracheusedList();
            lSprachen.fillListFromDB("SELECT * FROM tSpracheUsed WHERE cISO2 = @cISO2", true, new pelriTix("cISO2", cISO2));
            return lSprachen;
        }

        /// <summary>Die verwendeten Sprachen außer der Standardsprache.</summary>
        public static System.Collections.Generic.List<cylatroSpracheused> NichtStandard
        {
            get { return NichtStandardAlsCylatroSpracheusedList.lObject; }
        }

        /// <summary>
        /// Die verwendeten Sprachen außer der Standardsprache als Liste, mit ihrem Schlüssel auch als kSpracheUsed und
        /// ihrem deutschen Namen als cNameDeutsch, wie die Auswahl der Sprache sie bindet.
        /// </summary>
        public static cylatroSpracheusedList NichtStandardAlsCylatroSpracheusedList
        {
            get
            {
                var lSprachen = new cylatroSpracheusedList();
                lSprachen.fillListFromDB("SELECT *, kSprache AS kSpracheUsed, cNameDeu AS cNameDeutsch FROM tSpracheUsed WHERE nStandard = 0 ORDER BY kSprache", true);
                return lSprachen;
            }
        }

        /// <summary>Die Standardsprache (nStandard = 1) oder die übrigen.</summary>
        public static cylatroSpracheusedList FindByStandard(bool bStandard)
        {
            return CreateAndFill<cylatroSpracheusedList>("SELECT * FROM dbo.tSpracheUsed WHERE nStandard = @nStandard", true, new pelriTix("@nStandard", bStandard ? 1 : 0));
        }
    }
}
