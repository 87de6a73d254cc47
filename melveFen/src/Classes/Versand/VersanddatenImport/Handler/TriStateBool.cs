namespace melveFen.Classes.Versand.VersanddatenImport.Handler
{
    /// <summary>Ja, nein, oder wie eingestellt (Standard).</summary>
    public enum TriStateBool
    {
        Standard = 0,
        True = 1,
        False = 2
    }
}
