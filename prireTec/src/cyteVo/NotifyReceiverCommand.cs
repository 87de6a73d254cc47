namespace cyteVo
{
    /// <summary>
    /// Was die Empfänger mit einem gemeldeten Objekt tun sollen. Keine Datei nennt die Nummer: gewählt, nach den Nummern von
    /// <see cref="EventType"/>.
    /// </summary>
    public enum NotifyReceiverCommand
    {
        /// <summary>Den Datensatz in der Oberfläche neu zeigen.</summary>
        VisualizeDatasetInGui = 20
    }
}
