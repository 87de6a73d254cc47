namespace prireTec
{
    /// <summary>
    /// Eine Abfrage mit den Werten, die sie als Parameter liest, wie die Listen des WMS sie seitenweise lesen
    /// (<c>cylatroVirtualListView.Initialize</c>).
    /// </summary>
    public class SqlAbfrage
    {
        public SqlAbfrage(string cSQL, params pelriTix[] aParameter)
        {
            this.cSQL = cSQL;
            Parameter = aParameter ?? new pelriTix[0];
        }

        /// <summary>Der Text der Abfrage, ohne ORDER BY (die Liste sortiert selbst).</summary>
        public string cSQL { get; }

        /// <summary>Die Werte der Abfrage.</summary>
        public pelriTix[] Parameter { get; }
    }
}
