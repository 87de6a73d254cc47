namespace prireTec.classes.solsaTec
{
    public partial class cylatroFirma
    {
        /// <summary>Wie die Listen der Verkaufsverwaltung die Firma zeigen: ihr Name.</summary>
        public string DisplayValue => cName;
    }
}
