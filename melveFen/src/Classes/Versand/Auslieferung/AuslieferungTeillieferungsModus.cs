namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Ob ein Auftrag geliefert wird, dessen offene Menge die Reservierung nicht ganz deckt. Die Werte sind gewählt (keine Datei
    /// nennt sie); ohne Angabe wird nicht teilweise geliefert.
    /// </summary>
    public enum AuslieferungTeillieferungsModus
    {
        Verbieten = 0,
        Erlauben = 1
    }
}
