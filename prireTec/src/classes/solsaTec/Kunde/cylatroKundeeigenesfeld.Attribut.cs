namespace prireTec.classes.solsaTec.Kunde
{
    public partial class cylatroKundeeigenesfeld
    {
        /// <summary>Das Attribut (eigene Feld), dessen Wert der Datensatz hält.</summary>
        public cylatroAttribut Attribut
        {
            get
            {
                var oAttribut = new cylatroAttribut();
                oAttribut.fillFromDB(kAttribut);
                return oAttribut;
            }
        }
    }
}
