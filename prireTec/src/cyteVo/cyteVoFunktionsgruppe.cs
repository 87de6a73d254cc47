namespace cyteVo
{
    /// <summary>Die Nummer eines Ereignisses an die Empfänger (<see cref="cyteVo.NotifyReceiver"/>) zu einem Auftrag.</summary>
    public enum cyteVoFunktionsgruppe
    {
        /// <summary>Ein Auftrag wurde (in eine Box) gepackt; dieselbe Nummer wie <see cref="cylatroDispatchClass.Order"/>.</summary>
        BestellungPacken = 7
    }
}
