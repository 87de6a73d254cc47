namespace cyteVo
{
    /// <summary>What happened to a record, as the event number the receivers get (<see cref="cyteVo.NOTIFY_CLASSTYPE_INSERT"/>, <see cref="cyteVo.NOTIFY_CLASSTYPE_UPDATE"/>).</summary>
    public enum DbEvent
    {
        Insert = cyteVo.NOTIFY_CLASSTYPE_INSERT,
        Update = cyteVo.NOTIFY_CLASSTYPE_UPDATE
    }
}
