namespace cyteVo
{
    /// <summary>Die Art eines Ereignisses an die Empfänger (<see cref="cyteVo.NotifyReceiver(object, int, NotifyArguments)"/>): ein Pickvorgang an einer Pickliste.</summary>
    public enum EventReceiverType
    {
        Pick
    }
}
