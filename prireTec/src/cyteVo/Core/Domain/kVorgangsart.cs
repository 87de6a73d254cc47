namespace cyteVo.Core.Domain
{
    /// <summary>
    /// Die Vorgangsart eines Ereignisses an die Workflows (in keiner Datei, aus der SCX-Auftragsanlage geschrieben, die einen
    /// Auftrag damit meldet). Die Zahl des Auftrags ist die, mit der die Auftragsverwaltung ein neues Auftragsereignis meldet
    /// (<see cref="cyteVo.NOTIFY_CLASSTYPE_INSERT"/>).
    /// </summary>
    public enum kVorgangsart
    {
        Auftrag = 1
    }
}
