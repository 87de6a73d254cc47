namespace cyteVo
{
    /// <summary>
    /// Die Nummer eines Ereignisses an die Empfänger (<see cref="cyteVo.NotifyReceiver"/>) zu Stammdaten des Lagers; der erste
    /// Stand gibt sie nicht an.
    /// </summary>
    public enum cyteVoStammdaten
    {
        Warenlagerausgang = 9
    }
}
