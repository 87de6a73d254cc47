namespace prireTec.classes.solsaTec.cylatroPlattformBase
{
    /// <summary>
    /// Die Art der Plattform eines Auftrags (nPlattformTyp, wie die Versanddaten der Gutscheine sie lesen). Keine Datei nennt
    /// ihre Werte; sie wird als Zahl gelesen.
    /// </summary>
    public enum Typ
    {
    }
}
