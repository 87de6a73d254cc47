namespace prireTec.classes.solsaTec
{
    public partial class cylatroLand
    {
        /// <summary>
        /// Das Land der Wawi: das Land der ersten Firma (tFirma nach kFirma); ohne Firma ein leerer Datensatz. Keine Datei sagt,
        /// woran das Standardland erkannt wird: gewählt.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public static cylatroLand StandardLand
        {
            get
            {
                string cISO = DB.getScalar("SELECT TOP 1 cLandISO FROM dbo.tFirma ORDER BY kFirma");
                return string.IsNullOrEmpty(cISO) ? new cylatroLand() : new cylatroLand(cISO);
            }
        }
    }
}
