namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tConfiguration; die Arten der Elemente, deren Darstellung gespeichert wird.
    /// </summary>
    public class cylatroConfigurationBase : cylatroObject
    {
        protected cylatroConfigurationBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public enum ConfigurationElementType
        {
            ListView
        }
    }
}
