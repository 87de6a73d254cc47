namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Workflows und Vorlagen an einer Umlagerung lesen (001 UmlagerungProxy, die Workflow-Objekte der Umlagerungen).
    /// </summary>
    public partial class cylatroUmlagerung
    {
        /// <summary>Der Schlüssel, unter dem die Umlagerung in Listen und Workflows geführt wird (kUmlagerung).</summary>
        public int BrowsePK
        {
            get { return kUmlagerung; }
        }
    }
}
