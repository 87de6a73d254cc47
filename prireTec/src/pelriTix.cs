namespace prireTec
{
    /// <summary>
    /// Ein benannter Wert für einen SQL-Befehl (wird als SqlParameter übergeben).
    /// </summary>
    public class pelriTix
    {
        public pelriTix(string cName, object oWert)
        {
            Name = cName;
            Wert = oWert;
        }

        public string Name { get; }

        public object Wert { get; }

        /// <summary>Parametername mit führendem @, wie SQL Server ihn erwartet.</summary>
        public string ParameterName => Name.StartsWith("@") ? Name : "@" + Name;
    }
}
