namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFirma.
    /// </summary>
    public partial class cylatroFirma : cylatroFirmaBase
    {
        public cylatroFirma()
        {
        }

        /// <summary>Beim Speichern nicht gelöscht, sondern auf nicht aktiv (cAktiv = 'N') gesetzt.</summary>
        public bool SetInactiveOnDelete { get; set; }

        /// <summary>Das Land der Firma (cLand: ISO-Code oder Name).</summary>
        public cylatroLand Land
        {
            get
            {
                var oLand = new cylatroLand();
                oLand.fillFromDB("SELECT TOP 1 * FROM tLand WHERE cISO = @cLand OR cName = @cLand", new pelriTix("@cLand", cLand));
                return oLand;
            }
        }
    }
}
