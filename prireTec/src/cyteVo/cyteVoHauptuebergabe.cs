namespace cyteVo
{
    /// <summary>
    /// Die Art des Objekts eines Ereignisses an die Empfänger (<see cref="cyteVo.NotifyReceiver"/>). Bestellung ist die 6 aus
    /// 024's Picken (somethingToDo(6, 7)); die Nummer der Pickliste gibt der erste Stand nicht an.
    /// </summary>
    public enum cyteVoHauptuebergabe
    {
        Bestellung = 6,
        Pickliste = 8
    }
}
