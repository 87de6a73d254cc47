namespace cyteVo
{
    /// <summary>
    /// Die Ereignisse, die an die Empfänger von <see cref="cyteVo.NotifyReceiver"/> gehen, nach der Art des Objekts.
    /// </summary>
    public static class cylatroDispatchClass
    {
        /// <summary>Ein Auftrag (024's Picken meldet Aufträge mit dieser Nummer).</summary>
        public const int Order = 7;
    }
}
